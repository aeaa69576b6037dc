/*
 * Places the camera screen's buttons for the current aspect ratio at Start and hides or shows
 * groups of them around a capture. A camera capture hides switch camera, timer, flash and
 * settings, while a capture from the device gallery hides only settings and flash. Both hiding
 * methods also stop the effect-name display on FadeImeEfekta, and each has a matching method that
 * shows the same buttons again.
 */
using UnityEngine;

public class kontrolaInterfejsSlikanje : MonoBehaviour
{
    public Transform dugme_za_slikanje;
    public Transform dugme_switch_camera;
    public Transform dugme_tajmer;
    public Transform dugme_go_pro;
    public Transform dugme_galerija;
    public Transform dugme_blic;
    public Transform dugme_settings;
    public Transform FadeImeEfekta;

	// Use this for initialization
	void Start () 
	{
		// Runs once, so a later change to Podesavanja.myAspectRatio does not move the buttons
		// again.
		Postavi_Sve_Dugmice_Na_mesto();
		Procitaj_Vrednosti_Za_Tajmer_SwitchCam_I_Flash();
	}
	
	public void Procitaj_Vrednosti_Za_Tajmer_SwitchCam_I_Flash()
	{
    }

	public void Iskljuci_Dugmice_Pri_Slikanju()
	{
        dugme_switch_camera.gameObject.SetActive(false);
        dugme_tajmer.gameObject.SetActive(false);
        dugme_blic.gameObject.SetActive(false);
        dugme_settings.gameObject.SetActive(false);

        // Also ends the effect name display run by FadeImeEfekta.
        FadeImeEfekta.GetComponent<FadeImeEfekta>().Prekidaj_Prikaz_Imena_Efekta();
	}

	/// <summary>
	/// Shows the four buttons that Iskljuci_Dugmice_Pri_Slikanju hid; the effect name is not shown
	/// again here.
	/// </summary>
	public void Ukljuci_Dugmice_Posle_Slikanja()
	{
        dugme_switch_camera.gameObject.SetActive(true);
        dugme_tajmer.gameObject.SetActive(true);
        dugme_blic.gameObject.SetActive(true);
        dugme_settings.gameObject.SetActive(true);
    }

    /// <summary>
    /// Variant for an image taken from the gallery: switch camera and timer stay visible.
    /// </summary>
    public void Iskljuci_Dugmice_Pri_Slikanju_Slike_Iz_Galerije()
    {
        dugme_settings.gameObject.SetActive(false);
        dugme_blic.gameObject.SetActive(false);

        FadeImeEfekta.GetComponent<FadeImeEfekta>().Prekidaj_Prikaz_Imena_Efekta();
    }

    public void Ukljuci_Dugmice_Posle_Slikanja_Slike_Iz_Galerije()
    {
        dugme_settings.gameObject.SetActive(true);
        dugme_blic.gameObject.SetActive(true);
    }
   
    /// <summary>
    /// For 9:16 only the settings button moves, and 9:15, 10:16, 10:15 and 3:4 each place all seven
    /// buttons. Any other ratio keeps the scene layout.
    /// </summary>
    void Postavi_Sve_Dugmice_Na_mesto()
    {
        if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_16)
        {
            dugme_settings.transform.localPosition = new Vector3(2.417109f, 3.9f, dugme_settings.transform.localPosition.z);
        }
        else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_15)
        {
			// The capture button keeps its x. Switch camera and flash sit on either side of the
			// timer at x 0 on one row, and go pro and gallery sit at plus and minus x on the
			// capture button's row, here ±1.8 at y -4.095.
			dugme_za_slikanje.transform.localPosition = new Vector3(dugme_za_slikanje.transform.localPosition.x, -4.095f, dugme_za_slikanje.transform.localPosition.z);
			dugme_switch_camera.transform.localPosition = new Vector3(-2.56f, -1.302f, dugme_switch_camera.transform.localPosition.z);
            dugme_tajmer.transform.localPosition = new Vector3(0, -1.302f, dugme_tajmer.transform.localPosition.z);
            dugme_go_pro.transform.localPosition = new Vector3(1.8f, -4.095f, dugme_galerija.transform.localPosition.z);
            dugme_galerija.transform.localPosition = new Vector3(-1.8f, -4.095f, dugme_go_pro.transform.localPosition.z);
            dugme_blic.transform.localPosition = new Vector3(2.56f, -1.302f, dugme_tajmer.transform.localPosition.z);
			dugme_settings.transform.localPosition = new Vector3(2.56f, 3.9f, dugme_settings.transform.localPosition.z);
		}
		else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_16)
		{
			// Same arrangement as 9:15 with wider spacing: rows at y -4.21 and -1.55, side buttons
			// at ±2.68, and go pro and gallery at ±1.86.
			dugme_za_slikanje.transform.localPosition = new Vector3(dugme_za_slikanje.transform.localPosition.x, -4.21f, dugme_za_slikanje.transform.localPosition.z);
			dugme_switch_camera.transform.localPosition = new Vector3(-2.68f, -1.55f, dugme_switch_camera.transform.localPosition.z);
			dugme_tajmer.transform.localPosition = new Vector3(0, -1.55f, dugme_tajmer.transform.localPosition.z);
			dugme_go_pro.transform.localPosition = new Vector3(1.86f, -4.21f, dugme_galerija.transform.localPosition.z);
			dugme_galerija.transform.localPosition = new Vector3(-1.86f, -4.21f, dugme_go_pro.transform.localPosition.z);
			dugme_blic.transform.localPosition = new Vector3(2.68f, -1.55f, dugme_tajmer.transform.localPosition.z);
			dugme_settings.transform.localPosition = new Vector3(2.68f, 3.9f, dugme_settings.transform.localPosition.z);
		}
        else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_15)
        {
            // Same as 10:16 except that go pro and gallery sit at ±1.95.
            dugme_za_slikanje.transform.localPosition = new Vector3(dugme_za_slikanje.transform.localPosition.x, -4.21f, dugme_za_slikanje.transform.localPosition.z);
            dugme_switch_camera.transform.localPosition = new Vector3(-2.68f, -1.55f, dugme_switch_camera.transform.localPosition.z);
            dugme_tajmer.transform.localPosition = new Vector3(0, -1.55f, dugme_tajmer.transform.localPosition.z);
            dugme_go_pro.transform.localPosition = new Vector3(1.95f, -4.21f, dugme_galerija.transform.localPosition.z);
            dugme_galerija.transform.localPosition = new Vector3(-1.95f, -4.21f, dugme_go_pro.transform.localPosition.z);
            dugme_blic.transform.localPosition = new Vector3(2.68f, -1.55f, dugme_tajmer.transform.localPosition.z);
            dugme_settings.transform.localPosition = new Vector3(2.68f, 3.9f, dugme_settings.transform.localPosition.z);
        }
        else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._3_4)
        {
            // Same as 10:16 except that go pro and gallery sit at ±2.08.
            dugme_za_slikanje.transform.localPosition = new Vector3(dugme_za_slikanje.transform.localPosition.x, -4.21f, dugme_za_slikanje.transform.localPosition.z);
            dugme_switch_camera.transform.localPosition = new Vector3(-2.68f, -1.55f, dugme_switch_camera.transform.localPosition.z);
            dugme_tajmer.transform.localPosition = new Vector3(0, -1.55f, dugme_tajmer.transform.localPosition.z);
            dugme_go_pro.transform.localPosition = new Vector3(2.08f, -4.21f, dugme_galerija.transform.localPosition.z);
            dugme_galerija.transform.localPosition = new Vector3(-2.08f, -4.21f, dugme_go_pro.transform.localPosition.z);
            dugme_blic.transform.localPosition = new Vector3(2.68f, -1.55f, dugme_tajmer.transform.localPosition.z);
            dugme_settings.transform.localPosition = new Vector3(2.68f, 3.9f, dugme_settings.transform.localPosition.z);
        }
    }

	void Update () 
	{
		
	}
}
