/*
 * Exercises the camera screen: starting and switching the webcam, leaving by button or Escape,
 * choosing effects in several ways, the timer and the settings panel with its credit links.
 * Tekstura reads the webcam texture from the final material. Filter demands exactly one
 * MonoBehaviour on the effects camera, so every effect change must replace the filter component
 * rather than add another. Checks read object activity, component types, label texts, PlayerPrefs
 * and the Host log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KameraTests : TestAplikacije
{
	/// <summary>
	/// The cast throws if the final material's texture isn't a WebCamTexture, so this property is
	/// only usable after the camera screen has started.
	/// </summary>
	private WebCamTexture Tekstura => (WebCamTexture)scena.finalalnaSlikaMat.mainTexture;

	/// <summary>
	/// Assert.Single fails on zero or on several MonoBehaviours, which catches a filter left behind
	/// after switching.
	/// </summary>
	private MonoBehaviour Filter => Assert.Single(scena.KameraSaEfektima.GetComponents<MonoBehaviour>());

	[Fact]
	public void Kamera_puni_pogled_menja_kameru_i_vraca_se_kuci()
	{
		Izvrsi("tap Camera");
		// The first texture is kept in a variable so that, after the switch, the test can check
		// that it stopped even though Tekstura then returns the new one.
		var prednja = Tekstura;
		Assert.True(prednja.isPlaying);
		Assert.Equal("Camera 1", prednja.deviceName);
		// Camera 1 is drawn mirrored with a negative x scale of -3.6. After switching to Camera 0
		// the scale is +3.6.
		Assert.Equal(new Vector3(-3.6f, 6.4f, 1), scena.SlikaPrava.transform.localScale);
		Izvrsi("tap Dugme switch");
		Assert.False(prednja.isPlaying);
		Assert.Equal("Camera 0", Tekstura.deviceName);
		Assert.Equal(new Vector3(3.6f, 6.4f, 1), scena.SlikaPrava.transform.localScale);
		// Going back stops the webcam and shows the home screen instead of the camera screen.
		Izvrsi("tap Kamera back");
		Assert.False(Tekstura.isPlaying);
		Assert.True(Ukljuceno("Pocetni ekran"));
		Assert.False(Ukljuceno("Ekran kamere"));
	}

	[Fact]
	public void Escape_zaustavlja_kameru_i_vraca_kuci()
	{
		Izvrsi("tap Camera", "key Escape");
		Assert.False(Tekstura.isPlaying);
		Assert.True(Ukljuceno("Pocetni ekran"));
	}

	[Fact]
	public void Galerija_iz_kamere_trazi_sliku_a_povratak_bez_slike_vodi_kuci()
	{
		// The 0.3 s wait lets the delayed image request reach the log. The camera must stop and
		// its screen close before the picker is asked for.
		Izvrsi("tap Camera", "tap Dugme galerija", "wait 0.3");
		Assert.False(Tekstura.isPlaying);
		Assert.Contains("android: OdaberiSliku()", Host.Log);
		Assert.False(Ukljuceno("Ekran kamere"));
		// A resume with no chosen picture leads back home once the 0.4 s wait has passed.
		Izvrsi("pause", "resume", "wait 0.4");
		Assert.True(Ukljuceno("Pocetni ekran"));
	}

	[Fact]
	public void Sledeci_efekat_stavlja_filter_i_ime_a_izbor_se_pamti()
	{
		Izvrsi("tap Camera");
		// The first effect is the Toon filter. One next step gives the Dot filter with its preset
		// Size 0.0001 and LightBackGround 0.5, and both name labels show PENCIL SKETCH.
		Assert.IsType<CameraFilterPack_Drawing_Toon>(Filter);
		Izvrsi("tap Sledeci efekat");
		var tacke = Assert.IsType<CameraFilterPack_Pixelisation_Dot>(Filter);
		Assert.Equal(0.0001f, tacke.Size);
		Assert.Equal(0.5f, tacke.LightBackGround);
		Assert.Equal("PENCIL SKETCH", C<TextMesh>("Fade ime efekta").text);
		Assert.Equal("PENCIL SKETCH", C<TMPro.TextMeshPro>("Ime efekta").text);
		// The fading name starts nearly opaque (alpha above 0.9) and is fully transparent after
		// 1.5 s.
		Assert.True(C<TextMesh>("Fade ime efekta").color.a > 0.9f);
		// The selection marker takes the x position of the chosen effect's button.
		Assert.Equal(Host.Find("Efekat 1").transform.localPosition.x, Host.Find("Selektovan efekat").transform.localPosition.x);
		Izvrsi("wait 1.5");
		Assert.Equal(0f, C<TextMesh>("Fade ime efekta").color.a);
		// Reopening the camera after a restart shows the Dot filter again, so the chosen effect is
		// stored between runs.
		Ponovo_Pokreni();
		Izvrsi("tap Camera");
		Assert.IsType<CameraFilterPack_Pixelisation_Dot>(Filter);
	}

	/// <summary>
	/// Each row gives a command, the expected upper-case name and the filter type. A drag of -200
	/// and the Space key act like next. A drag of +200 acts like previous. Tapping Efekat 9 selects
	/// the Manga4 filter.
	/// </summary>
	[Theory]
	[InlineData("tap Prethodni efekat", "PEACH CARTOON", typeof(CameraFilterPack_Drawing_CellShading))]
	[InlineData("drag Slajder za sliku -200 0", "PENCIL SKETCH", typeof(CameraFilterPack_Pixelisation_Dot))]
	[InlineData("drag Slajder za sliku 200 0", "PEACH CARTOON", typeof(CameraFilterPack_Drawing_CellShading))]
	[InlineData("tap Efekat 9", "DRAWING MANGA", typeof(CameraFilterPack_Drawing_Manga4))]
	[InlineData("key Space", "PENCIL SKETCH", typeof(CameraFilterPack_Pixelisation_Dot))]
	public void Svaki_nacin_izbora_stavlja_efekat_cije_se_ime_prikazuje(string komanda, string ime, System.Type filter)
	{
		Izvrsi("tap Camera", komanda);
		Assert.IsType(filter, Filter);
		Assert.Equal(ime, C<TextMesh>("Fade ime efekta").text);
	}

	[Fact]
	public void Shuffle_bira_jedan_efekat_sa_njegovim_imenom()
	{
		Izvrsi("tap Camera", "tap Dugme shuffle");
		Assert.NotNull(Filter);
		// Shuffle picks an unknown index, so the test reads Podesavanja.indeks_efekta back. The
		// shown name must be that entry, and PlayerPrefs must hold the index plus one; for
		// example, index 4 is stored as 5.
		Assert.Equal(Podesavanja.imena_efekata_upper[Podesavanja.indeks_efekta], C<TextMesh>("Fade ime efekta").text);
		Assert.Equal(Podesavanja.indeks_efekta + 1, PlayerPrefs.GetInt("indeks_kliknutog_dugmeta"));
	}

	[Fact]
	public void Traka_skroluje_do_poslednjeg_efekta()
	{
		// After the last effect is tapped and 1 s passes, the strip's x must equal -1.2 ×
		// ukupan_broj_efekata + 3, to three decimals. The marker sits on Efekat 13.
		Izvrsi("tap Camera", "tap Efekat 13", "wait 1");
		Assert.Equal(-1.2f * Podesavanja.ukupan_broj_efekata + 3f, scena.Efekti.transform.localPosition.x, 3);
		Assert.Equal(Host.Find("Efekat 13").transform.localPosition.x, Host.Find("Selektovan efekat").transform.localPosition.x);
	}

	[Fact]
	public void Tajmer_ide_3_6_9_pa_iskljuceno_i_odbrojava_pre_slike()
	{
		Izvrsi("tap Camera");
		Assert.True(Ukljuceno("Tajmer iskljucen"));
		// Each tap moves the timer on through 3s, 6s and 9s. A fourth tap turns it off again.
		foreach (var oznaka in new[] { "3s", "6s", "9s" })
		{
			Izvrsi("tap Dugme tajmer");
			Assert.True(Ukljuceno("Tajmer ukljucen"));
			Assert.Equal(oznaka, C<TextMesh>("Vreme tajmera tekst").text);
		}
		Izvrsi("tap Dugme tajmer");
		Assert.True(Ukljuceno("Tajmer iskljucen"));
		Assert.False(Ukljuceno("Tajmer ukljucen"));
		// One tap sets 3 s. At 1.5 s the countdown shows 2 and no share screen is up yet. By 3.5 s
		// the photo has been taken and the share screen is open.
		Izvrsi("tap Dugme tajmer", "tap Dugme slikanje", "wait 1.5");
		Assert.Equal("2", C<TextMesh>("Tajmer odbrojavanje").text);
		Assert.False(Ukljuceno("Share ekran"));
		Izvrsi("wait 2");
		Assert.True(Ukljuceno("Share ekran"));
	}

	[Fact]
	public void Settings_otvara_kredite_sa_linkovima()
	{
		Izvrsi("tap Camera", "tap Dugme settings");
		Assert.True(Ukljuceno("Settings"));
		// The three credit taps must log exactly three OpenURL lines, in this order.
		Izvrsi("tap Licenca", "tap Autor", "tap Slicica");
		Assert.Equal(new[] { "OpenURL: https://creativecommons.org/licenses/by/2.0/", "OpenURL: https://www.flickr.com/photos/sample_photographer/",
			"OpenURL: https://www.flickr.com/photos/sample_photographer/1000000001" }, Host.Log.Where(l => l.StartsWith("OpenURL")));
		// Both the back button and OK close the settings panel.
		Izvrsi("tap Settings back");
		Assert.False(Ukljuceno("Settings"));
		Izvrsi("tap Dugme settings", "tap Settings OK");
		Assert.False(Ukljuceno("Settings"));
	}
}
