/*
 * Shows a picture chosen from the device gallery and saves the effects camera's visible area as a
 * PNG. On enable, it fits the effects camera's viewport to a square, makes sure the save folder
 * exists, resets the buttons and plays the title transition. Taps are matched by raycast against
 * button transforms: a press shows pressed sprites, and a release runs the action. The shutter
 * starts ScreenApplicationShot, which captures the full screen to a file and waits for it. It then
 * crops that file to the camera's rectangle, writes a second file, deletes the first and opens the
 * gallery. Screen changes go through kontrolaPocetniEkran and static state in Podesavanja.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class kontrolaKamereZaSlikuIzGalerijeUredjaja : MonoBehaviour {


	public Material finalalnaSlikaMat;
	int red_brojKamere = 0;
	int broj_kamera;
	public string deviceName;
	public Transform SlikaPrava;
	public Camera KameraSaEfektima;
	public GameObject Za_Animaciju_Naslova;
	public GameObject Galerija;

	public GameObject HolderSettings;

	public TextMesh redni_broj_i_ime;
	int brojac = 0;

	public Transform konkretno_dugme_pokloncic;


	public Transform switch_kamera_dugme;
	public Transform screenshot_dugme;
	public Transform back_dugme;
	public GameObject pocetniEkran;
	public Transform dugme_galerija_kamera;
	public Transform skripta_pocetni_ekran;
	public Transform dugme_settings;
	public Transform dugme_go_pro;
	public Transform dugme_flashlight;
	public GameObject Kolajder;
	public Transform Interfejs_Za_Slikanje;

	public GameObject kontrola_efekata;

	/// <summary>
	/// Full paths of saved cropped photos, rebuilt by Osvezi_Listu_Slika.
	/// </summary>
	private List<string> fajlovi_ = new List<string> ();

	public GameObject Loader;

	/// <summary>
	/// Reads the path stored under the PlayerPrefs key and does nothing if no file is there.
	/// Otherwise it swaps the material's texture and scales SlikaPrava so the image's shorter side
	/// spans 2 × orthographicSize units and the longer side keeps its aspect. Example:
	/// orthographicSize 5 and a 1600×1200 image give px_per_unit = 1200 / 10 = 120 and x scale =
	/// 1600 / 120 ≈ 13.33, so the scale is (13.33, 10, 1).
	/// </summary>
	void UcitajSlikuIzGalerijeUredjaja()
	{
		// Rotation is cleared first so the x and y scale set below line up with the image's width
		// and height.
		SlikaPrava.transform.localRotation=Quaternion.Euler(0,0,0);


		Texture2D tex = null;
		byte[] fileData;
		string slikaIzGalerijeUredjaja = PlayerPrefs.GetString ("putanja_do_slike_iz_galerije_uredjaja");


		if (System.IO.File.Exists(slikaIzGalerijeUredjaja))
		{
			// The old texture is destroyed, not just dropped, because textures created at runtime
			// are not freed by losing their reference.
			Destroy (finalalnaSlikaMat.mainTexture as Texture2D);
			finalalnaSlikaMat.mainTexture = null;

			fileData = File.ReadAllBytes(slikaIzGalerijeUredjaja);
			tex = new Texture2D(2, 2,TextureFormat.RGB24,false);
			tex.LoadImage(fileData); //..this will auto-resize the texture dimensions.

			float px_per_unit;
			if (tex.width >= tex.height) // landscape
			{
				px_per_unit = tex.height / (2 * KameraSaEfektima.orthographicSize);
				float novo_x_scale = tex.width / px_per_unit;
				SlikaPrava.transform.localScale = new Vector3 (novo_x_scale, 2 * KameraSaEfektima.orthographicSize, 1);

			}
			else // portrait
			{
				px_per_unit = tex.width / (2 * KameraSaEfektima.orthographicSize);
				float novo_y_scale = tex.height / px_per_unit;
				SlikaPrava.transform.localScale = new Vector3 (2 * KameraSaEfektima.orthographicSize, novo_y_scale, 1);
			}



			finalalnaSlikaMat.mainTexture=tex;

		}
	}

	/// <summary>
	/// Order matters: the viewport rect is set before anything else, and the collider is switched
	/// off by StartCamera. When the folder has to be created, the photo list is not refreshed,
	/// because the new folder holds nothing yet.
	/// </summary>
	void OnEnable()
	{
		Podesi_Kameru ();

		StartCoroutine (StartCamera());

		if(!Directory.Exists(Application.persistentDataPath+"/Cartoon Camera"))
			Directory.CreateDirectory(Application.persistentDataPath+"/Cartoon Camera");
		else
			Osvezi_Listu_Slika ();

		PrstGoreScreenShot ();
		PodesiDugmice ();
		Animacija_Naslova ();

	}

	/// <summary>
	/// On the two transitions that come back into this screen, it hides the static title, slides
	/// the outgoing and incoming titles, and lets CekajKrajAnimacije show the static title again.
	/// On any other entry it stops title animations and shows the title at once.
	/// </summary>
	void Animacija_Naslova()
	{
		if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_share_a_u_kameru_za_sliku) {

			Za_Animaciju_Naslova.SetActive (false);	//naslov deaktiviram
			AnimacijeNaslova.Anim.Zavrsavaj_Animacije ();

			AnimacijeNaslova.Anim.Animiraj_Naslov (AnimacijeNaslova.Naslov.NaslovPhoto, AnimacijeNaslova.Animacija.S_Leva);
			AnimacijeNaslova.Anim.Animiraj_Naslov (AnimacijeNaslova.Naslov.NaslovGallery, AnimacijeNaslova.Animacija.Na_Desno);

			StartCoroutine (CekajKrajAnimacije ());

		}
		else if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_cropa_u_kameru_za_sliku) {

			Za_Animaciju_Naslova.SetActive (false);	//naslov deaktiviram
			AnimacijeNaslova.Anim.Zavrsavaj_Animacije ();

			AnimacijeNaslova.Anim.Animiraj_Naslov (AnimacijeNaslova.Naslov.NaslovCrop, AnimacijeNaslova.Animacija.Na_Levo);
			AnimacijeNaslova.Anim.Animiraj_Naslov (AnimacijeNaslova.Naslov.NaslovPhoto, AnimacijeNaslova.Animacija.S_Desna);

			StartCoroutine (CekajKrajAnimacije ());

		} 
		else
		{
			AnimacijeNaslova.Anim.Zavrsavaj_Animacije ();

			Za_Animaciju_Naslova.SetActive (true);	//naslov aktivriam
		}

	}

	/// <summary>
	/// Fixed 0.83 s wait, then the static title returns and any remaining title animations are
	/// stopped.
	/// </summary>
	IEnumerator CekajKrajAnimacije()
	{
		yield return new WaitForSeconds (0.83f);
		Za_Animaciju_Naslova.SetActive (true);	//naslov aktivriam
		AnimacijeNaslova.Anim.Zavrsavaj_Animacije ();
	}


	/// <summary>
	/// Makes the viewport a square in pixels, raised by 0.07 of the screen height. For 9:16, 9:15
	/// and 10:16, the height fraction is 1 − (H − W)/H = W/H, so the square is W pixels wide.
	/// Example: 1080×1920 gives slobodni_deo 0.4375, y 0.3675 and height 0.5625, which is 1080 px.
	/// For 10:15 and 3:4, the height is 0.625·H and the width fraction 0.625·H/W, centred. Example:
	/// 1536×2048 gives width 0.833 and x 0.083, which is 1280 px each way. Any other aspect leaves
	/// the rect unchanged.
	/// </summary>
	void Podesi_Kameru()
	{
		float slobodni_deo = 0;
		float x_pozicija_kamere=0;
		float novi_odnos_sirin_visina_kamere = 1;
		if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_16 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_15 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_16) {
			slobodni_deo = ((float)Screen.height - Screen.width) / Screen.height;
			KameraSaEfektima.rect = new Rect (0, slobodni_deo-0.07f, 1, 1 - slobodni_deo);

		} else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_15) {
			slobodni_deo = 0.375f;
			novi_odnos_sirin_visina_kamere=0.625f * Screen.height / Screen.width;
			x_pozicija_kamere= (1-novi_odnos_sirin_visina_kamere)/2;
			KameraSaEfektima.rect = new Rect (x_pozicija_kamere, slobodni_deo-0.07f, novi_odnos_sirin_visina_kamere, 1 - slobodni_deo);
		}
		else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._3_4) {
			slobodni_deo = 0.375f;

			novi_odnos_sirin_visina_kamere=0.625f * Screen.height / Screen.width;
			x_pozicija_kamere= (1-novi_odnos_sirin_visina_kamere)/2;
			KameraSaEfektima.rect = new Rect (x_pozicija_kamere, slobodni_deo-0.07f, novi_odnos_sirin_visina_kamere , 1 - slobodni_deo);
		}

	}



	void UkljuciGaleriju()
	{
		Galerija.SetActive (true);
	}






	void Ukljuci_Settings()
	{
		Podesavanja.myUlazUSettings = Podesavanja.UlazUGaleriju.ulazIzGalerijeUredjaja;

		HolderSettings.SetActive (true);
	}





	void PovratakIzGalerije()
	{
	}


	/// <summary>
	/// Keeps only paths containing "Photo0", the prefix ScreenApplicationShot gives cropped
	/// outputs. The match is against the whole path, not just the file name.
	/// </summary>
	void Osvezi_Listu_Slika()
	{
		string[] fajlovi = Directory.GetFiles (Application.persistentDataPath+ "/Cartoon Camera");

		fajlovi_.Clear ();

		for (int i = 0; i < fajlovi.Length; i++) {
			if (fajlovi [i].Contains ("Photo0") == true) {
				fajlovi_.Add (fajlovi [i]);
			}
		}

	}

	/// <summary>
	/// Escape acts like the back button, but without its sound. A press gives visual feedback only.
	/// A release first restores both button sprites, then acts on whatever button is under the
	/// pointer, without checking where the press began.
	/// </summary>
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape)) {
			Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_crop;
			PovratakNaPocetniEkran ();
		}



		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// CAST UP
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.transform == screenshot_dugme) {
					PrstDoleScreenShot();
				}

				if (hit.transform == dugme_flashlight) {
					PrstDoleNaShuffleEffect();
				}

			}



			// END OF CAST UP
		}


		if (Input.GetMouseButtonUp(0))
		{

			PrstGoreScreenShot ();


			Proveri_i_Postavi_Flashlight_Dugme ();


			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// CAST UP
			if (Physics.Raycast(ray, out hit)) 
			{

				if (hit.transform == screenshot_dugme) {
					
					// The transition is recorded before the capture starts, so the next screen can
					// read it.
					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_share;
					StartCoroutine (ScreenApplicationShot ());
				}

				if (hit.transform == back_dugme) {
					
					Zvuci.mZvuci.Pusti_Zvuk_0 ();

					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_crop;
					PovratakNaPocetniEkran ();
				}

				if (hit.transform == dugme_galerija_kamera) {
					
					Zvuci.mZvuci.Pusti_Zvuk_0 ();

					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_kameru;
					skripta_pocetni_ekran.GetComponent<kontrolaPocetniEkran> ().IzGalerijeUKameru ();
				}

				if (hit.transform == dugme_settings) {
					
					Zvuci.mZvuci.Pusti_Zvuk_0 ();

					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_settings;
					Ukljuci_Settings ();
				}

				if (hit.transform == dugme_go_pro) {
					Zvuci.mZvuci.Pusti_Zvuk_0 ();
					Komunikacija.Sistem.MoreApps ();
				}





				if (hit.transform == dugme_flashlight) {
					Zvuci.mZvuci.Pusti_Zvuk_3 ();
					Shuffle_Effect ();
				}


				// Gift taps are counted across sessions in PlayerPrefs before the gifts are
				// hidden.
				if (hit.transform == konkretno_dugme_pokloncic) {
					int klikovi = PlayerPrefs.GetInt ("klikovi_na_pokloncice", 0);
					klikovi++;
					PlayerPrefs.SetInt ("klikovi_na_pokloncice", klikovi);
					kontrolaPokloncica.KP.IskljuciPoklone ();
					Komunikacija.Sistem.Reklame (2); //promovisuje poklone
				
				}



			}
		}
	}

	/// <summary>
	/// Hides every child of the shutter button and shows child 3 as the pressed look, so the button
	/// needs at least four children.
	/// </summary>
	void PrstDoleScreenShot()
	{
		for (int i = 0; i < screenshot_dugme.childCount; i++)
			screenshot_dugme.GetChild (i).gameObject.SetActive (false);
		screenshot_dugme.GetChild (3).gameObject.SetActive (true);

	}

	/// <summary>
	/// Same as the press version, but child 2 is the resting look.
	/// </summary>
	void PrstGoreScreenShot()
	{
		for (int i = 0; i < screenshot_dugme.childCount; i++)
			screenshot_dugme.GetChild (i).gameObject.SetActive (false);
		screenshot_dugme.GetChild (2).gameObject.SetActive (true);

	}


	void PovratakNaPocetniEkran()
	{
		skripta_pocetni_ekran.GetComponent<kontrolaPocetniEkran> ().Back_Iz_Galerije_Na_Crop ();
	}


	/// <summary>
	/// Runs for one frame. Kolajder stays active from the start of a capture until it finishes or
	/// times out.
	/// </summary>
	IEnumerator StartCamera()
	{
		Kolajder.SetActive (false);

		yield return null;
	}

	/// <summary>
	/// The buttons are hidden before capturing so they do not show in the screenshot.
	/// </summary>
	IEnumerator ScreenApplicationShot()
	{
		Kolajder.SetActive (true);

		Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje> ().Iskljuci_Dugmice_Pri_Slikanju_Slike_Iz_Galerije ();





		// Converts the camera's viewport corners to screen pixels to get the crop rectangle.
		// Example: with the 1080×1920 rect above, x = 0, y = floor(0.3675·1920) = 705, and width =
		// height = 1080.
		Vector3 dole_levo = KameraSaEfektima.ViewportToScreenPoint (new Vector3 (0, 0, KameraSaEfektima.nearClipPlane));
		Vector3 dole_desno = KameraSaEfektima.ViewportToScreenPoint (new Vector3 (1, 0, KameraSaEfektima.nearClipPlane));
		Vector3 gore_levo = KameraSaEfektima.ViewportToScreenPoint (new Vector3 (0, 1, KameraSaEfektima.nearClipPlane));
		Vector3 gore_desno = KameraSaEfektima.ViewportToScreenPoint (new Vector3 (1, 1, KameraSaEfektima.nearClipPlane));
		int x = Mathf.FloorToInt (dole_levo.x);
		int y = Mathf.FloorToInt (dole_levo.y);
		int width = Mathf.FloorToInt (gore_desno.x - gore_levo.x);
		int height = Mathf.FloorToInt (gore_desno.y - dole_desno.y);



		// Both file names share this second-resolution UTC stamp, so two shots in the same second
		// get the same names.
		string vreme_slikanja= System.DateTime.UtcNow.ToString("yyMMddHHmmss");  
		string putanja = Application.persistentDataPath + "/Cartoon Camera/Photo1" + vreme_slikanja+".png";

		string putanja2 = Application.persistentDataPath + "/Cartoon Camera/Photo0" + vreme_slikanja+".png";

		// The capture is given only the part after persistentDataPath, while putanja, polled
		// below, is the full path; both must name the same file.
		string deoPutanjeZaUredjaj = "/Cartoon Camera/Photo1" + vreme_slikanja+".png";


		Zvuci.mZvuci.Pusti_Zvuk_1 ();

		// Screens under 800 px wide are captured at twice their size; the crop rectangle is
		// doubled to match further down.
		if (Screen.width < 800)
		{
			Application.CaptureScreenshot (deoPutanjeZaUredjaj, 2);

		}
		else
		{
			Application.CaptureScreenshot (deoPutanjeZaUredjaj, 1);

		}


		// The screenshot file appears after the frame ends, so the loop polls every two frames.
		// After 5 s without a file, it restores the collider, the buttons and the loader, and
		// stops without opening the gallery.
		yield return new WaitForEndOfFrame ();

		UkljuciLoader ();

		float vreme = Time.time;

		while(!System.IO.File.Exists (putanja))
		{
			yield return null;
			yield return null;


			if (vreme + 5 < Time.time)
			{
				StartCoroutine (StartCamera());	
				Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje> ().Ukljuci_Dugmice_Posle_Slikanja_Slike_Iz_Galerije ();
				Komunikacija.Sistem.UgasiLoader ();
				yield break;
			}
		}

		yield return new WaitForEndOfFrame ();
		yield return new WaitForSeconds(0.2f);

		UkljuciLoader ();

		// LoadImageIntoTexture resizes tex to the file's dimensions, so at superSize 2 the pixel
		// data is twice the screen size.
		WWW www = new WWW ("file://" + putanja);
		Texture2D tex = new Texture2D(Screen.width , Screen.height, TextureFormat.RGB24,false);



		do {

		} while (!www.isDone);

		www.LoadImageIntoTexture (tex);



		// Scales the crop to the doubled capture, for example y 705 → 1410 and 1080 → 2160.
		if (Screen.width < 800)
		{
			x = x * 2;
			y = y * 2;
			width = width * 2;
			height = height * 2;
		}





		Color[] pix = tex.GetPixels (x, y, width, height);
		Texture2D destTex = new Texture2D (width, height);
		destTex.SetPixels (pix);
		destTex.Apply ();

		// Both textures are freed once encoded. The full capture is deleted after the cropped copy
		// is written, leaving only the Photo0 file.
		byte[] bytes = destTex.EncodeToPNG ();
		Destroy (tex);
		Destroy (destTex);
		File.WriteAllBytes (putanja2, bytes);
		File.Delete(putanja);

		while(!System.IO.File.Exists (putanja2)) {
			yield return null;
			yield return null;
		}
		Kolajder.SetActive (false);

		// The gallery entry mode is set before Galerija is activated so the gallery knows where it
		// came from.
		Podesavanja.myUlazUGaleriju = Podesavanja.UlazUGaleriju.ulazIzGalerijeUredjaja;

		Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje> ().Ukljuci_Dugmice_Posle_Slikanja_Slike_Iz_Galerije ();
		UkljuciGaleriju ();



	}


	void PodesiDugmice()
	{
		Podesi_Gallery_Camera_Switch_Dugme ();
		Proveri_i_Postavi_Flashlight_Dugme ();
	}

	/// <summary>
	/// On this screen the switch button shows child 1 and hides child 0.
	/// </summary>
	void Podesi_Gallery_Camera_Switch_Dugme()
	{
		dugme_galerija_kamera.transform.GetChild (1).gameObject.SetActive (true);
		dugme_galerija_kamera.transform.GetChild (0).gameObject.SetActive (false);
	}

	/// <summary>
	/// Called by name through SendMessage, so the compiler does not check that kontrola_efekata has
	/// a ShuffleEffect method.
	/// </summary>
	void Shuffle_Effect()
	{
		kontrola_efekata.SendMessage ("ShuffleEffect");
	}

	/// <summary>
	/// The effect button shows child 0 while pressed and child 1 at rest;
	/// Proveri_i_Postavi_Flashlight_Dugme restores the rest state.
	/// </summary>
	void PrstDoleNaShuffleEffect()
	{
		dugme_flashlight.transform.GetChild (0).gameObject.SetActive (true);
		dugme_flashlight.transform.GetChild (1).gameObject.SetActive (false);
	}

	void Proveri_i_Postavi_Flashlight_Dugme()
	{
		
			dugme_flashlight.GetChild (1).gameObject.SetActive (true);
			dugme_flashlight.GetChild (0).gameObject.SetActive (false);
		
	}




	/// <summary>
	/// Public, and called twice during a capture: after the screenshot request and before the file
	/// is read back.
	/// </summary>
	public void UkljuciLoader()
	{
		Komunikacija.Sistem.UpaliLoader ();
	}





}
