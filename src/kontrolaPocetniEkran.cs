/*
 * Runs the home screen and moves between the camera, gallery-picker, crop and gallery screens. It
 * does so by toggling three object groups and its own parent object. Launches are counted in
 * PlayerPrefs, and the rate dialog is shown once, on a launch after the third. A tap counts only
 * when press and release hit the same button. Other screens call its public methods to switch
 * screens, and each switch first hides all three groups through Paljenje_Pocetnog_Ekrana.
 */
using UnityEngine;
using System.Collections;

public class kontrolaPocetniEkran : MonoBehaviour {

	public Transform dugme_camera;
	public Transform dugme_gallery;
	public Transform dugme_more_apps;

	private Transform temp_transform;
	public GameObject RateDijalog_1;

	public GameObject[] objekti_koji_se_ukljucuju_za_kameru;
	public GameObject[] objekti_koji_se_ukljucuju_za_galeriju;
	public GameObject[] objekti_koji_se_ukljucuju_za_crop;

	/// <summary>
	/// Launches 1 to 3 show nothing. On launch 4, Rateovao is set before the dialog opens, so the
	/// dialog never comes back, however it is answered.
	/// </summary>
	void Start()
	{
		int broj_ulaza = PlayerPrefs.GetInt ("broj_ulaza_u_app", 0);
		broj_ulaza++;
		PlayerPrefs.SetInt ("broj_ulaza_u_app", broj_ulaza);
		if (!PlayerPrefs.HasKey ("Rateovao") && broj_ulaza > 3) {
			PlayerPrefs.SetInt ("Rateovao", 1);
			RateDijalog_1.SetActive (true);
		}

	}

	/// <summary>
	/// Hides all screen groups each time the home screen is shown.
	/// </summary>
	void OnEnable()
	{
		Paljenje_Pocetnog_Ekrana ();

		if(AnimacijeNaslova.Anim!=null)
			AnimacijeNaslova.Anim.Zavrsavaj_Animacije ();
	}

	/// <summary>
	/// Raises Komunikacija's image-choice flag, then opens the picker; the home object itself stays
	/// active.
	/// </summary>
	public void IzKamereUGaleriju()
	{
		Komunikacija.Sistem.treba_da_bira_sliku = true;

		Paljenje_Pocetnog_Ekrana ();
		Pokreni_Galeriju ();
	}

	public void IzGalerijeUKameru()
	{
		Paljenje_Pocetnog_Ekrana ();
		Pokreni_Kameru ();
	}


	/// <summary>
	/// Hides the groups but does not activate the home object; callers activate whichever screen
	/// comes next.
	/// </summary>
	public void Paljenje_Pocetnog_Ekrana()
	{
		Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.UlazUAplikaciju;

		for (int i = 0; i < objekti_koji_se_ukljucuju_za_kameru.Length; i++)
			objekti_koji_se_ukljucuju_za_kameru [i].SetActive (false);
		for (int i = 0; i < objekti_koji_se_ukljucuju_za_galeriju.Length; i++)
			objekti_koji_se_ukljucuju_za_galeriju [i].SetActive (false);
		for (int i = 0; i < objekti_koji_se_ukljucuju_za_crop.Length; i++)
			objekti_koji_se_ukljucuju_za_crop [i].SetActive (false);
	}

	/// <summary>
	/// Deactivating the parent also disables this script, so its Update stops until the home screen
	/// is re-enabled.
	/// </summary>
	public void Pokreni_Kameru()
	{
		Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.Kamera;
		for (int i = 0; i < objekti_koji_se_ukljucuju_za_kameru.Length; i++)
			objekti_koji_se_ukljucuju_za_kameru [i].SetActive (true);

		transform.parent.gameObject.SetActive (false);

	}


    public void Pokreni_Galeriju()
    {
        Podesavanja.trenutnoStanjeAplikacije = Podesavanja.StanjeAplikacije.SlikaIzGalerije;
        Komunikacija.Sistem.OdaberiSliku();
    }

	/// <summary>
	/// The path argument is not read; only the crop group is shown and home is hidden.
	/// </summary>
	public void Izabrana_Slika(string p)
	{
		for (int i = 0; i < objekti_koji_se_ukljucuju_za_crop.Length; i++)
			objekti_koji_se_ukljucuju_za_crop [i].SetActive (true);

		transform.parent.gameObject.SetActive (false);
	}

	public void Back_Iz_Galerije_Na_Crop()
	{
		Paljenje_Pocetnog_Ekrana ();
		Izabrana_Slika (string.Empty);
	}

	public void CropovanaSlika()
	{
		for (int i = 0; i < objekti_koji_se_ukljucuju_za_galeriju.Length; i++)
			objekti_koji_se_ukljucuju_za_galeriju [i].SetActive (true);

		transform.parent.gameObject.SetActive (false);
	}


	void More_Apps()
	{
		Komunikacija.Sistem.MoreApps ();
	}





	// Update is called once per frame
	void Update () {


		if (Input.GetKeyUp(KeyCode.Escape)) {

			Application.Quit ();
		}

		// Each press resets temp_transform, so a press on empty space leaves no button armed for
		// the release.
		if (Input.GetMouseButtonDown(0))
		{
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// CAST UP
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.transform == dugme_camera) {
					temp_transform = dugme_camera;
				}

				if (hit.transform == dugme_gallery) {
					temp_transform = dugme_gallery;
				}

				if (hit.transform == dugme_more_apps) {
					temp_transform = dugme_more_apps;
				}
			}



			// END OF CAST UP
		}


		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// CAST UP
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.transform == temp_transform) {

					if (temp_transform == dugme_camera) {
						
						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_pocetnog_u_kameru;
						Pokreni_Kameru ();
					}

					if (temp_transform == dugme_gallery) {

						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						// Stopping by name before restarting keeps repeated taps from stacking
						// several delayed picker launches.
						StopCoroutine ("Galerija");
						StartCoroutine ("Galerija");
					}

					if (temp_transform == dugme_more_apps) {

						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						More_Apps ();
					}
				}
			}
		}

	}

	/// <summary>
	/// Waits 0.2 s before setting the transition and opening the picker.
	/// </summary>
	IEnumerator Galerija()
	{
		yield return new WaitForSeconds (0.2f);
		Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_pocetnog_u_intent;
		Pokreni_Galeriju ();
	}
}
