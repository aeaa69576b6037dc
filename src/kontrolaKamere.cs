/*
 * Runs the live camera screen and turns a tap on the shutter into a cropped photo that is saved
 * and then shown in the gallery. On enable it picks a camera, sizes the effects camera's viewport
 * to the screen's aspect ratio, starts a WebCamTexture on a material and sets the button visuals
 * and the title animation. Update raycasts each tap against the button transforms: a press only
 * swaps sprites, and a release runs the action. A shot goes from TimerForScreenshot to
 * ScreenApplicationShot, which stops the feed, captures the screen to a "Photo1" file, crops it to
 * the viewport, saves it as "Photo0" and opens the gallery. Static state in Podesavanja
 * (transition, timer, flashlight, aspect ratio) steers this screen and is written back for the
 * other screens.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;
using System;
using System.Collections.Generic;
using ArabicSupport;

public class kontrolaKamere : MonoBehaviour
{
    /// <summary>
    /// Its main texture is replaced by each new WebCamTexture that StartCamera creates.
    /// </summary>
    public Material finalalnaSlikaMat;

    /// <summary>
    /// Stays null until StartCamera runs; several tap handlers call Stop on it, so they depend on
    /// OnEnable having started the camera first.
    /// </summary>
    private WebCamTexture TeksturaKamera = null;

    /// <summary>
    /// Index into WebCamTexture.devices of the camera in use; the switch button toggles it between
    /// 0 and 1.
    /// </summary>
    private int red_brojKamere;
    /// <summary>
    /// Device count recorded by StartCamera; the switch button acts only when it is greater than 1.
    /// </summary>
    private int broj_kamera;
    public string deviceName;
    public Transform  SlikaPrava;    
	public Camera     KameraSaEfektima;    
    public GameObject Za_Animaciju_Naslova;
    public GameObject Galerija;
	public GameObject HolderSettings;
	public Transform  konkretno_dugme_pokloncic;
	public TextMesh   redni_broj_i_ime;
    private int brojac;
    public Transform switch_kamera_dugme, screenshot_dugme, back_dugme;  
    public GameObject pocetniEkran;
    public Transform dugme_galerija_kamera, skripta_pocetni_ekran;
    public Transform dugme_flashlight, dugme_timer, dugme_settings, dugme_go_pro;    
    public GameObject Text_Za_Timer, Kolajder;    
    public Transform Interfejs_Za_Slikanje;    
    public GameObject kontrola_efekata;

    public GameObject Loader;
    bool pocetak = true;

    /// <summary>
    /// Refilled by Osvezi_Listu_Slika with the folder's paths that contain "Photo0".
    /// </summary>
    private List<string> fajlovi_ = new List<string>();
    
    void Start()
    {
    }

	void OnEnable()
    {
        // Devices are scanned only while the flag is set, and the flag is cleared at once. The
        // loop keeps the last front-facing index, so devices [back, front, front] give index 2;
        // with no front camera the index keeps its earlier value, 0 at first.
        if (Podesavanja.pocetak_kamere)
        {
            Podesavanja.pocetak_kamere = false;
            WebCamDevice[] kamere = WebCamTexture.devices;

            for (int i = 0; i < kamere.Length; i++)
            {
                if (kamere[i].isFrontFacing)
                {
                    red_brojKamere = i;
                }
            }
        }

        Podesi_Kameru();
        StartCoroutine(StartCamera());

        // A newly created folder is empty, so the photo list is refreshed only when the folder
        // already existed.
        if (!Directory.Exists(Application.persistentDataPath + "/Cartoon Camera"))
            Directory.CreateDirectory(Application.persistentDataPath + "/Cartoon Camera");
        else Osvezi_Listu_Slika();

        PrstGoreScreenShot();
        PodesiDugmice();
        Animacija_Naslova();
    }

    /// <summary>
    /// The transition stored by the previous screen picks the title animation. Coming from the
    /// photo or share screens, the old title slides right and Camera slides in from the left, and
    /// the static title stays hidden until CekajKrajAnimacije shows it. Any other transition shows
    /// the static title at once.
    /// </summary>
    private void Animacija_Naslova()  // sredi animaciju naslova 
    {        
        if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_kameru)
        {
            Za_Animaciju_Naslova.SetActive(false);

            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovPhoto, AnimacijeNaslova.Animacija.Na_Desno);
            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovCamera, AnimacijeNaslova.Animacija.S_Leva);

            StartCoroutine(CekajKrajAnimacije());
            return;
        }
        else if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_share_a_u_kameru)
        {
            Za_Animaciju_Naslova.SetActive(false);

            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovGallery, AnimacijeNaslova.Animacija.Na_Desno);
            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovCamera, AnimacijeNaslova.Animacija.S_Leva);

            StartCoroutine(CekajKrajAnimacije());
            return;
        }       
        else
        {
            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            Za_Animaciju_Naslova.SetActive(true);
        }
    }

    IEnumerator CekajKrajAnimacije()
    {
        // After a fixed 0.83 second delay the static title is shown again and any running title
        // animations are ended.
        yield return new WaitForSeconds(0.83f);
        Za_Animaciju_Naslova.SetActive(true);        
        AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
    }

    /// <summary>
    /// Sets the effects camera's normalized viewport so that it is square in pixels. For the tall
    /// ratios the free part is (h-w)/h: on 1080x1920 that is 0.4375, which gives a full-width rect
    /// 0.5625 tall, or 1080 px. For 10:15 and 3:4 the height is fixed at 0.625 and the width is
    /// 0.625*h/w, centered: on 1536x2048 the width is 0.8333 (1280 px) and x is 0.0833. Any other
    /// ratio leaves the rect as it is.
    /// </summary>
    void Podesi_Kameru()
    {
        float slobodni_deo = 0f;
        float novi_odnos_sirin_visina_kamere = 0f;
        float x_pozicija_kamere = 1f;
        
		if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_16 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_15 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_16)
		{
            slobodni_deo = ((float)Screen.height - Screen.width) / Screen.height;
			// The 0.07 lowers the region by 7% of the screen height without changing its size.
			KameraSaEfektima.rect = new Rect (0, slobodni_deo-0.07f, 1, 1-slobodni_deo);
		}
		else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_15)
		{
	        slobodni_deo = 0.375f; 			
			novi_odnos_sirin_visina_kamere = (0.625f*Screen.height)/Screen.width;
            x_pozicija_kamere = (1f - novi_odnos_sirin_visina_kamere)/2;

			KameraSaEfektima.rect = new Rect (x_pozicija_kamere, slobodni_deo-0.07f, novi_odnos_sirin_visina_kamere, 1-slobodni_deo);
		}
		else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._3_4)
		{
	        slobodni_deo = 0.375f; 			
			novi_odnos_sirin_visina_kamere = (0.625f*Screen.height)/Screen.width;
            x_pozicija_kamere = (1 - novi_odnos_sirin_visina_kamere)/2;
            
			KameraSaEfektima.rect = new Rect (x_pozicija_kamere, slobodni_deo-0.07f, novi_odnos_sirin_visina_kamere, 1-slobodni_deo);
		}
	}    
    
    void UkljuciGaleriju()
    {
        // StartCamera rotates the preview by the video angle, so the rotation is reset before the
        // gallery opens.
        SlikaPrava.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Galerija.SetActive(true);
    }
    void PovratakIzGalerije() {}

    /// <summary>
    /// Keeps only the "Photo0" files, which are the cropped pictures ScreenApplicationShot writes;
    /// it deletes each raw "Photo1" capture after cropping.
    /// </summary>
    private void Osvezi_Listu_Slika()
    {
        string[] slike = Directory.GetFiles(Application.persistentDataPath + "/Cartoon Camera");

        fajlovi_.Clear();

        for (int i = 0; i < slike.Length; i++)
            if (slike[i].Contains("Photo0"))
                fajlovi_.Add(slike[i]);
    }

    void Update()
    {
		// In Unity, Escape also receives the Android back button; it leaves to the start screen
		// like the back button does.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_pocetni;
			PovratakNaPocetniEkran ();
		}

		// A press only swaps button visuals. The actions run on release, and every release first
		// restores the shutter and flashlight sprites, whatever was hit.
		if (Input.GetMouseButtonDown (0)) 
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == screenshot_dugme) PrstDoleScreenShot();
                if (hit.transform == dugme_flashlight) PrstDoleNaShuffleEffect();
            }
        }
		if (Input.GetMouseButtonUp (0)) 
		{
			PrstGoreScreenShot ();
            Proveri_i_Postavi_Flashlight_Dugme();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{					
				if (hit.transform == switch_kamera_dugme)
				{														
					Zvuci.mZvuci.Pusti_Zvuk_0();
                    // The index only alternates between 0 and 1, so from index 2 the first switch
                    // goes to 0, and devices above 1 are never reached from here.
                    if (broj_kamera > 1)
                    {
                        // The old texture is stopped before StartCamera creates the replacement.
                        TeksturaKamera.Stop();
                        if (red_brojKamere == 0) 
                            red_brojKamere = 1;
                        else 
                            red_brojKamere = 0;

                        StartCoroutine(StartCamera());
                    }
				}
				if (hit.transform == screenshot_dugme) 
				{ 
					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_share;
                    StartCoroutine(TimerForScreenshot()); 
				}
				if (hit.transform == back_dugme) 
				{
					Zvuci.mZvuci.Pusti_Zvuk_0();
					Podesavanja.trenutni_prelaz =  Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_pocetni;				
					PovratakNaPocetniEkran();
				}
				if (hit.transform == dugme_galerija_kamera) 
				{
					Zvuci.mZvuci.Pusti_Zvuk_0();

					Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_intent;
						
					// The feed stops right away, and the gallery opens 0.2 s later through
					// GalerijaKorutina.
					TeksturaKamera.Stop();
                    // Stopping by name and then starting again leaves only one pending gallery
                    // coroutine; StopCoroutine with a string only matches coroutines that were
                    // started by string.
                    StopCoroutine("GalerijaKorutina");
                    StartCoroutine("GalerijaKorutina");
				}
                if (hit.transform == dugme_timer) 
                {
                    Zvuci.mZvuci.Pusti_Zvuk_0();
                    ToggleTimer();
                } 
                if (hit.transform == dugme_settings) 
                {
                    Zvuci.mZvuci.Pusti_Zvuk_0();
                    Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_settings;
                    Ukljuci_Settings(); 
                }
                if (hit.transform == dugme_flashlight) {
					Zvuci.mZvuci.Pusti_Zvuk_3();
					Shuffle_Effect(); 
				}
				if (hit.transform == dugme_go_pro)
				{ 
					Zvuci.mZvuci.Pusti_Zvuk_0();
                    Komunikacija.Sistem.MoreApps();
				}
				if (hit.transform == konkretno_dugme_pokloncic)
				{
					// The gift tap count is kept in PlayerPrefs, so it accumulates across
					// sessions.
					int klikovi = PlayerPrefs.GetInt ("klikovi_na_pokloncice", 0);
					klikovi++;
					PlayerPrefs.SetInt ("klikovi_na_pokloncice", klikovi);
					
					kontrolaPokloncica.KP.IskljuciPoklone ();
                    Komunikacija.Sistem.Reklame(2);
				}
			}
		}
	}
	IEnumerator GalerijaKorutina(){
		yield return new WaitForSeconds (0.2f);
		skripta_pocetni_ekran.GetComponent<kontrolaPocetniEkran>().IzKamereUGaleriju();
	}
    /// <summary>
    /// With the timer on, the countdown shows each number for one second: a timer of 3 shows 3, 2,
    /// 1, then the text is hidden. With the timer off, it skips straight ahead. Either way it waits
    /// one frame and then starts the capture.
    /// </summary>
    IEnumerator TimerForScreenshot()
    {
        if (Podesavanja.timerONOFF)
        {
            Kolajder.SetActive(true);
            Text_Za_Timer.SetActive(true);
            Text_Za_Timer.transform.GetComponent<TextMesh>().text = Podesavanja.timer.ToString();
            Text_Za_Timer.GetComponent<Animator>().enabled = true;
            
            int i = Podesavanja.timer;
            while (i > 0)
            {
                Text_Za_Timer.transform.GetComponent<TextMesh>().text = i.ToString();
                yield return new WaitForSeconds(1f);
                i--;
            }
            Text_Za_Timer.transform.GetComponent<TextMesh>().text = string.Empty;
            Text_Za_Timer.GetComponent<Animator>().enabled = false;
            Text_Za_Timer.SetActive(false);
        }

        yield return null;

        StartCoroutine(ScreenApplicationShot());
    }

    /// <summary>
    /// On press, every child of the shutter is hidden and only child 1 is shown; PrstGoreScreenShot
    /// does the same with child 0 for the idle look.
    /// </summary>
    void PrstDoleScreenShot()
    {        
        for (int i = 0; i < screenshot_dugme.transform.childCount; i++)
            screenshot_dugme.transform.GetChild(i).gameObject.SetActive(false);

        screenshot_dugme.transform.GetChild(1).gameObject.SetActive(true);
    }

    void PrstGoreScreenShot ()
    {        
        for (int i = 0; i < screenshot_dugme.transform.childCount; i++)
            screenshot_dugme.transform.GetChild(i).gameObject.SetActive(false);            

		screenshot_dugme.transform.GetChild(0).gameObject.SetActive(true);
    }

	void PovratakNaPocetniEkran() 
    { 
        TeksturaKamera.Stop();
        pocetniEkran.SetActive(true);
    }

    /// <summary>
    /// Moves the preview to z 1 and creates a texture for the selected device at the requested
    /// screen size. It waits until the texture height reaches 50, because the reported size is not
    /// the real one before frames arrive.
    /// </summary>
    IEnumerator StartCamera()
    {
        SlikaPrava.transform.localPosition = new Vector3(0f, 0f, 1f);
		Kolajder.SetActive (false);
        WebCamDevice[] kamere = WebCamTexture.devices;
       
        try
        {
            Resources.UnloadUnusedAssets();
            if (WebCamTexture.devices != null)
            {
                deviceName = (kamere[red_brojKamere].name);
                broj_kamera = kamere.Length;
            }

            TeksturaKamera = new WebCamTexture(kamere[red_brojKamere].name, Screen.width, Screen.height);
            TeksturaKamera.Play();

            finalalnaSlikaMat.mainTexture = TeksturaKamera;            
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }

        while (TeksturaKamera.height < 50) 
        {
            yield return null;
            yield return null;
        }

        // The preview quad fills the view height (2*orthographicSize) and keeps the texture's
        // aspect: a 1280x720 texture with size 5 gives 72 texels per unit, so the scale is 17.78
        // by 10.
        float odnos_visine_teksture_i_y_velicine_kamere = TeksturaKamera.height/ (2f * KameraSaEfektima.orthographicSize);
        float x_skala_teksture = TeksturaKamera.width / odnos_visine_teksture_i_y_velicine_kamere;
        SlikaPrava.transform.localScale = new Vector3(x_skala_teksture, 2 * KameraSaEfektima.orthographicSize, 1);
        
        // A front camera is mirrored by negating the x scale and rotated the opposite way to a
        // back camera.
        if (!kamere[red_brojKamere].isFrontFacing)
            SlikaPrava.transform.localRotation = Quaternion.Euler(0, 0, -TeksturaKamera.videoRotationAngle);
        else
        {
            SlikaPrava.transform.localRotation = Quaternion.Euler(0, 0, TeksturaKamera.videoRotationAngle);            
            SlikaPrava.transform.localScale = new Vector3(-SlikaPrava.transform.localScale.x, SlikaPrava.transform.localScale.y, SlikaPrava.transform.localScale.z);
        }
    }
    
    /// <summary>
    /// With the flashlight setting on, the flash is lit before capture and turned off after it. The
    /// feed is stopped and the buttons are hidden so the capture holds only the effects view.
    /// </summary>
    IEnumerator ScreenApplicationShot()
    {
        if (Podesavanja.flashlightONOFF) 
        {
			Komunikacija.Sistem.UpaliBlic();
        }
        
        TeksturaKamera.Stop();
        Kolajder.SetActive(true);
        Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje>().Iskljuci_Dugmice_Pri_Slikanju();
                

		// The viewport corners in screen pixels give the crop: the bottom-left corner for x and y,
		// and the edge differences for width and height.
		Vector3 dole_levo = KameraSaEfektima.ViewportToScreenPoint(new Vector3(0,0,KameraSaEfektima.nearClipPlane));
		Vector3 dole_desno = KameraSaEfektima.ViewportToScreenPoint(new Vector3(1,0,KameraSaEfektima.nearClipPlane));
		Vector3 gore_levo = KameraSaEfektima.ViewportToScreenPoint(new Vector3(0,1,KameraSaEfektima.nearClipPlane));
		Vector3 gore_desno = KameraSaEfektima.ViewportToScreenPoint(new Vector3(1,1,KameraSaEfektima.nearClipPlane));
		
		int x = Mathf.FloorToInt(dole_levo.x);
		int y = Mathf.FloorToInt(dole_levo.y);
		int width = Mathf.FloorToInt (gore_desno.x - gore_levo.x);
        int height = Mathf.FloorToInt(gore_desno.y - dole_desno.y);
                        
        // Both file names share this second-resolution UTC stamp, which pairs the raw file with
        // its cropped result.
        string vreme_slikanja = System.DateTime.UtcNow.ToString("yyMMddHHmmss");
		
		string putanja = Application.persistentDataPath + "/Cartoon Camera/" + "Photo1" + vreme_slikanja + ".png";
		string putanja2 = Application.persistentDataPath + "/Cartoon Camera/" + "Photo0" + vreme_slikanja + ".png";	
		string deoPutanjeZaUredjaj = "/Cartoon Camera/" + "Photo1" + vreme_slikanja + ".png";


		// Screens narrower than 600 px are captured at twice the size, so the crop values are
		// doubled further on to match.
		if (Screen.width < 600) {			
			// The relative path is expected to land at putanja, which the loop below polls.
			Application.CaptureScreenshot (deoPutanjeZaUredjaj, 2);						
		} 
		else 
			Application.CaptureScreenshot (deoPutanjeZaUredjaj, 1);						
		yield return new WaitForEndOfFrame ();								
        
        UkljuciLoader();
        Zvuci.mZvuci.Pusti_Zvuk_1();				        
		
		if (Podesavanja.flashlightONOFF) 
            Komunikacija.Sistem.UgasiBlic();
		
		float vreme = Time.time;        

		// Polls every two frames for the raw file. After 5 seconds it gives up: it restarts the
		// camera, restores the buttons, hides the loader and ends without opening the gallery.
		while (!File.Exists (putanja)) {
			yield return null;
			yield return null;

			if (vreme + 5 < Time.time) 
			{
				StartCoroutine (StartCamera ());			
				Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje>().Ukljuci_Dugmice_Posle_Slikanja();
				Komunikacija.Sistem.UgasiLoader();
				yield break;
			}
		}
        // Sleep a frame so the the image is saved before we load it in
        yield return new WaitForEndOfFrame();

        yield return new WaitForSeconds(0.2f);

		// Loads the raw PNG through a file URL; LoadImageIntoTexture resizes tex to the image's
		// own size.
		WWW www = new WWW("file://" +  putanja);
		Texture2D tex = new Texture2D (Screen.width , Screen.height, TextureFormat.ARGB32, false);
		
		do {}  while(!www.isDone);
		www.LoadImageIntoTexture (tex);

		if (Screen.width < 600) 
		{	
			x *= 2;
			y *= 2;
			width *= 2;
			height *= 2;
		}

		// GetPixels counts from the bottom left, the same origin as the viewport coordinates used
		// for the crop.
		Color[] pix = tex.GetPixels(x, y, width, height);
		Texture2D destTex = new Texture2D(width, height);
		
		destTex.SetPixels(pix);
		destTex.Apply();


		byte[] bytes = destTex.EncodeToPNG();
		Destroy(tex);
		Destroy(destTex);
		// The cropped PNG becomes the "Photo0" file, and the raw capture is deleted.
		File.WriteAllBytes(putanja2,bytes);
		File.Delete (putanja);
		
        while (!File.Exists (putanja2)) 
		{
			yield return null;
			yield return null;
		}
		
        Kolajder.SetActive(false);
        
        // Records the camera as the gallery's entry point before the gallery is shown.
        Podesavanja.myUlazUGaleriju = Podesavanja.UlazUGaleriju.ulazIzSlikanjaKamere;
        Interfejs_Za_Slikanje.GetComponent<kontrolaInterfejsSlikanje>().Ukljuci_Dugmice_Posle_Slikanja();
		
        UkljuciGaleriju();
    }
   
    /// <summary>
    /// Cycles off → 3 → 6 → 9 → off. Turning the timer off leaves the value at 9, so the next tap
    /// turns it back on at 3. An on state with any other value stays unchanged.
    /// </summary>
    void ToggleTimer()
    {
        if (Podesavanja.timerONOFF)
        {            
            if (Podesavanja.timer == 3) Podesavanja.timer = 6;
            else if (Podesavanja.timer == 6) Podesavanja.timer = 9;
            else if (Podesavanja.timer == 9) Podesavanja.timerONOFF = false;
        }
        else
        {
            Podesavanja.timerONOFF = true;
            Podesavanja.timer = 3;
        }

        Proveri_i_Postavi_Timer_Dugme();
    }

    void PodesiDugmice()
    {
        Proveri_i_Postavi_Timer_Dugme();
        Proveri_i_Postavi_Flashlight_Dugme();
        Podesi_Gallery_Camera_Switch_Dugme();
    }

    /// <summary>
    /// Child 0 is the active-timer look, and its text child is told by SendMessage to show the
    /// current seconds; child 1 is the off look.
    /// </summary>
    void Proveri_i_Postavi_Timer_Dugme()
    {
        if (Podesavanja.timerONOFF)
        {
            dugme_timer.GetChild(0).gameObject.SetActive(true);
            dugme_timer.GetChild(0).GetChild(0).SendMessage("PodesiTekstZaVremeTajmera");

            dugme_timer.GetChild(1).gameObject.SetActive(false);
        }
        else 
        {
            dugme_timer.GetChild(0).gameObject.SetActive(false);
            dugme_timer.GetChild(1).gameObject.SetActive(true);
        }
    }

    void Ukljuci_Settings()
    {
        // The settings entry source is stored using the gallery's enum value; then the feed stops,
        // the rotation resets and the settings holder is shown.
        Podesavanja.myUlazUSettings = Podesavanja.UlazUGaleriju.ulazIzSlikanjaKamere;

        TeksturaKamera.Stop();
        SlikaPrava.transform.localRotation = Quaternion.Euler(0, 0, 0);
        HolderSettings.SetActive(true);
    }     
    
    void Podesi_Gallery_Camera_Switch_Dugme()
    {
        dugme_galerija_kamera.transform.GetChild(0).gameObject.SetActive(true);
        dugme_galerija_kamera.transform.GetChild(1).gameObject.SetActive(false);
    }


    void ToggleFlashlight()
    {
        Podesavanja.flashlightONOFF = !Podesavanja.flashlightONOFF;
        Proveri_i_Postavi_Flashlight_Dugme();
    }

    /// <summary>
    /// Always restores the released look (child 1 on, child 0 off), undoing PrstDoleNaShuffleEffect
    /// whatever the flashlight setting is.
    /// </summary>
    void Proveri_i_Postavi_Flashlight_Dugme()
    {
        dugme_flashlight.GetChild(1).gameObject.SetActive(true);
        dugme_flashlight.GetChild(0).gameObject.SetActive(false);
    }

    void PrstDoleNaShuffleEffect()
    {
        dugme_flashlight.transform.GetChild(0).gameObject.SetActive(true);
        dugme_flashlight.transform.GetChild(1).gameObject.SetActive(false);
    }

    void Shuffle_Effect()
    {
        // The flashlight button's release calls this to ask the effects object to pick another
        // effect.
        kontrola_efekata.SendMessage("ShuffleEffect");
    }

    /// <summary>
    /// Public; ScreenApplicationShot also calls it after the capture frame.
    /// </summary>
    public void UkljuciLoader()
    {
		Komunikacija.Sistem.UpaliLoader ();        
    }
}
