/*
 * Tests taking and sharing photos. The shutter saves a square PNG into Cartoon Camera under the
 * test folder, and kontrolaGalerije shows the newest file and browses older ones. Share buttons
 * log platform calls, and a capture that never appears gives the buttons back after a timeout.
 * Fotografije sorts file names, so its last entry is the one with the greatest name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlikanjeTests : TestAplikacije
{
	private kontrolaGalerije Galerija => C<kontrolaGalerije>("Kontrola galerije");

	private string[] Fotografije => Directory.GetFiles(Path.Combine(folder, "Cartoon Camera")).OrderBy(f => f).ToArray();

	[Theory]
	[InlineData(720, 1280, 720)]
	[InlineData(540, 960, 1080)]
	public void Okidac_cuva_deo_kamere_sa_efektima_i_otvara_share(int sirina, int visina, int strana)
	{
		Ponovo_Pokreni(sirina, visina);
		Izvrsi("tap Camera", "tap Dugme slikanje", "wait 1");
		string foto = Assert.Single(Fotografije);
		Assert.StartsWith("Photo0", Path.GetFileName(foto));
		var slika = Ucitaj_Sliku(foto);
		Assert.Equal(strana, slika.width);
		Assert.Equal(strana, slika.height);
		Assert.True(Ukljuceno("Share ekran"));
		Assert.False(Ukljuceno("Ekran kamere"));
		Assert.Equal(strana, Galerija.mat_slike.mainTexture.width);
	}

	[Fact]
	public void Share_ekran_pokazuje_najnoviju_deli_je_i_vraca_se_u_kameru()
	{
		// Two older files are made first so that browsing has something to move to. Their names
		// sort before any new capture.
		Napravi_Sliku(Path.Combine(folder, "Cartoon Camera", "Photo0200101000001.png"), 20, 20);
		Napravi_Sliku(Path.Combine(folder, "Cartoon Camera", "Photo0200101000000.png"), 10, 10);
		// Two first-row apps and one second-row app are reported before the capture. The first
		// second-row button then carries the icon named Ikonica drugi red 5.
		Izvrsi("send Komunikacija Instalirane_Aplikacije_Za_Prvi_Red 2#com.instagram.android#com.twitter.android",
			"send Komunikacija Instalirane_Aplikacije_Za_Drugi_Red 1#com.whatsapp",
			"tap Camera", "tap Dugme slikanje", "wait 1");
		string najnovija = Fotografije.Last();
		Assert.Equal(720, Galerija.mat_slike.mainTexture.width);
		Assert.Contains("android: OsveziGaleriju(" + najnovija + ")", Host.Log);
		Assert.Contains("android: Flurry_Event(share : Cartoon)", Host.Log);
		Assert.Equal("Ikonica drugi red 5", Host.Find("Red 2 dugme 1").transform.GetChild(1).GetChild(0).name);
		// The taps log share calls with the matching package, then default_share for the second
		// second-row slot, then MoreApps for the third row.
		Izvrsi("tap Red 1 dugme 2", "tap Red 2 dugme 1", "tap Red 2 dugme 2", "tap Red 3 dugme 1");
		Assert.Equal(new[] { "android: Share_uj_sliku(" + najnovija + ", com.twitter.android)", "android: Share_uj_sliku(" + najnovija + ", com.whatsapp)",
			"android: Share_uj_sliku(" + najnovija + ", default_share)", "android: MoreApps()" }, Host.Log.Where(l => l.Contains("Share_uj_sliku") || l.Contains("MoreApps")));
		// Next shows the 10-pixel file and previous returns to the 720-pixel capture. The 1 s
		// waits let each transition finish.
		Izvrsi("tap Sledeca slika");
		Assert.Equal(10, Galerija.mat_slike_pom.mainTexture.width);
		Izvrsi("wait 1", "tap Prethodna slika");
		Assert.Equal(720, Galerija.mat_slike_pom.mainTexture.width);
		// Going back starts the S_Leva title animation. After 1 s the static camera title replaces
		// it.
		Izvrsi("wait 1", "tap Share back");
		Assert.True(Ukljuceno("Ekran kamere"));
		Assert.True(C<Animation>("Naslov Camera animacija").IsPlaying("S_Leva"));
		Assert.False(Ukljuceno("Naslov kamere"));
		Izvrsi("wait 1");
		Assert.True(Ukljuceno("Naslov kamere"));
		Assert.False(Ukljuceno("Naslov Camera animacija"));
	}

	[Fact]
	public void Povratak_u_aplikaciju_prikazuje_najnoviju_i_podnosi_obrisane_slike()
	{
		Napravi_Sliku(Path.Combine(folder, "Cartoon Camera", "Photo0200101000000.png"), 10, 10);
		Izvrsi("tap Camera", "tap Dugme slikanje", "wait 1", "tap Prethodna slika", "wait 1");
		Assert.Equal(10, Galerija.mat_slike.mainTexture.width);
		// Pause and resume switch the view back to the newest photo even after browsing to an
		// older one.
		Izvrsi("pause", "resume");
		Assert.Equal(720, Galerija.mat_slike.mainTexture.width);
		foreach (var foto in Fotografije)
			File.Delete(foto);
		// With every photo deleted, a further pause and resume must throw nothing and keep the
		// share screen open.
		Izvrsi("pause", "resume");
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception"));
		Assert.True(Ukljuceno("Share ekran"));
	}

	[Theory]
	[InlineData("tap Camera")]
	[InlineData("tap Gallery", "wait 0.3", "send Komunikacija ZapamtiPutanju SLIKA", "key C")]
	public void Slika_koja_se_ne_pojavi_za_5_s_vraca_dugmice_i_gasi_loader(params string[] do_ekrana)
	{
		string slika = Napravi_Sliku(Path.Combine(folder, "slika.png"), 40, 30);
		Izvrsi(do_ekrana.Select(k => k.Replace("SLIKA", slika)).ToArray());
		// The folder is empty here, so it can be removed. Deleting it means the capture never
		// appears; after 6 s the shutter's wait (over 5 s) ends, the buttons return, the collider
		// is off and the last loader line is UgasiLoader().
		Directory.Delete(Path.Combine(folder, "Cartoon Camera"));
		Izvrsi("tap Dugme slikanje", "wait 6");
		Assert.False(Ukljuceno("Share ekran"));
		Assert.True(Ukljuceno("Dugme settings"));
		Assert.True(Ukljuceno("Dugme shuffle"));
		Assert.False(Ukljuceno("Kolajder"));
		Assert.Equal("android: UgasiLoader()", Host.Log.Last(l => l.Contains("Loader")));
	}

	[Fact]
	public void Svaka_druga_poseta_share_ekranu_trazi_reklamu_a_home_vodi_kuci()
	{
		// The first share visit asks for no ad, and the second asks for exactly one Reklame(2).
		Izvrsi("tap Camera", "tap Dugme slikanje", "wait 1");
		Assert.DoesNotContain("android: Reklame(2)", Host.Log);
		Izvrsi("tap Share back", "tap Dugme slikanje", "wait 1");
		Assert.Single(Host.Log, "android: Reklame(2)");
		Izvrsi("tap Share home");
		Assert.True(Ukljuceno("Pocetni ekran"));
		Assert.False(Ukljuceno("Share ekran"));
	}
}
