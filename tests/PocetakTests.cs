/*
 * Checks startup and home-screen behaviour: settings and screen bounds read at start, the launch
 * counter and rating dialogs, aspect-ratio handling, the delayed gallery request, exit,
 * notifications around pause, the ad request after a long absence, gift objects and sound. Values
 * are written to PlayerPrefs before Ponovo_Pokreni to show which of them are read again on each
 * start.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PocetakTests : TestAplikacije
{
	[Fact]
	public void Start_cita_podesavanja_ekran_i_tekstove_i_broji_pokretanja()
	{
		Assert.True(Ukljuceno("Pocetni ekran"));
		Assert.Equal(new[] { "Camera", "Gallery", "More apps" }, new[] { "Camera", "Gallery", "More apps" }.Select(d => C<TextMesh>(d).text));
		Assert.Equal(Podesavanja.AspecRatio._9_16, Podesavanja.myAspectRatio);
		// At 720×1280 the corners are ±(5 × 720 / 1280 = 2.8125, 5) with z = -10, so the x
		// half-width follows the screen's width-to-height ratio.
		Assert.Equal(new Vector3(-2.8125f, -5f, -10f), Podesavanja.Donje_Levo_Cose);
		Assert.Equal(new Vector3(2.8125f, 5f, -10f), Podesavanja.Gornje_Desno_Cose);
		Assert.True(Podesavanja.sound_on && Podesavanja.notifications_on && !Podesavanja.widget_on);
		// These keys are set before the restarts; the later asserts show they are read on start,
		// not only saved.
		PlayerPrefs.SetInt("widget_on", 1);
		PlayerPrefs.SetInt("notifications_on", 0);
		// The constructor counts as launch 1, and the loop covers launches 2 to 5. The first rate
		// dialog appears only on launch 4, and the counter ends at 5.
		for (int pokretanje = 2; pokretanje <= 5; pokretanje++)
		{
			Ponovo_Pokreni();
			Assert.Equal(pokretanje == 4, Ukljuceno("Rate dijalog 1"));
		}
		Assert.True(Podesavanja.widget_on && !Podesavanja.notifications_on);
		Assert.Equal(5, PlayerPrefs.GetInt("broj_ulaza_u_app"));
	}

	[Fact]
	public void Ekran_3_4_daje_svoj_odnos_i_kameru_u_sredini()
	{
		// 960×1280 is a 3:4 screen. The effects camera's viewport has x 0.0833 and width 0.8333,
		// so it is centred: 0.0833 + 0.8333 / 2 ≈ 0.5.
		Ponovo_Pokreni(960, 1280);
		Izvrsi("tap Camera");
		Assert.Equal(Podesavanja.AspecRatio._3_4, Podesavanja.myAspectRatio);
		Rect rect = scena.KameraSaEfektima.GetComponent<Camera>().rect;
		Assert.Equal(0.0833f, rect.x, 3);
		Assert.Equal(0.8333f, rect.width, 3);
	}

	[Fact]
	public void Pocetni_ekran_trazi_sliku_posle_0_2_s_more_apps_i_izlazi()
	{
		// The gallery request isn't logged after 0.1 s, but it is after 0.25 s.
		Izvrsi("tap Gallery", "wait 0.1");
		Assert.DoesNotContain("android: OdaberiSliku()", Host.Log);
		Izvrsi("wait 0.15");
		Assert.Contains("android: OdaberiSliku()", Host.Log);
		Izvrsi("tap More apps");
		Assert.Contains("android: MoreApps()", Host.Log);
		// On the home screen, scena.Izvrsi returns false for Escape, and Quit appears in the log.
		Assert.False(scena.Izvrsi("key Escape"));
		Assert.Contains("Quit", Host.Log);
	}

	[Fact]
	public void Rate_dijalozi_vode_do_ocene()
	{
		// Three restarts bring the count to launch 4, the launch on which the first rate dialog is
		// shown.
		for (int i = 0; i < 3; i++)
			Ponovo_Pokreni();
		Izvrsi("tap Rate 1 OK");
		Assert.False(Ukljuceno("Rate dijalog 1"));
		Assert.True(Ukljuceno("Rate dijalog 2"));
		Izvrsi("tap Rate 2 OK");
		Assert.Contains("android: Rate()", Host.Log);
		Assert.False(Ukljuceno("Rate dijalog 2"));
	}

	[Theory]
	[InlineData("Rate 1 Maybe", "Rate dijalog 1")]
	[InlineData("Rate 1 No", "Rate dijalog 1")]
	[InlineData("Rate 1 back", "Rate dijalog 1")]
	[InlineData("Rate 2 No", "Rate dijalog 2")]
	[InlineData("Rate 2 back", "Rate dijalog 2")]
	public void Rate_dijalozi_se_zatvaraju_bez_ocene(string dugme, string dijalog)
	{
		// The dialog is turned on directly so each close button can be tried without the launch
		// count. None of these buttons may open the second dialog or log Rate().
		Host.Find(dijalog).SetActive(true);
		Izvrsi("tap " + dugme);
		Assert.False(Ukljuceno(dijalog));
		Assert.False(Ukljuceno("Rate dijalog 2"));
		Assert.DoesNotContain("android: Rate()", Host.Log);
	}

	[Fact]
	public void Pauza_zakazuje_notifikaciju_a_povratak_je_otkazuje()
	{
		Izvrsi("pause");
		string poziv = Assert.Single(Host.Log, l => l.StartsWith("android: Zakazi_notifikaciju("));
		// The scheduled text must be one of the current notification texts, with the 604800 s
		// delay.
		Assert.Contains(Spisak_Tekstova.niz_tekstova_za_notifikacije, tekst => poziv == "android: Zakazi_notifikaciju(" + tekst + ", 604800)");
		Assert.Contains("Make a cartoon selfie now!", Spisak_Tekstova.niz_tekstova_za_notifikacije);
		Izvrsi("resume");
		Assert.Contains("android: Otkazi_sve_notifikacije()", Host.Log);
		// An immediate resume cancels all notifications and must not ask for an ad.
		Assert.DoesNotContain("android: Reklame(1)", Host.Log);
		Ponovo_Pokreni();
		Assert.Contains(ispisano, l => l.StartsWith("android: Zakazi_notifikaciju("));
	}

	[Fact]
	public void Povratak_posle_vise_od_10_minuta_trazi_reklamu()
	{
		Izvrsi("pause");
		// The exit time is set 11 minutes back, in DateTime.ToBinary form. That is past the
		// 10-minute limit, so the resume logs Reklame(1).
		PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.AddMinutes(-11).ToBinary().ToString());
		Izvrsi("resume");
		Assert.Contains("android: Reklame(1)", Host.Log);
	}

	[Fact]
	public void Pokloni_se_kriju_a_dugme_broji_klik_i_trazi_reklamu()
	{
		Assert.False(Ukljuceno("Poklon 1"));
		Host.Find("Poklon 1").SetActive(true);
		// A message with the argument 1 hides Poklon 1 again after it was turned on by hand.
		Izvrsi("send Pokloncici IskljuciPokloneString 1");
		Assert.False(Ukljuceno("Poklon 1"));
		Host.Find("Poklon 2").SetActive(true);
		// One tap on the gift button raises klikovi_na_pokloncice to 1, logs Reklame(2) and hides
		// Poklon 2.
		Izvrsi("tap Camera", "tap Dugme poklon");
		Assert.Equal(1, PlayerPrefs.GetInt("klikovi_na_pokloncice"));
		Assert.Contains("android: Reklame(2)", Host.Log);
		Assert.False(Ukljuceno("Poklon 2"));
	}

	[Fact]
	public void Zvuci_se_cuju_samo_dok_je_zvuk_ukljucen()
	{
		Izvrsi("tap Camera");
		Assert.Contains("sound: Zvuk 0", Host.Log);
		// With sound_on set to 0 before the restart, neither opening the camera nor changing the
		// effect may log a sound line.
		PlayerPrefs.SetInt("sound_on", 0);
		Ponovo_Pokreni();
		Izvrsi("tap Camera", "tap Sledeci efekat");
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("sound:"));
	}
}
