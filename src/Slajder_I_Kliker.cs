/*
 * Scrolls a row of buttons (objekat_koji_se_pomera) with the finger and reports taps on them. A
 * press on a child of parent_od_dugmica or on pozadina_za_kliktanje arms a possible tap. Moving
 * beyond granica_za_klik turns the press into a drag that makes the row follow the finger. If the
 * tap is still armed on release, a second raycast sends Kliknuto_dugme with a 1-based index to the
 * parent. After a drag the row glides with decaying speed, its target snaps to a 1.2-step grid
 * between levo_kraj and desno_kraj, and overshoot is pulled back. Both ends stay 0 until
 * Setuj_Granice or Setuj_Vrednosti runs.
 */
using UnityEngine;

public class Slajder_I_Kliker : MonoBehaviour {
	public Transform objekat_koji_se_pomera, parent_od_dugmica, pozadina_za_kliktanje;
	
	private bool pustena_animacija_dugmeta;
	private Transform transform_koji_se_animira;
	private bool prosao_kroz_petlju;
	
	private float korak, levo_kraj,desno_kraj, razlika_po_x, razlika_po_y, brzina_kretanja;

	private bool bool_prst_dole, bool_prst_gore;
	private bool potencijalni_klik;

	private Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;

	/// <summary>
	/// During a drag, trenutna_ is where the finger wants the row; pocetna_ is the row's position
	/// at press time; krajnja_ is the resting target used while gliding.
	/// </summary>
	private Vector3 pocetna_pozicija_objekta_koji_se_pomera, trenutna_pozicija_objekta_koji_se_pomera, krajnja_pozicija_objekta_koji_se_pomera, temp_pozicija_misa;
	private Vector3 granica_pozicije;
	public float granica_;

	/// <summary>
	/// Per-frame tuning values: swipe speed scale, glide lerp, finger-follow lerp, two decay rates
	/// split at granicna_vrednost_za_smanjenje_brzine, and granicna_brzina, the speed below which
	/// the glide target is snapped.
	/// </summary>
	private float koeficijent_za_brzinu_kretanja_swipea = 0.25f;
	private float koeficijent_za_usporavanje_swipe_a = 0.1f;
	private float koeficijent_pracenja_prsta = 0.4f;
	private float koeficijent_smanjenja_brzine = 0.1f;
	private float granicna_vrednost_za_smanjenje_brzine = 2f;
	private float koeficijent_smanjenja_brzine_2 = 0.15f;
	private float granicna_brzina = 2f;
	private float snep_koeficijent_za_brzinu = -2f;

	/// <summary>
	/// Keeps the sign of the last glide so that a speed of exactly zero can still choose a snapping
	/// side.
	/// </summary>
	private bool prethodno_isao_na_desno = true;
	private float granica_za_klik = 0.3f;

	private void Prst_Dole_Na_Dugme(int indeks)
	{
	}

	private void Prst_Gore_Dugme()
	{
	}

	public void Dugme_Selektovano(int indeks)
	{
	}
	
	public void Deselektuj_Sve_Dugmice()
	{
	}
	
	private void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;
	}
	
	/// <summary>
	/// Adds 1 because the receiver works with 1-based indices.
	/// </summary>
	private void Kliknuto_Dugme(int indeks_dugmeta)
	{
		transform.parent.SendMessage("Kliknuto_dugme", indeks_dugmeta + 1);
	}
	
	private void Kliknuto_OK()
	{
	}
	
	private void Kliknuto_Back()
	{
	}

	//-------------------------------------------------------------
	
	void Start () {
	}

	/// <summary>
	/// The first argument becomes desno_kraj and the row is placed there. All three stored
	/// positions are reset so that no earlier target pulls the row elsewhere; korak matches the 1.2
	/// button spacing.
	/// </summary>
	public void Setuj_Granice(float _desno_kraj, float _levo_kraj)
	{
		korak = 1.2f;
		levo_kraj = _levo_kraj;
		desno_kraj = _desno_kraj;

		objekat_koji_se_pomera.localPosition = new Vector3(desno_kraj, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
	}

	/// <summary>
	/// Does the same as Setuj_Granice, but with fixed ends -127.4 and -2.2.
	/// </summary>
	private void Setuj_Vrednosti(int broj_elemenata)
	{
		korak = 1.2f;
		levo_kraj = 0;
		levo_kraj = -127.4f;
		desno_kraj = -2.2f;

		objekat_koji_se_pomera.localPosition = new Vector3(desno_kraj, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
	}

	
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) //prst na ekran
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				// One extra pass, where i equals childCount, checks the background after all the
				// buttons.
				for(int i=0; i< parent_od_dugmica.childCount +1; ++i)
				{
					if(i < parent_od_dugmica.childCount)
					{
						//ako je dugme a ostavljen prst je potencijalni klik
						if(hit.transform == parent_od_dugmica.GetChild(i))
						{ 
							
							// A press on a button always arms a tap, resets all three stored
							// positions and clears bool_prst_gore, so any glide in progress stops.
							potencijalni_klik=true;
							Prst_Dole_Na_Dugme(i);
							
							bool_prst_dole=true;
							bool_prst_gore=false;
							pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
							trenutna_pozicija_misa = pocetna_pozicija_misa;
							trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							razlika_po_x=0;
							razlika_po_y=0;
						}
					}
					//zadnja iteracija jel on prst dotkno samo pozadinu a na dugme nije
					else 
					{
						if(hit.transform == pozadina_za_kliktanje)
						{
						
							// During a glide, a touch on the background keeps the previous
							// potencijalni_klik, and krajnja_ is not reset here; either way the
							// glide stops because bool_prst_gore is cleared.
							if(bool_prst_gore==false)
							{
								
								potencijalni_klik=true;

							}
							
							bool_prst_dole=true;
							bool_prst_gore=false;
							pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
							trenutna_pozicija_misa = pocetna_pozicija_misa;
							trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
							razlika_po_x=0;
							razlika_po_y=0;
						}
					}
				}

			}
			}
        else if(Input.GetMouseButtonUp(0))
        {
			Prst_Gore_Dugme();
			if(pustena_animacija_dugmeta == true)
			{
				// Restarts Bounce3 from time 0 on transform_koji_se_animira when the flag is set.
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time=0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				pustena_animacija_dugmeta = false;
			}
            //ako prst je bio dole i doticao je dugme
            if(bool_prst_dole==true && potencijalni_klik==true)
            {
                bool_prst_dole=false;
                bool_prst_gore=true;
                // The tap counts only if the finger lifts over a button, and then bool_prst_gore
                // is cleared so no glide follows. Otherwise the glide branch runs with the speed
                // and target left from before.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if(Physics.Raycast(ray,out hit))
                {
					for(int i=0; i<parent_od_dugmica.childCount; ++i)
					{
						if(i < parent_od_dugmica.childCount && hit.transform == parent_od_dugmica.GetChild(i))
							{
								bool_prst_gore=false;
								Kliknuto_Dugme(i);
							}
						
					}
				}
            }
            //ako prst je bio dole a nije dotaknut dugme 
            else if(bool_prst_dole==true)
            {
				prosao_kroz_petlju = false;
				// The row lags trenutna_ through the 0.4 follow lerp, so the gap divided by frame
				// time stands for finger speed; for example, a 0.2 gap over 0.02 s gives 0.25 *
				// 0.2 / 0.02 = 2.5.
				brzina_kretanja = (koeficijent_za_brzinu_kretanja_swipea) * (trenutna_pozicija_objekta_koji_se_pomera.x - objekat_koji_se_pomera.localPosition.x) / Time.deltaTime; 
                bool_prst_dole=false;
                bool_prst_gore=true;
				// When released past an end, the target becomes that end and a small speed of 0.1
				// pointing back inside replaces the fling.
				if(objekat_koji_se_pomera.localPosition.x < levo_kraj)
				{
					krajnja_pozicija_objekta_koji_se_pomera.x = levo_kraj;
					brzina_kretanja = 0.1f;
				}
				else if(objekat_koji_se_pomera.localPosition.x > desno_kraj)
				{
					krajnja_pozicija_objekta_koji_se_pomera.x = desno_kraj;
					brzina_kretanja = -0.1f;
				}
				else
				{
                	// Inside the ends, the fling lands brzina_kretanja units away from the current
                	// x.
                	krajnja_pozicija_objekta_koji_se_pomera.x = objekat_koji_se_pomera.localPosition.x + brzina_kretanja;
				}

				// A speed of zero leaves the remembered direction unchanged.
				if(brzina_kretanja > 0)
				{
					prethodno_isao_na_desno = false;
				}
				else if(brzina_kretanja < 0)
				{
					prethodno_isao_na_desno = true;
				}
            }
        }
        else if(bool_prst_dole==true)
        {
            trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
            razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

            //ako je potencijalni klik imajuci prst je veceg intenziteta pomeraanja nije klik
            if(potencijalni_klik==true)
            {
                // Movement beyond 0.3 on either axis cancels the tap for the rest of this touch.
                if(razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                {
                    potencijalni_klik=false;
					Prst_Gore_Dugme();
                }

            }

            //ako nije potencijalni klik objekat je spusten
            if(potencijalni_klik==false)
            {
                // The row follows the finger's offset from its press-time x. More than 1.25 past
                // an end, the target is pulled back to 1 past it, and each frame the row moves 40%
                // of the way to the target.
                trenutna_pozicija_objekta_koji_se_pomera.x = razlika_po_x + pocetna_pozicija_objekta_koji_se_pomera.x;
				if(trenutna_pozicija_objekta_koji_se_pomera.x < levo_kraj - 1.25f)
				{
					trenutna_pozicija_objekta_koji_se_pomera.x = levo_kraj - 1f;
				}
				if(trenutna_pozicija_objekta_koji_se_pomera.x > desno_kraj + 1.25f)
				{
					trenutna_pozicija_objekta_koji_se_pomera.x = desno_kraj + 1f;
				}
                objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, koeficijent_pracenja_prsta);
                
            }
        }

		else if(bool_prst_gore == true)
		{
			// Speed decays 10% per frame while its size is above 2 and 15% per frame below that;
			// for example, 2.5 becomes 2.25, 2.025, 1.8225, then about 1.55.
			if(brzina_kretanja > granicna_vrednost_za_smanjenje_brzine || brzina_kretanja < -granicna_vrednost_za_smanjenje_brzine)
			{
				brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, koeficijent_smanjenja_brzine);
			}
			else
			{
				brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, koeficijent_smanjenja_brzine_2);
			}
			
			objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, koeficijent_za_usporavanje_swipe_a);
			// Once speed falls under granicna_brzina, the target is snapped only once (tracked by
			// prosao_kroz_petlju), and only if it lies strictly between the ends.
			if((Mathf.Abs(brzina_kretanja) < granicna_brzina) && prosao_kroz_petlju == false && krajnja_pozicija_objekta_koji_se_pomera.x > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.x < desno_kraj)
			{
				if (Mathf.Abs(brzina_kretanja) > 0.3f) 
				{

					int k = 0;

					if (brzina_kretanja > 0) {
						// For positive speed, steps down from desno_kraj by korak until reaching
						// the target or below it; with desno_kraj -2.2 and target -4.0, the steps
						// are -3.4 then -4.6, so the target becomes -4.6.
						while (krajnja_pozicija_objekta_koji_se_pomera.x < desno_kraj - k * korak) {
							k++;
						}
						krajnja_pozicija_objekta_koji_se_pomera.x = desno_kraj - k * korak;
						prosao_kroz_petlju = true;
					} else if (brzina_kretanja < 0) {
						// For negative speed, steps up from levo_kraj to the first grid point at
						// or above the target; with levo_kraj -9 and target -4.0, the loop stops
						// at k = 5, giving -3.0.
						while (krajnja_pozicija_objekta_koji_se_pomera.x > levo_kraj + k * korak) {
							k++;
						}
						krajnja_pozicija_objekta_koji_se_pomera.x = k * korak + levo_kraj;
						prosao_kroz_petlju = true;
					}
				}

				else
				{
					int  k = 0;

					// At speeds of 0.3 or less the same grids are used, and a speed of exactly 0
					// picks the side from prethodno_isao_na_desno.
					if(brzina_kretanja > 0 || ((brzina_kretanja == 0 && prethodno_isao_na_desno == false)))
					{
						while (krajnja_pozicija_objekta_koji_se_pomera.x < desno_kraj - k * korak) {
							k++;
						}
						krajnja_pozicija_objekta_koji_se_pomera.x = desno_kraj - k * korak;
						prosao_kroz_petlju = true;
					}
					else if(brzina_kretanja < 0 || ((brzina_kretanja == 0 && prethodno_isao_na_desno == true)))
					{
						while (krajnja_pozicija_objekta_koji_se_pomera.x > levo_kraj + k * korak) {
							k++;
						}
						krajnja_pozicija_objekta_koji_se_pomera.x = k * korak + levo_kraj;
						prosao_kroz_petlju = true;
					}

				}
			}
			else if(Mathf.Abs(brzina_kretanja) < 0.15f)
			{
				// This branch is reached after the snap, or when the target is on or past an end,
				// with speed under 0.15. Near an end the target becomes that end; otherwise the
				// glide stops and the row is set exactly on its target.
				if(objekat_koji_se_pomera.localPosition.x < levo_kraj + 0.001f)
				{
					krajnja_pozicija_objekta_koji_se_pomera.x = levo_kraj;
				}
				else if(objekat_koji_se_pomera.localPosition.x > desno_kraj - 0.001f)
				{
					krajnja_pozicija_objekta_koji_se_pomera.x = desno_kraj;
				}
				else
				{

					brzina_kretanja = 0;
					bool_prst_gore = false;
					if(objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
					{
						objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
					}

				}
			}


			// More than 2 past an end, the row is put at that end plus or minus 2 and aimed back
			// at the end. trenutna_ serves as a scratch vector here, so its y and z come from its
			// last assignment.
			if(objekat_koji_se_pomera.localPosition.x > desno_kraj + 2)
			{
				trenutna_pozicija_objekta_koji_se_pomera.x = desno_kraj + 2;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.x = desno_kraj;
			}
			else if(objekat_koji_se_pomera.localPosition.x < levo_kraj - 2)
			{
				trenutna_pozicija_objekta_koji_se_pomera.x = levo_kraj - 2;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.x = levo_kraj;
			
			}
			
		}
	}
}
