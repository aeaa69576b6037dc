/*
 * Shows the images kept in the "Cartoon Camera" folder under persistent data one at a time, lets
 * the user page through them with sliding animations, and passes the current one to Android for
 * sharing or a gallery refresh. Enabling the component rebuilds the file list, shows the entry
 * that sorts last, plays the title transition, counts the visit for ads and schedules a gallery
 * refresh of the shown file. Taps are resolved by raycasting from the main camera on press and on
 * release. The index trenutni_r_b_slike into fajlovi_ is the state every action shares. Leaving
 * turns back on the screen objects that were hidden for the route the gallery was entered from.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class kontrolaGalerije : MonoBehaviour
{
    public Transform dugme_sledeca_slika;
    public Transform dugme_prethodna_slika;
    public Transform kontrola_efekata;
    public GameObject Za_Animaciju_Naslova;

    /// <summary>
    /// Button hit on mouse press; a release acts only when it hits the same button, so moving off a
    /// button before releasing cancels the tap. It is not cleared on release.
    /// </summary>
    private Transform temp_transform;
    private bool pustena_animacija_dugmeta = false;
    private Transform transform_koji_se_animira;

    public GameObject[] objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere;
    public GameObject[] objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja;

    public GameObject kontrolerKamere;
    public GameObject kontrolerKamereZaSlikuIzGalerije;
    public GameObject PocetniEkran;

    public Transform dugme_back;
    public Transform dugme_home;

    /// <summary>
    /// Index into fajlovi_ of the shown image. It is set to Count - 1 on enable and resume, so it
    /// is -1 while the list is empty, and Sledeca_slika keeps it inside the list by wrapping.
    /// </summary>
    int trenutni_r_b_slike;

    public GameObject slika_pom;
    public GameObject tabla_pom;
    /// <summary>
    /// Holds the incoming image during a slide; its texture is copied into mat_slike when the slide
    /// ends.
    /// </summary>
    public Material mat_slike_pom;
    public Material mat_slike;

    public Transform Slika_Sve;
    public Transform Slika_Sve_pom;

    /// <summary>
    /// True while a slide runs; every button tap is ignored meanwhile, so slides never overlap.
    /// </summary>
    bool animacija_ukljucena;

    public GameObject Parent_slike_za_rezoluciju_10_16_i_uze;
    public GameObject Parent_slike_za_rezoluciju_10_15_i_sire;

    public GameObject Loader;

    /// <summary>
    /// Full paths of the folder's files whose path contains "Photo0", sorted as strings.
    /// </summary>
    List<string> fajlovi_ = new List<string>();

    void OnEnable()
    {
        Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.ShareGalerija;

        // Hides the objects of the screen the gallery was entered from; IskljuciGaleriju turns the
        // same set back on.
        UkljucujeGaleriju();

        // A folder that has just been created holds no files, so the list is re-read only when the
        // folder already existed; otherwise fajlovi_ keeps its earlier contents.
        if (!Directory.Exists(Application.persistentDataPath + "/Cartoon Camera"))
            Directory.CreateDirectory(Application.persistentDataPath + "/Cartoon Camera");
        else
            Osvezi_Listu_Slika();

        // Starts at the entry that sorts last: with three files the index is 2, and with none it
        // is -1 and nothing is shown.
        trenutni_r_b_slike = fajlovi_.Count - 1;

        if (fajlovi_.Count > 0)
            Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], null, null, mat_slike);

        IskljuciLoader();

        Proveri_Broj_Ulaza_Za_Reklame();

        // Reports the name of the selected effect, looked up in Podesavanja.imena_efekata by the
        // index from kontrolaEfekata.
        Komunikacija.Sistem.Flurry_Event("share : " + Podesavanja.imena_efekata[kontrola_efekata.GetComponent<kontrolaEfekata>().Get_Index_Efekta()]);

        Animacija_Naslova();

        Komunikacija.Sistem.ProveriZadnjuSliku();

		// Started and stopped by name, so re-enabling the gallery cancels a pending refresh before
		// scheduling a new one. StopCoroutine with a string only stops coroutines that were
		// started with a string.
		StopCoroutine("Zapamti");
		StartCoroutine("Zapamti");
        
    }

	/// <summary>
	/// Waits for the end of the frame and then half a second, then asks Android to refresh the
	/// gallery for the current file. The count check guards the index, which is -1 on an empty
	/// list.
	/// </summary>
	IEnumerator Zapamti()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForSeconds(0.5f);
		if (fajlovi_.Count > 0)
			Zapamti_Sliku();
	}

    /// <summary>
    /// For the two camera-to-gallery transitions, hides the static title, slides the previous title
    /// out to the left and the gallery title in from the right, and shows the static title again
    /// from CekajKrajAnimacije. Any other transition shows the static title at once.
    /// Zavrsavaj_Animacije runs first so that earlier title animations do not overlap the new ones.
    /// </summary>
    void Animacija_Naslova()
    {

        if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_u_share)
        {
            Za_Animaciju_Naslova.SetActive(false);
            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            AnimacijeNaslova.Anim.Animiraj_Naslov
                (
                AnimacijeNaslova.Naslov.NaslovCamera,
                AnimacijeNaslova.Animacija.Na_Levo
                );

            AnimacijeNaslova.Anim.Animiraj_Naslov
                (
                AnimacijeNaslova.Naslov.NaslovGallery,
                AnimacijeNaslova.Animacija.S_Desna
                );

            StartCoroutine(CekajKrajAnimacije());
        }
        else if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_share)
        {
            Za_Animaciju_Naslova.SetActive(false);
            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            AnimacijeNaslova.Anim.Animiraj_Naslov
                (
                AnimacijeNaslova.Naslov.NaslovPhoto,
                AnimacijeNaslova.Animacija.Na_Levo
                );

            AnimacijeNaslova.Anim.Animiraj_Naslov
                (
                AnimacijeNaslova.Naslov.NaslovGallery,
                AnimacijeNaslova.Animacija.S_Desna
                );

            StartCoroutine(CekajKrajAnimacije());
        }
        else
        {
            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            Za_Animaciju_Naslova.SetActive(true);
        }
    }

    IEnumerator CekajKrajAnimacije()
    {
        // After 0.83 s the static title is shown and the sliding title animations are ended.
        yield return new WaitForSeconds(0.83f);
        Za_Animaciju_Naslova.SetActive(true);
        AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
    }

    /// <summary>
    /// Flips a stored counter so that every second entry into the gallery requests an ad. A stored
    /// 0 becomes 1 with no ad, and a stored 1 becomes 0 and calls Reklame(2). Any other stored
    /// value is written back unchanged and never triggers an ad.
    /// </summary>
    void Proveri_Broj_Ulaza_Za_Reklame()
    {
        int reklame = PlayerPrefs.GetInt("int_za_share_reklame", 0);

        if (reklame == 0)
        {
            reklame++;
        }
        else if (reklame == 1)
        {
            reklame = 0;
            Komunikacija.Sistem.Reklame(2);
        }

        PlayerPrefs.SetInt("int_za_share_reklame", reklame);

    }


    void Osvezi_Listu_Slika()
    {
        // Directory.GetFiles returns full paths, which are later passed straight to File.Exists
        // and to Android.
        string[] fajlovi = Directory.GetFiles(Application.persistentDataPath + "/Cartoon Camera");

        // Clearing first keeps files that were removed from the folder out of the list.
        fajlovi_.Clear();

        for (int i = 0; i < fajlovi.Length; i++)
        {
            if (fajlovi[i].Contains("Photo0"))
            {
                fajlovi_.Add(fajlovi[i]);
            }
        }
        // Sorting fixes the paging order and makes the last index the path that sorts highest.
        fajlovi_.Sort();
    }

    /// <summary>
    /// On resume the folder contents may have changed, so the list is re-read and the view jumps
    /// back to the last entry.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            Osvezi_Listu_Slika();
            trenutni_r_b_slike = fajlovi_.Count - 1;

            if (fajlovi_.Count > 0)
                Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], slika_pom, tabla_pom, mat_slike);
        }
    }

    /// <summary>
    /// Returns to the screen the gallery was entered from, chosen by Podesavanja.myUlazUGaleriju.
    /// It sets the transition and app state, turns back on the objects that UkljucujeGaleriju hid,
    /// and notifies the matching camera controller through SendMessage with DontRequireReceiver, so
    /// a missing handler raises no error. It then deactivates the gallery's parent, which also
    /// disables this component.
    /// </summary>
    void IskljuciGaleriju()
    {
        if (Podesavanja.myUlazUGaleriju == Podesavanja.UlazUGaleriju.ulazIzSlikanjaKamere)
        {
            Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_share_a_u_kameru;
            Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.Kamera;

            for (int i = 0; i < objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere.Length; i++)
                objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere[i].SetActive(true);

            kontrolerKamere.SendMessage("PovratakIzGalerije", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_share_a_u_kameru_za_sliku;
            Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.SlikaIzGalerije;

            for (int i = 0; i < objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja.Length; i++)
                objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja[i].SetActive(true);

            kontrolerKamereZaSlikuIzGalerije.SendMessage("PovratakIzGalerije", SendMessageOptions.DontRequireReceiver);
        }

        transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Switches to the start screen; the caller in Update sets trenutni_prelaz before calling this.
    /// </summary>
    public void IdiNaHomeEkran()
    {
        PocetniEkran.SetActive(true);
        transform.parent.gameObject.SetActive(false);
    }

    void UkljucujeGaleriju()
    {
		if (Podesavanja.myUlazUGaleriju == Podesavanja.UlazUGaleriju.ulazIzSlikanjaKamere)
        {
            for (int i = 0; i < objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere.Length; i++)
                objekti_koji_treba_da_se_ukljuce_ulaz_iz_kamere[i].SetActive(false);
        }
        else
        {
            for (int i = 0; i < objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja.Length; i++)
                objekti_koji_treba_da_se_ukljuce_ulaz_iz_galerije_uredjaja[i].SetActive(false);
        }
    }

    void Update()
    {
        // Escape acts at once on key release, without the press/release pairing used for taps.
        if (Input.GetKeyUp(KeyCode.Escape))
            IskljuciGaleriju();


        if (Input.GetMouseButtonDown(0))
        {
            // Cleared on every press, so a press that hits nothing, or hits another collider,
            // leaves no button armed.
            temp_transform = null;
            Ray ray_ = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit_;

            if (Physics.Raycast(ray_, out hit_))
            {
                if (hit_.transform == dugme_sledeca_slika)
                    temp_transform = dugme_sledeca_slika;
                if (hit_.transform == dugme_prethodna_slika)
                    temp_transform = dugme_prethodna_slika;
                if (hit_.transform == dugme_back)
                    temp_transform = dugme_back;
                if (hit_.transform == dugme_home)
                    temp_transform = dugme_home;
            }

        }


        if (Input.GetMouseButtonUp(0))
        {
            Ray ray_ = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit_;

            if (Physics.Raycast(ray_, out hit_))
            {
                // Acts only when the release hits the button armed on press and no slide is
                // running.
                if (hit_.transform == temp_transform && !animacija_ukljucena)
                {
                    if (hit_.transform == dugme_sledeca_slika)
                    {
                        // With a single image there is nothing to page to, so no slide starts.
                        if (fajlovi_.Count > 1)
                            Sledeca_slika(1);
                    }

                    if (hit_.transform == dugme_prethodna_slika)
                    {
                        if (fajlovi_.Count > 1)
                            Sledeca_slika(-1);
                    }

                    if (hit_.transform == dugme_back)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();
                        IskljuciGaleriju();
                    }

                    if (hit_.transform == dugme_home)
                    {
                        Zvuci.mZvuci.Pusti_Zvuk_0();

                        Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_share_a_u_pocetni;
                        IdiNaHomeEkran();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the index by plus_minus and wraps it: with 3 files, 2 + 1 gives 0 and 0 - 1 gives 2.
    /// The new image is loaded into the helper material before the slide starts.
    /// </summary>
    void Sledeca_slika(int plus_minus)
    {
        trenutni_r_b_slike += plus_minus;
        if (trenutni_r_b_slike >= fajlovi_.Count)
            trenutni_r_b_slike = 0;
        else if (trenutni_r_b_slike < 0)
            trenutni_r_b_slike = fajlovi_.Count - 1;

        Prikazi_Sliku(fajlovi_[trenutni_r_b_slike], slika_pom, tabla_pom, mat_slike_pom);

        // Restarting by name stops a slide that is still pending; the argument passes the
        // direction to the coroutine.
        StopCoroutine("Animacije_Slika_Levo_Desno");
        StartCoroutine("Animacije_Slika_Levo_Desno", plus_minus);

       
    }

    /// <summary>
    /// Plays a pair of clips so the shown picture leaves and the helper picture enters from the
    /// opposite side. After 0.8 s it hands the new texture to the main material and resets both
    /// objects: the main object takes the helper's place, and the helper returns to local position
    /// (100, 0, -4.5) for the next slide.
    /// </summary>
    IEnumerator Animacije_Slika_Levo_Desno(int plus_minus)
    {
        animacija_ukljucena = true;

        if (plus_minus == 1)
        {
            Slika_Sve.GetComponent<Animation>().Play("slika_na_levo");
            Slika_Sve_pom.GetComponent<Animation>().Play("slika_s_desna");
        }	
        else
        {
            Slika_Sve.GetComponent<Animation>().Play("slika_na_desno");
            Slika_Sve_pom.GetComponent<Animation>().Play("slika_s_leva");
        }

        yield return new WaitForSeconds(0.8f);

        mat_slike.mainTexture = mat_slike_pom.mainTexture;
        // The animations are stopped before the transforms are set, so the clips no longer drive
        // them.
        Slika_Sve.GetComponent<Animation>().Stop();
        Slika_Sve_pom.GetComponent<Animation>().Stop();
        Slika_Sve.transform.position = Slika_Sve_pom.transform.position;
        Slika_Sve_pom.transform.localPosition = new Vector3(100, 0, -4.5f); 

        // Runs after the swap, when mat_slike no longer references the earlier texture.
        Resources.UnloadUnusedAssets();

        animacija_ukljucena = false;

    }

    /// <summary>
    /// Reads the file at put into a new texture for mat_slike_ and fits the picture holder
    /// Slika_Sve to the screen's aspect ratio. slika_ is used only when the file is missing, and it
    /// is hidden then; tabla_ is not used.
    /// </summary>
    void Prikazi_Sliku(string put, GameObject slika_, GameObject tabla_, Material mat_slike_)
    {
        Texture2D tex = null;
        if (File.Exists(put))
        {
            byte[] fileData = File.ReadAllBytes(put);
            tex = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            tex.LoadImage(fileData); //..this will auto-resize the texture dimensions.

			// 10:15, 3:4 and 10:16 share scale 6.25 at y 1.17; 9:15 uses 6 at y 1.295 and 9:16
			// uses 5.65 at y 1.48. Any other ratio leaves the transform as it was.
			if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_15)
			{
				Slika_Sve.transform.localScale = new Vector3 (6.25f, 6.25f, 0.1f);
				Slika_Sve.transform.localPosition = new Vector3 (0, 1.17f, 0);
			}

			if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._3_4)
			{
				Slika_Sve.transform.localScale = new Vector3 (6.25f, 6.25f, 0.1f);
				Slika_Sve.transform.localPosition = new Vector3 (0, 1.17f, 0);
			}

            if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_15)
            {
                Slika_Sve.transform.localScale = new Vector3(6f, 6f, 0.1f);
                Slika_Sve.transform.localPosition = new Vector3(0, 1.295f, 0);
            }

			if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_16)
			{
				Slika_Sve.transform.localScale = new Vector3 (6.25f, 6.25f, 0.1f);
				Slika_Sve.transform.localPosition = new Vector3 (0, 1.17f, 0);
			}

			if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_16)
			{
				Slika_Sve.transform.localScale = new Vector3 (5.65f, 5.65f, 0.1f);
				Slika_Sve.transform.localPosition = new Vector3 (0, 1.48f, 0);

			}

			// Activated for every ratio once an image has loaded.
			Parent_slike_za_rezoluciju_10_16_i_uze.SetActive(true); 

			mat_slike_.mainTexture = tex;

		}
		else
			slika_.SetActive(false);
	}

    /// <summary>
    /// Passes the current file path and the target package name to the Android side. It needs a
    /// non-empty list so that the index is valid.
    /// </summary>
    public void Shareuj_Sliku(string paket_kojim_se_share_uje)
    {
        Komunikacija.Sistem.Android_Funkcija_Dva_String_Parametra("Share_uj_sliku", fajlovi_[trenutni_r_b_slike], paket_kojim_se_share_uje);
    }

    /// <summary>
    /// Sends the current file path to the Android function "OsveziGaleriju"; the index has the same
    /// precondition as for sharing.
    /// </summary>
    public void Zapamti_Sliku()
    {
        Komunikacija.Sistem.Android_Funkcija_String("OsveziGaleriju", fajlovi_[trenutni_r_b_slike]);
    }

    public void IskljuciLoader()
    {
        Komunikacija.Sistem.UgasiLoader();
    }
}
