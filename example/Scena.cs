// The start's scene: what Unity does when it loads the app's scene. It builds the objects that the scripts expect,
// wires their fields, switches the scene on and runs its frames, driven by a user's typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public partial class Scena
{
	/// <summary>
	/// A snapshot of every static field in the assembly that holds Podesavanja that is neither
	/// const nor readonly. It is taken on the first Ucitaj, and each later Ucitaj writes it back,
	/// so a new scene starts from the values seen at that first call.
	/// </summary>
	private static Dictionary<FieldInfo, object> pocetne_staticke;

	/// <summary>
	/// These are kept as fields so the scene's key objects stay reachable after Napravi returns.
	/// </summary>
	public GameObject KameraSaEfektima, SlikaPrava, Efekti, Kolajder;
	public Material finalalnaSlikaMat;
	/// <summary>
	/// Filled at the end of Napravi with one object per screen, in this order: start screen, the
	/// two rate dialogs, camera, image, crop, share, settings.
	/// </summary>
	public readonly List<GameObject> ekrani = new List<GameObject>();

	/// <summary>
	/// A null parent makes a root object, because roditelj?.transform gives null.
	/// </summary>
	private static GameObject N(string ime, GameObject roditelj)
	{
		var go = new GameObject(ime);
		go.transform.parent = roditelj?.transform;
		return go;
	}

	/// <summary>
	/// Each component gets an object of its own, named ime. The component is returned, not the
	/// object.
	/// </summary>
	private static T K<T>(string ime, GameObject roditelj) where T : Component => N(ime, roditelj).AddComponent<T>();

	/// <summary>
	/// Adds broj_dece children named ime plus an index. For example, Dugme("Dugme slikanje", x, 4)
	/// makes children "Dugme slikanje 0" through "Dugme slikanje 3".
	/// </summary>
	private static GameObject Dugme(string ime, GameObject roditelj, int broj_dece = 0)
	{
		var dugme = N(ime, roditelj);
		for (int i = 0; i < broj_dece; i++)
			N(ime + " " + i, dugme);
		return dugme;
	}

	private static void Vrati_Staticke_Vrednosti()
	{
		// Const fields (IsLiteral) and readonly fields (IsInitOnly) are skipped, since SetValue
		// can't write them.
		var polja = typeof(Podesavanja).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (pocetne_staticke == null)
			pocetne_staticke = polja.ToDictionary(f => f, f => f.GetValue(null) is Array niz ? niz.Clone() : f.GetValue(null));
		foreach (var p in pocetne_staticke)
			p.Key.SetValue(null, p.Value is Array niz ? niz.Clone() : p.Value);
	}

	/// <summary>
	/// The order matters. Statics are reset first. The data folder is then made absolute and
	/// created, so files such as PlayerPrefs go there. Only after that is the scene built.
	/// </summary>
	public static Scena Ucitaj(string folder, int sirina = 720, int visina = 1280)
	{
		Vrati_Staticke_Vrednosti();
		Application.persistentDataPath = Path.GetFullPath(folder);
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.SetResolution(sirina, visina, true);
		var s = new Scena();
		var scena = N("Scena", null);
		// The root stays inactive while Napravi wires fields, so no Awake or OnEnable runs on a
		// half-built scene. As in Unity, SetActive(true) then awakens every active object at once,
		// with all fields already set.
		scena.SetActive(false);
		s.Napravi(scena);
		scena.SetActive(true);
		// One frame runs Start and the first Update of every active behaviour before the first
		// command is read.
		Host.Frame();
		return s;
	}

	private void Napravi(GameObject scena)
	{
		var glavna_kamera = K<Camera>("Main Camera", scena);
		glavna_kamera.transform.localPosition = new Vector3(0, 0, -10);
		N("Podesavanja", scena).AddComponent<Podesavanja>();
		var komunikacija = K<Komunikacija>("Komunikacija", scena);
		K<Notifikacije>("Notifikacije", scena);
		var zvuci = K<Zvuci>("Zvuci", scena);
		// Four AudioSources named Zvuk 0 to Zvuk 3, each on its own child of Zvuci.
		zvuci.zvuci_sve = Enumerable.Range(0, 4).Select(i => K<AudioSource>("Zvuk " + i, zvuci.gameObject)).ToArray();
		var spisak = K<Spisak_Tekstova>("Spisak_Tekstova", scena);
		var pokloncici = K<kontrolaPokloncica>("Pokloncici", scena);
		pokloncici.pokloni = new[] { N("Poklon 1", pokloncici.gameObject), N("Poklon 2", pokloncici.gameObject) };
		var animacije = K<AnimacijeNaslova>("AnimacijeNaslova", scena);
		// Title animations in the order Photo, Camera, Gallery, Crop. Index i here is the i of the
		// text mapping further down.
		animacije.naslovi = new[] { "Photo", "Camera", "Gallery", "Crop" }.Select(ime => K<Animation>("Naslov " + ime + " animacija", animacije.gameObject).gameObject).ToArray();

		var kamera_sa_efektima = K<Camera>("KameraSaEfektima", scena);
		kamera_sa_efektima.orthographicSize = 3.2f;
		KameraSaEfektima = kamera_sa_efektima.gameObject;
		// This single material is handed to SlikaPrava, both camera screens and the crop screen,
		// so all of them share one instance.
		finalalnaSlikaMat = new Material("finalalnaSlikaMat");
		SlikaPrava = N("SlikaPrava", KameraSaEfektima);
		SlikaPrava.AddComponent<MeshRenderer>().material = finalalnaSlikaMat;
		Kolajder = N("Kolajder", scena);

		var pocetni_ekran = N("Pocetni ekran", scena);
		// The control script lives on a child of pocetni_ekran, so pocetni.gameObject and
		// pocetni_ekran are different objects. Komunikacija is given both.
		var pocetni = K<kontrolaPocetniEkran>("Kontrola pocetnog ekrana", pocetni_ekran);
		pocetni.dugme_camera = K<TextMesh>("Camera", pocetni.gameObject).transform;
		pocetni.dugme_gallery = K<TextMesh>("Gallery", pocetni.gameObject).transform;
		pocetni.dugme_more_apps = K<TextMesh>("More apps", pocetni.gameObject).transform;
		var rate1 = K<kontrolaRateDijalog1>("Rate dijalog 1", scena);
		var rate2 = K<kontrolaRateDijalog2>("Rate dijalog 2", scena);
		// This sets up a chain: the start screen holds rate dialog 1, which holds rate dialog 2.
		pocetni.RateDijalog_1 = rate1.gameObject;
		rate1.RateDijalog2 = rate2.gameObject;
		rate1.dugme_back = Dugme("Rate 1 back", rate1.gameObject).transform;
		rate1.dugme_ok = Dugme("Rate 1 OK", rate1.gameObject).transform;
		rate1.dugme_maybe = Dugme("Rate 1 Maybe", rate1.gameObject).transform;
		rate1.dugme_no = Dugme("Rate 1 No", rate1.gameObject).transform;
		rate2.dugme_back = Dugme("Rate 2 back", rate2.gameObject).transform;
		rate2.dugme_ok = Dugme("Rate 2 OK", rate2.gameObject).transform;
		rate2.dugme_no = Dugme("Rate 2 No", rate2.gameObject).transform;

		var ekran_kamere = K<kontrolaKamere>("Ekran kamere", scena);
		var ekran_slike = K<kontrolaKamereZaSlikuIzGalerijeUredjaja>("Ekran slike", scena);
		var interfejs = K<kontrolaInterfejsSlikanje>("Interfejs", scena);
		var efekti = K<kontrolaEfekata>("Kontrola efekata", scena);
		var crop = K<kontrolaCropEkran>("Crop ekran", scena);
		var share_ekran = N("Share ekran", scena);
		var galerija = K<kontrolaGalerije>("Kontrola galerije", share_ekran);
		var settings = K<kontrolaTimerDijalog>("Settings", scena);
		// The two lists differ only in their first object; interfejs and efekti appear in both.
		// The same array instances go to the start screen and to the gallery.
		var za_kameru = new[] { ekran_kamere.gameObject, interfejs.gameObject, efekti.gameObject };
		var za_sliku = new[] { ekran_slike.gameObject, interfejs.gameObject, efekti.gameObject };
		pocetni.objekti_koji_se_ukljucuju_za_kameru = za_kameru;
		pocetni.objekti_koji_se_ukljucuju_za_galeriju = za_sliku;
		pocetni.objekti_koji_se_ukljucuju_za_crop = new[] { crop.gameObject };
		komunikacija.kontrola_share_menija = galerija.transform;
		komunikacija.PocetniEkran = pocetni_ekran;
		komunikacija.kontrolaPocetniEkran = pocetni.gameObject;

		interfejs.dugme_za_slikanje = Dugme("Dugme slikanje", interfejs.gameObject, 4).transform;
		interfejs.dugme_switch_camera = Dugme("Dugme switch", interfejs.gameObject).transform;
		interfejs.dugme_tajmer = Dugme("Dugme tajmer", interfejs.gameObject).transform;
		// Only the "Tajmer ukljucen" child carries the timer-time control and its text.
		var tajmer_ukljucen = N("Tajmer ukljucen", interfejs.dugme_tajmer.gameObject);
		N("Tajmer iskljucen", interfejs.dugme_tajmer.gameObject);
		var vreme_tajmera = K<kontrolaTekstVremeTajmera>("Vreme tajmera", tajmer_ukljucen);
		K<TextMesh>("Vreme tajmera tekst", vreme_tajmera.gameObject);
		interfejs.dugme_go_pro = Dugme("Dugme more apps", interfejs.gameObject).transform;
		interfejs.dugme_galerija = Dugme("Dugme galerija", interfejs.gameObject, 2).transform;
		interfejs.dugme_blic = Dugme("Dugme shuffle", interfejs.gameObject, 2).transform;
		interfejs.dugme_settings = Dugme("Dugme settings", interfejs.gameObject).transform;
		var dugme_poklon = Dugme("Dugme poklon", interfejs.gameObject).transform;

		efekti.kamera_sa_efektom = KameraSaEfektima;
		efekti.dugme_sledeci_efekat = Dugme("Sledeci efekat", efekti.gameObject).transform;
		efekti.dugme_prethodni_efekat = Dugme("Prethodni efekat", efekti.gameObject).transform;
		efekti.redni_broj_i_ime_tmpro = K<TMPro.TextMeshPro>("Ime efekta", efekti.gameObject);
		efekti.Galerija = share_ekran;
		var slajder = K<SlajderZaEfekte>("Slajder za efekte", efekti.gameObject);
		efekti.Slajder_i_kliker = slajder.transform;
		var poredjaj = K<kontrolerPoredjajEfekte>("Efekti", slajder.gameObject);
		Efekti = poredjaj.gameObject;
		// One TextMesh per effect, Podesavanja.ukupan_broj_efekata in all, as children of Efekti.
		slajder.tekstovi_ispod_efekata = Enumerable.Range(0, Podesavanja.ukupan_broj_efekata).Select(i => K<TextMesh>("Efekat " + i, Efekti)).ToArray();
		var kliker = K<Slajder_I_Kliker>("Slajder i kliker", slajder.gameObject);
		kliker.objekat_koji_se_pomera = Efekti.transform;
		kliker.parent_od_dugmica = Efekti.transform;
		kliker.pozadina_za_kliktanje = N("Pozadina efekata", slajder.gameObject).transform;
		slajder.kontrola_efekata = efekti.transform;
		slajder.Parent_za_dugmice = Efekti.transform;
		slajder.skripta_za_slajder = kliker.transform;
		slajder.Selektovan_efekat = N("Selektovan efekat", slajder.gameObject).transform;
		// One fade TextMesh is shared by the slider, the shooting interface and the effects
		// control.
		var fade = K<TextMesh>("Fade ime efekta", slajder.gameObject);
		fade.gameObject.AddComponent<FadeImeEfekta>();
		slajder.Fade_Ime_Efekta = fade.transform;
		interfejs.FadeImeEfekta = fade.transform;
		efekti.redni_broj_i_ime = fade;

		var naslov_kamere = K<TextMesh>("Naslov kamere", ekran_kamere.gameObject);
		var slajder_za_sliku = K<SlajderZaSliku>("Slajder za sliku", ekran_kamere.gameObject);
		slajder_za_sliku.ObjSaSkriptom = efekti.transform;
		slajder_za_sliku.KameraZaRayCast = glavna_kamera;
		var tajmer_tekst = K<TextMesh>("Tajmer odbrojavanje", ekran_kamere.gameObject);
		tajmer_tekst.gameObject.AddComponent<Animator>();
		// The countdown text starts inactive.
		tajmer_tekst.gameObject.SetActive(false);
		ekran_kamere.dugme_timer = interfejs.dugme_tajmer;
		ekran_kamere.Text_Za_Timer = tajmer_tekst.gameObject;
		var naslov_slike = K<TextMesh>("Naslov slike", ekran_slike.gameObject);
		// With dynamic, each assignment binds by field name at run time, so one loop serves both
		// screen types. If either type lacks one of these fields, or has one of an incompatible
		// type, Napravi throws a RuntimeBinderException.
		foreach (dynamic ekran in new MonoBehaviour[] { ekran_kamere, ekran_slike })
		{
			ekran.finalalnaSlikaMat = finalalnaSlikaMat;
			ekran.SlikaPrava = SlikaPrava.transform;
			ekran.KameraSaEfektima = kamera_sa_efektima;
			// The camera screen gets the camera title; the image screen gets the image title.
			ekran.Za_Animaciju_Naslova = ekran == ekran_kamere ? naslov_kamere.gameObject : naslov_slike.gameObject;
			ekran.Galerija = share_ekran;
			ekran.HolderSettings = settings.gameObject;
			ekran.konkretno_dugme_pokloncic = dugme_poklon;
			ekran.switch_kamera_dugme = interfejs.dugme_switch_camera;
			ekran.screenshot_dugme = interfejs.dugme_za_slikanje;
			// Each screen gets its own back button as a child. The cast gives the object to parent
			// it under.
			ekran.back_dugme = Dugme(ekran == ekran_kamere ? "Kamera back" : "Slika back", ((MonoBehaviour)ekran).gameObject).transform;
			ekran.pocetniEkran = pocetni_ekran;
			ekran.dugme_galerija_kamera = interfejs.dugme_galerija;
			ekran.skripta_pocetni_ekran = pocetni.transform;
			ekran.dugme_flashlight = interfejs.dugme_blic;
			ekran.dugme_settings = interfejs.dugme_settings;
			ekran.dugme_go_pro = interfejs.dugme_go_pro;
			ekran.Kolajder = Kolajder;
			ekran.Interfejs_Za_Slikanje = interfejs.transform;
			ekran.kontrola_efekata = efekti.gameObject;
		}

		var naslov_crop = K<TextMesh>("Naslov crop", crop.gameObject);
		crop.skripta_kontrola_efekata = efekti.transform;
		crop.Za_Animaciju_Naslova = naslov_crop.gameObject;
		var grid = K<kontrolaGrida>("Grid", crop.gameObject);
		// The grid has four lines, Linija 0 to Linija 3.
		for (int i = 0; i < 4; i++)
			K<SpriteRenderer>("Linija " + i, grid.gameObject);
		crop.grid = grid.gameObject;
		crop.dugme_crop = Dugme("Dugme crop", crop.gameObject, 2).transform;
		crop.dugme_back = Dugme("Crop back", crop.gameObject).transform;
		crop.kolajder_za_sliku = N("Kolajder slike", crop.gameObject).transform;
		crop.temp_parent = N("Temp parent", crop.gameObject).transform;
		crop.skripta_pocetni_ekran = pocetni.transform;
		crop.finalalnaSlikaMat = finalalnaSlikaMat;
		crop.SlikaPrava = SlikaPrava.transform;
		crop.KameraSaEfektima = kamera_sa_efektima;

		var naslov_galerije = K<TextMesh>("Naslov galerije", galerija.gameObject);
		galerija.dugme_sledeca_slika = Dugme("Sledeca slika", galerija.gameObject).transform;
		galerija.dugme_prethodna_slika = Dugme("Prethodna slika", galerija.gameObject).transform;
		galerija.dugme_back = Dugme("Share back", galerija.gameObject).transform;
		galerija.dugme_home = Dugme("Share home", galerija.gameObject).transform;
		galerija.kontrola_efekata = efekti.transform;
		galerija.Za_Animaciju_Naslova = naslov_galerije.gameObject;
		galerija.objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere = za_kameru;
		galerija.objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja = za_sliku;
		galerija.kontrolerKamere = ekran_kamere.gameObject;
		galerija.kontrolerKamereZaSlikuIzGalerije = ekran_slike.gameObject;
		galerija.PocetniEkran = pocetni_ekran;
		galerija.Slika_Sve = K<Animation>("Slika sve", galerija.gameObject).transform;
		galerija.Slika_Sve_pom = K<Animation>("Slika sve pom", galerija.gameObject).transform;
		galerija.slika_pom = N("Slika pom", galerija.Slika_Sve_pom.gameObject);
		galerija.tabla_pom = N("Tabla pom", galerija.Slika_Sve_pom.gameObject);
		galerija.mat_slike = new Material("mat_slike");
		galerija.mat_slike_pom = new Material("mat_slike_pom");
		galerija.Parent_slike_za_rezoluciju_10_16_i_uze = N("Parent slike 10_16", galerija.gameObject);
		galerija.Parent_slike_za_rezoluciju_10_15_i_sire = N("Parent slike 10_15", galerija.gameObject);
		var share_meni = K<kontrolaShareMenija>("Share meni", share_ekran);
		var prefabi = N("Prefabi", scena);
		// Because this holder is inactive, the 30 icon objects under it (8 in the first row, 22 in
		// the second) stay inactive and are never awakened, as prefabs are.
		prefabi.SetActive(false);
		share_meni.sprajtovi_prvi_red = Enumerable.Range(0, 8).Select(i => N("Ikonica prvi red " + i, prefabi)).ToArray();
		share_meni.sprajtovi_drugi_red = Enumerable.Range(0, 22).Select(i => N("Ikonica drugi red " + i, prefabi)).ToArray();
		var redovi = N("Redovi", share_meni.gameObject);
		// Rows are numbered from 1, so row r reads its count at r - 1. This gives rows with 3, 5
		// and 1 buttons, 9 in all. Each button has a Pozadina child with Levo and Desno sprites,
		// plus an Ikonica child.
		int[] dugmica_u_redu = { 3, 5, 1 };
		for (int r = 1; r <= 3; r++)
		{
			var red = K<kontrolaShareMenijaZaRedove>("Red " + r, redovi);
			red.red = r;
			red.kontroler_Galerije = galerija.gameObject;
			for (int i = 1; i <= dugmica_u_redu[r - 1]; i++)
			{
				var dugme = N("Red " + r + " dugme " + i, red.gameObject);
				var pozadina = N("Pozadina", dugme);
				K<SpriteRenderer>("Levo", pozadina);
				K<SpriteRenderer>("Desno", pozadina);
				N("Ikonica", dugme);
			}
		}

		settings.dugme_back = Dugme("Settings back", settings.gameObject).transform;
		settings.dugme_ok = Dugme("Settings OK", settings.gameObject).transform;
		settings.dugme_za_licencu = Dugme("Licenca", settings.gameObject).transform;
		settings.dugme_za_autora = Dugme("Autor", settings.gameObject).transform;
		settings.dugme_za_slicicu = Dugme("Slicica", settings.gameObject).transform;

		spisak.Normalan = new Font("Normalan");
		spisak.thaiFont = new Font("Thai");
		spisak.Ruski = new Font("Ruski");
		spisak.NormalanMat = new Material("NormalanMat");
		spisak.ThaiMat = new Material("ThaiMat");
		spisak.RuskiMat = new Material("RuskiMat");
		// Empty arrays rather than null, so loops over them find nothing to do.
		spisak.textovi_koji_se_citaju_iz_statickih_stringova = new TextMesh[0];
		spisak.dodati_tekstovi_nelokalizovani = new TextMesh[0];
		spisak.specijalni_tekstovi = new Spisak_Tekstova.Specijalni_Tekstovi[0];
		// Each pair links a text's transform to its index in the text table. Texts with the same
		// index show the same string; for example, the Camera button and the camera title both use
		// 0.
		var tekstovi = new List<(Transform, int)>
		{
			(pocetni.dugme_camera, 0), (pocetni.dugme_gallery, 1), (pocetni.dugme_more_apps, 2),
			(naslov_slike.transform, 3), (naslov_kamere.transform, 0), (naslov_galerije.transform, 1), (naslov_crop.transform, 4)
		};
		for (int i = 0; i < 4; i++)
		{
			animacije.naslovi[i].AddComponent<TextMesh>();
			// The indices {3, 0, 1, 4} follow the title order Photo, Camera, Gallery, Crop. So
			// Photo gets 3, like naslov_slike; Camera gets 0, like naslov_kamere; Gallery gets 1,
			// like naslov_galerije; and Crop gets 4, like naslov_crop.
			tekstovi.Add((animacije.naslovi[i].transform, new[] { 3, 0, 1, 4 }[i]));
		}
		spisak.tekstovi = tekstovi.Select(t => new Spisak_Tekstova.Tekstovi { transform_teksta = t.Item1, redni_broj_u_xml_u = t.Item2 }).ToArray();

		ekrani.AddRange(new[] { pocetni_ekran, rate1.gameObject, rate2.gameObject, ekran_kamere.gameObject, ekran_slike.gameObject, crop.gameObject, share_ekran, settings.gameObject });
		// Everything except the start screen is switched off while the root is still inactive.
		// That includes interfejs, efekti and Kolajder, which are not in ekrani. These objects are
		// first awakened only when something later enables them.
		foreach (var go in new[] { rate1.gameObject, rate2.gameObject, ekran_kamere.gameObject, ekran_slike.gameObject, interfejs.gameObject, efekti.gameObject, crop.gameObject, share_ekran, settings.gameObject, Kolajder })
			go.SetActive(false);
	}
}
