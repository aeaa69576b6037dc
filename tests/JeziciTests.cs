/*
 * Checks language switching through the Spisak_Tekstova object. The language changes by the J key,
 * by Promeni_Jezik and PromeniJezikECL messages sent through Izvrsi, or by a direct
 * Promeni_Jezik_Po_Indeksu call. Each test then reads label texts, fonts, materials, positions,
 * PlayerPrefs and the Host log. Ponovo_Pokreni shows that a chosen language survives a restart.
 * One test writes a temporary localization XML beside the test binaries and always removes it in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JeziciTests : TestAplikacije
{
	[Fact]
	public void Taster_J_menja_jezik_tekstove_velicine_i_notifikacije()
	{
		// One J press moves from the starting English labels to French.
		Izvrsi("key J");
		Assert.Equal("Caméra", C<TextMesh>("Camera").text);
		Assert.Equal("Plus d'applis", C<TextMesh>("More apps").text);
		// Two more presses reach Russian, and the 0.7 scale check shows that a language also sets
		// a per-object size.
		Izvrsi("key J", "key J");
		Assert.Equal("Другие приложения", C<TextMesh>("More apps").text);
		Assert.Equal(new Vector3(0.7f, 0.7f, 0.7f), Host.Find("More apps").transform.localScale);
		// Pausing must schedule exactly one notification with one of the five Russian texts. The
		// second argument is 604800, which is 7 × 24 × 3600 seconds.
		Izvrsi("pause");
		string poziv = Assert.Single(Host.Log, l => l.StartsWith("android: Zakazi_notifikaciju("));
		Assert.Contains(new[] { "Превратите свои фото в мультфильм!", "Попробуйте сегодня новый мультяшный эффект!", "Друзья ждут ваших мультяшных фото!",
			"Вас ждут новые комикс-эффекты!", "Сделайте мультяшное селфи прямо сейчас!" }, tekst => poziv == "android: Zakazi_notifikaciju(" + tekst + ", 604800)");
		// After the restart the Russian camera label is still shown, so the language index is
		// stored, not rebuilt from defaults.
		Ponovo_Pokreni();
		Assert.Equal("Камера", C<TextMesh>("Camera").text);
	}

	[Fact]
	public void Jezik_uredjaja_se_uzima_samo_prvi_put()
	{
		// The first device-language message is applied. The second one, two lines down, must be
		// ignored, so the label stays French.
		Izvrsi("send Spisak_Tekstova PromeniJezikECL Francuski");
		Assert.Equal("Galerie", C<TextMesh>("Gallery").text);
		Izvrsi("send Spisak_Tekstova PromeniJezikECL Nemacki");
		Assert.Equal("Galerie", C<TextMesh>("Gallery").text);
	}

	[Fact]
	public void Nepoznat_jezik_uredjaja_daje_prvi_jezik()
	{
		// Even after a manual switch to Spanish, an unrecognised device language falls back to
		// index 0: the English label and 0 in setovan_indeks_jezik_a.
		Izvrsi("send Spisak_Tekstova Promeni_Jezik Spanski", "send Spisak_Tekstova PromeniJezikECL Klingonski");
		Assert.Equal("Gallery", C<TextMesh>("Gallery").text);
		Assert.Equal(0, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));
	}

	[Theory]
	[InlineData("Tajlandski", "Thai", "ThaiMat", "กล้อง")]
	[InlineData("Ruski", "Ruski", "RuskiMat", "Камера")]
	[InlineData("Koreanski", "Normalan", "NormalanMat", "카메라")]
	public void Svaki_jezik_dobija_font_i_materijal_svog_pisma(string jezik, string font, string materijal, string kamera)
	{
		// For each script, the label text, the font name and the renderer's material name must all
		// match. Korean uses the font named Normalan.
		Izvrsi("send Spisak_Tekstova Promeni_Jezik " + jezik);
		var tekst = C<TextMesh>("Camera");
		Assert.Equal(kamera, tekst.text);
		Assert.Equal(font, tekst.font.name);
		Assert.Equal(materijal, tekst.GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void Pomeraj_teksta_iz_fajla_jezika_se_ne_sabira_pri_novoj_promeni()
	{
		// The shifted copy is placed in the same Lokalizacija folder as Engleski.xml so that
		// Promeni_Jezik can load it by the name Pomeren.
		string lokalizacija = Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija");
		string pomeren = Path.Combine(lokalizacija, "Pomeren.xml");
		File.WriteAllText(pomeren, File.ReadAllText(Path.Combine(lokalizacija, "Engleski.xml")).Replace("offset_x=\"0\"", "offset_x=\"0.5\""));
		try
		{
			// Applying the shifted language twice must give x = 0.5, not 1.0, so the offset is set
			// from the file rather than added to the current position. Switching to English then
			// returns x to 0.
			Izvrsi("send Spisak_Tekstova Promeni_Jezik Pomeren", "send Spisak_Tekstova Promeni_Jezik Pomeren");
			Assert.Equal(0.5f, Host.Find("Camera").transform.localPosition.x);
			Izvrsi("send Spisak_Tekstova Promeni_Jezik Engleski");
			Assert.Equal(0f, Host.Find("Camera").transform.localPosition.x);
		}
		finally
		{
			// The delete sits in finally so that a failed assert can't leave an extra language
			// file for later tests.
			File.Delete(pomeren);
		}
	}

	[Fact]
	public void Arapski_je_spojen_i_u_redosledu_prikaza()
	{
		// The expected strings are given as escaped presentation-form characters already in
		// display order. Applying Arabic a second time must yield the same camera text, so an
		// already converted string isn't converted again.
		Izvrsi("send Spisak_Tekstova Promeni_Jezik Arapski");
		Assert.Equal("\uFE8D\uFEAE\uFEF4\uFEE3\uFE8E\uFEDC\uFEDF\uFE8D", C<TextMesh>("Camera").text);
		Assert.Equal("\uFEEF\uFEAE\uFEA7\uFE83 \uFE95\uFE8E\uFED8\uFEF4\uFE92\uFEC4\uFE97", C<TextMesh>("More apps").text);
		Izvrsi("send Spisak_Tekstova Promeni_Jezik Arapski");
		Assert.Equal("\uFE8D\uFEAE\uFEF4\uFEE3\uFE8E\uFEDC\uFEDF\uFE8D", C<TextMesh>("Camera").text);
	}

	[Fact]
	public void Svaki_od_26_jezika_se_ucitava_sa_svojim_notifikacijama()
	{
		// Indices 0 to 25 cover every language. Each load must leave five distinct notification
		// texts, and the whole run must log no line starting with Exception.
		var spisak = C<Spisak_Tekstova>("Spisak_Tekstova");
		for (int i = 0; i < 26; i++)
		{
			spisak.Promeni_Jezik_Po_Indeksu(i);
			Assert.Equal(5, Spisak_Tekstova.niz_tekstova_za_notifikacije.Distinct().Count());
		}
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception"));
	}
}
