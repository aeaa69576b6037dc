/*
 * Covers pictures from the phone: a generated PNG arrives through Komunikacija messages, is shown
 * on the crop screen, moved and pinched within bounds, then used on the effects screen for
 * capture, sharing and return. Otvori_Crop writes the picture into the test folder and replays the
 * gallery tap, the 0.3 s delay and the path message. Slika is the transform whose position and
 * scale the asserts read.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlikaIzTelefonaTests : TestAplikacije
{
	private Transform Slika => scena.SlikaPrava.transform;

	private void Otvori_Crop(int sirina, int visina)
	{
		// Only the size of the PNG matters; its pixels are those of a new blank texture.
		string slika = Napravi_Sliku(Path.Combine(folder, "slika.png"), sirina, visina);
		Izvrsi("tap Gallery", "wait 0.3", "send Komunikacija ZapamtiPutanju " + slika);
	}

	[Fact]
	public void Slika_sa_telefona_otvara_crop_pomera_se_i_ide_na_efekte()
	{
		Otvori_Crop(400, 300);
		Assert.True(Ukljuceno("Crop ekran"));
		Assert.False(Ukljuceno("Pocetni ekran"));
		// A 400×300 picture fits its shorter side to 6.4, so y = 6.4 and x = 6.4 × 400 / 300 ≈
		// 8.533. The guide line starts at alpha 0.6 and has faded to 0 after 1 s.
		Assert.Equal(8.533f, Slika.localScale.x, 3);
		Assert.Equal(0.6f, C<SpriteRenderer>("Linija 0").color.a, 3);
		Izvrsi("wait 1");
		Assert.Equal(0f, C<SpriteRenderer>("Linija 0").color.a);
		// Here a 64-pixel drag moves the picture 0.5 units, and that position is kept when the
		// crop is confirmed.
		Izvrsi("drag Kolajder slike 64 0");
		Assert.Equal(0.5f, Slika.localPosition.x, 3);
		Izvrsi("tap Dugme crop");
		Assert.True(Ukljuceno("Ekran slike"));
		Assert.False(Ukljuceno("Crop ekran"));
		Assert.Equal(0.5f, Slika.localPosition.x, 3);
	}

	[Theory]
	[InlineData(400, 300, 8.533f, 6.4f)]
	[InlineData(300, 600, 6.4f, 12.8f)]
	public void Crop_smesta_sliku_u_pogled_po_kracoj_strani(int sirina, int visina, float x, float y)
	{
		string slika = Napravi_Sliku(Path.Combine(folder, "slika.png"), sirina, visina);
		Izvrsi("send Komunikacija IzIntentaNekeDrugeAplikacije " + slika);
		Assert.True(Ukljuceno("Crop ekran"));
		// A 300×600 portrait picture fits its width: x = 6.4 and y = 6.4 × 600 / 300 = 12.8.
		Assert.Equal(x, Slika.localScale.x, 3);
		Assert.Equal(y, Slika.localScale.y, 3);
	}

	[Fact]
	public void Crop_drzi_sliku_u_granicama_posle_prevlacenja_i_stiskanja()
	{
		Otvori_Crop(400, 300);
		// Movement is limited to half the overhang beyond 6.4 on each axis. For 8.533 × 6.4 that
		// is ±(8.533 - 6.4) / 2 ≈ ±1.0667 on x and 0 on y.
		Izvrsi("drag Kolajder slike 300 300");
		Assert.Equal(1.0667f, Slika.localPosition.x, 3);
		Assert.Equal(0f, Slika.localPosition.y, 3);
		Izvrsi("drag Kolajder slike -900 0");
		Assert.Equal(-1.0667f, Slika.localPosition.x, 3);
		// Pinching in can't shrink the picture below its fitted size of 8.533 × 6.4.
		Izvrsi("pinch Kolajder slike -300");
		Assert.Equal(8.533f, Slika.localScale.x, 3);
		Assert.Equal(6.4f, Slika.localScale.y, 3);
		// After zooming out by 100, both axes overhang. A long drag then stops at half the new
		// overhang, so the x limit grows by half the added width.
		Izvrsi("pinch Kolajder slike 100", "drag Kolajder slike 900 900");
		float visak = 0.5f * (Slika.localScale.y - 6.4f);
		Assert.True(visak > 0);
		Assert.Equal(1.0667f + 0.5f * (Slika.localScale.x - 8.533f), Slika.localPosition.x, 3);
		Assert.Equal(visak, Slika.localPosition.y, 3);
	}

	[Theory]
	[InlineData("tap Crop back")]
	[InlineData("key Escape")]
	public void Nazad_iz_cropa_trazi_drugu_sliku(string komanda)
	{
		Otvori_Crop(400, 300);
		Izvrsi(komanda);
		Assert.False(Ukljuceno("Crop ekran"));
		// Leaving the crop screen logs a second image request (the first came from the gallery
		// tap) and sets treba_da_bira_sliku.
		Assert.Equal(2, Host.Log.Count(l => l == "android: OdaberiSliku()"));
		Assert.True(Komunikacija.Sistem.treba_da_bira_sliku);
	}

	[Fact]
	public void Ekran_efekata_za_sliku_slika_deli_i_vraca_se()
	{
		Otvori_Crop(400, 300);
		// After key C, one next step puts the Dot filter on the effects camera, the same as on the
		// live camera.
		Izvrsi("key C", "tap Sledeci efekat");
		Assert.IsType<CameraFilterPack_Pixelisation_Dot>(Assert.Single(scena.KameraSaEfektima.GetComponents<MonoBehaviour>()));
		Izvrsi("tap Dugme slikanje", "wait 1.5");
		// The capture is saved under Cartoon Camera with a name starting Photo0, and it is 1440
		// pixels wide.
		string foto = Assert.Single(Directory.GetFiles(Path.Combine(folder, "Cartoon Camera")));
		Assert.StartsWith("Photo0", Path.GetFileName(foto));
		Assert.Equal(1440, Ucitaj_Sliku(foto).width);
		Assert.True(Ukljuceno("Share ekran"));
		Izvrsi("tap Share back");
		Assert.True(Ukljuceno("Ekran slike"));
		Izvrsi("tap Dugme settings");
		Assert.True(Ukljuceno("Settings"));
		Izvrsi("tap Settings OK", "tap Dugme more apps", "tap Dugme poklon");
		Assert.Contains("android: MoreApps()", Host.Log);
		Assert.Contains("android: Reklame(2)", Host.Log);
		// Escape on the picture screen goes back to the crop screen. Key C followed by the gallery
		// button opens the live camera with the webcam playing.
		Izvrsi("key Escape");
		Assert.True(Ukljuceno("Crop ekran"));
		Izvrsi("key C", "tap Dugme galerija");
		Assert.True(Ukljuceno("Ekran kamere"));
		Assert.True(((WebCamTexture)scena.finalalnaSlikaMat.mainTexture).isPlaying);
	}
}
