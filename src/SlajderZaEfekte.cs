/*
 * Drives a horizontal strip of effect buttons. A choice made by a tap, by a next/previous step or
 * restored from PlayerPrefs goes through Kliknuto_dugme. Kliknuto_dugme saves the 1-based index,
 * plays a sound and tells kontrolaEfekata. It also moves the Selektovan_efekat marker under the
 * chosen button and sets a target x for Parent_za_dugmice, which Update then slides toward over
 * several frames. Start picks layout numbers per aspect ratio and passes the two strip ends to
 * Slajder_I_Kliker. Unity runs OnEnable before Start, so the first selection after enabling uses
 * the field initializer values, not the per-ratio ones.
 */
using UnityEngine;

public class SlajderZaEfekte : MonoBehaviour {
// ---------- SKRIPTE ZA POMERANJE DUGMICA ------------------

	private bool pocetak = true;
	private bool prviPut = true;
	public Transform kontrola_efekata;
	
	// ------- SKRIPTE VEZANE ZA SELEKTOVAN EFEKAT ----------
	public Transform Selektovan_efekat;
	public Transform Parent_za_dugmice;
	public Transform Fade_Ime_Efekta;
	
	// ------- SKRIPTE VEZANE ZA ODGOVARAJUCE POMERANJE DUGMICA ----------
	private bool mrdaj;  
	private float startTime;
	private float journeyLength;
	private Vector3 krajnja_lokalna_pozicija=new Vector3(0,0,0);
	
	public Transform skripta_za_slajder;
	[Space(10)]
	private float speed = 5.0f;
	private float faktor = 1.2f;
	private float parametar_1 = -2.2f;
	/// <summary>
	/// Evaluated once when the component is constructed, from whatever
	/// Podesavanja.ukupan_broj_efekata holds then; for example, 10 effects give -12 + 4.15 = -7.85.
	/// </summary>
	private float parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+4.15f;
	private float parametar_3 = -3f;
	private float parametar_4 = -2.2f;
	private float granica_1 = 1.3f;
	private float granica_2 = -0.9f;
	private float ofset_za_param_2 = 3f;
	[Header("The Effects Text Below Selected Effect")]
	public TextMesh[] tekstovi_ispod_efekata;
	
	

	private void OnEnable()
	{
		Setuj_Otkljucane_Zakljucane();
		
		// Both branches restore the saved selection; the first enable also clears pocetak.
		if(pocetak)
		{
			// The stored value is 1-based; when nothing is saved yet, VratiPrviIndeks from the
			// first child's kontrolerPoredjajEfekte is the default.
			Kliknuto_dugme(PlayerPrefs.GetInt("indeks_kliknutog_dugmeta", transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrviIndeks()));
			pocetak = false;
		}
		else
		{
			Kliknuto_dugme(PlayerPrefs.GetInt("indeks_kliknutog_dugmeta", transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrviIndeks()));
		}
	}
	
	
	void OnApplicationPause( bool paused ) 
	{
		// Re-applies the saved selection when the app resumes; going into pause does nothing here.
		if ( !paused )
		{
			Kliknuto_dugme(PlayerPrefs.GetInt("indeks_kliknutog_dugmeta", transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrviIndeks()));
		}
    }

	
	
	public void KliknutoSledeceDugme(int plusminus)
	{
		Debug.Log("KliknutoSledeceDugme");
		int tmp_indeks=0;
		// Positive plusminus steps forward, zero or negative steps back. The saved 1-based index
		// is made 0-based before asking kontrolerPoredjajEfekte for the neighbour, and its answer
		// goes to Kliknuto_dugme unchanged.
		if(plusminus>0)
		{
			tmp_indeks = transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiSledeciIndeks(PlayerPrefs.GetInt("indeks_kliknutog_dugmeta", transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrviIndeks())-1);
		}
		else
		{
			tmp_indeks= transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrethodniIndeks(PlayerPrefs.GetInt("indeks_kliknutog_dugmeta", transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiPrviIndeks())-1);
		}
		Kliknuto_dugme(tmp_indeks);
	}
	
	public void Kliknuto_dugme(int indeks_dugmeta_plus_1)
	{
		Debug.Log("Kliknuto dugme : "+indeks_dugmeta_plus_1);
		// 0 is raised to 1 so that GetChild(indeks - 1) in Postavi_selektovan_efekat_ is not asked
		// for -1; values above the button count are not checked here.
		if(indeks_dugmeta_plus_1==0)
		{
			indeks_dugmeta_plus_1=1;
		}
		// Saved first, so OnEnable, resume and KliknutoSledeceDugme all start from this choice.
		PlayerPrefs.SetInt("indeks_kliknutog_dugmeta", indeks_dugmeta_plus_1);
		
		Zvuci.mZvuci.Pusti_Zvuk_2();
		kontrola_efekata.GetComponent<kontrolaEfekata>().OdaberiEfekatPoIndeksu(indeks_dugmeta_plus_1);
		// The marker has to move before Postavi_parent_za_dugmice_, because that method reads the
		// marker's new world x to decide which way the strip scrolls.
		Postavi_selektovan_efekat_(indeks_dugmeta_plus_1);
		Postavi_parent_za_dugmice_(indeks_dugmeta_plus_1);
		
		if(Fade_Ime_Efekta.gameObject.activeInHierarchy)
		{
			Fade_Ime_Efekta.GetComponent<FadeImeEfekta>().Pocni_Prikaz_Imena_Efekta();
		}
	}
	

	
	private void Postavi_selektovan_efekat_(int indeks_dugmeta_plus_1)
	{
		// Turns the value into a 0-based child index; the marker takes that button's local x, sits
		// 0.416 below its local y and keeps its own z.
		indeks_dugmeta_plus_1--;
		Selektovan_efekat.transform.localPosition = new Vector3(Parent_za_dugmice.GetChild(indeks_dugmeta_plus_1).transform.localPosition.x,
																Parent_za_dugmice.GetChild(indeks_dugmeta_plus_1).transform.localPosition.y-0.416f,
																Selektovan_efekat.transform.localPosition.z);	
		
	}
	
	
	
	/// <summary>
	/// Places the marker and scrolls the strip like Kliknuto_dugme, but without saving to
	/// PlayerPrefs, playing the sound or notifying kontrolaEfekata.
	/// </summary>
	public void Plus_Minus_Postavljanje_Efekta(int indeks_dugmeta_plus_1)
	{
		Postavi_selektovan_efekat_(indeks_dugmeta_plus_1);
		Postavi_parent_za_dugmice_(indeks_dugmeta_plus_1);
		
		if(Fade_Ime_Efekta.gameObject.activeInHierarchy)
		{
			Fade_Ime_Efekta.GetComponent<FadeImeEfekta>().Pocni_Prikaz_Imena_Efekta();
		}
		
	}
	
	
	
	
	
// ---------- //SKRIPTE VEZANE ZA ODGOVARAJUCE POMERANJE DUGMICA ---------------	

	private void Postavi_parent_za_dugmice_(int indeks_dugmeta_plus_1)
	{
		
		// Maps the button slot to an effect number through kontrolerPoredjajEfekte; the branches
		// below compare that number, not the slot, with 1 and with the effect count.
		indeks_dugmeta_plus_1 = transform.GetChild(0).GetComponent<kontrolerPoredjajEfekte>().VratiIndeksEfekta(indeks_dugmeta_plus_1-1);
		
		// The first and last effects pin the strip to fixed ends. Other effects scroll only if the
		// marker has left the band between granica_2 and granica_1; otherwise no target is set and
		// the strip stays where it is.
		if(indeks_dugmeta_plus_1==1)
		{
			krajnja_lokalna_pozicija = new Vector3(parametar_1,Parent_za_dugmice.transform.localPosition.y,Parent_za_dugmice.transform.localPosition.z);
			SetujPromenljiveZaSlajder(1);
		}
		else if(indeks_dugmeta_plus_1 == Podesavanja.ukupan_broj_efekata)
		{
			krajnja_lokalna_pozicija = new Vector3(parametar_2,Parent_za_dugmice.transform.localPosition.y,Parent_za_dugmice.transform.localPosition.z);
			SetujPromenljiveZaSlajder(2);
		}
		
		else if(Selektovan_efekat.transform.position.x > granica_1)
		{
			// With the 9_16 values, effect 6 past the right limit gives -3 - (6-4)*1.2 = -5.4, and
			// effect 5 past the left limit in the next branch gives -2.216 - 3*1.2 = -5.816.
			krajnja_lokalna_pozicija = new Vector3(parametar_3-(indeks_dugmeta_plus_1-4)*faktor,Parent_za_dugmice.transform.localPosition.y,Parent_za_dugmice.transform.localPosition.z);
			SetujPromenljiveZaSlajder(3);
		}
		else if(Selektovan_efekat.transform.position.x < granica_2)
		{
			krajnja_lokalna_pozicija = new Vector3(parametar_4-(indeks_dugmeta_plus_1-2)*faktor,Parent_za_dugmice.transform.localPosition.y,Parent_za_dugmice.transform.localPosition.z);
			SetujPromenljiveZaSlajder(4);
		}
	}
	

	private void SetujPromenljiveZaSlajder(int varijanta)
	{
		// Restarts the timer and measures the whole distance. Motion starts only for a non-zero
		// distance, which keeps Update from dividing by a zero journeyLength.
		startTime = Time.time;
		
		journeyLength = Vector3.Distance(Parent_za_dugmice.transform.localPosition, krajnja_lokalna_pozicija);
		if(journeyLength != 0.0f)
		{
			mrdaj = true;
		}
	}
	
	void Update ()
	{
		// Moji slajderi
		if(mrdaj)
		{
			// fracJourney grows with elapsed time but is applied to the current position each
			// frame, so the strip covers a growing share of the remaining gap. For example, speed
			// 5 and a 2-unit trip give 0.25 after 0.1 s; from 1 upward, Lerp lands on the target.
			float distCovered = (Time.time - startTime) * speed;
			float fracJourney = distCovered / journeyLength;
			Parent_za_dugmice.transform.localPosition = Vector3.Lerp(Parent_za_dugmice.transform.localPosition, krajnja_lokalna_pozicija, fracJourney);
			// Only x is tested; within 0.05 the strip is set exactly on the target and motion
			// stops.
			if((Mathf.Abs(Parent_za_dugmice.transform.localPosition.x - krajnja_lokalna_pozicija.x)) < 0.05f)
			{
				Parent_za_dugmice.transform.localPosition = krajnja_lokalna_pozicija;
				mrdaj = false;
			}
		}
	}
	
	

	
	
//--------------- KOD OD OVDE ---------------- 

	
	private void Start()
	{
		// An aspect ratio not listed here leaves the transform as placed in the scene and keeps
		// the initializer values.
		switch(Podesavanja.myAspectRatio)
		{
			case Podesavanja.AspecRatio._9_16:
				transform.localPosition = new Vector3(0.22f,-2f,-7.5f);
				transform.localScale = new Vector3(1.08f,1.08f,1f);
				faktor = 1.2f; // Razmak izmedju dugmica
				parametar_1 = -2.216f; //Leva Pozicija
				// For example, with 10 effects the last effect's strip x is -12 + 3 = -9.
				parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+3f; //Desna Pozicija
				parametar_3 = -3f; // piksel eksperimenta u globalnoj(desno)
				parametar_4 = -2.216f; // piksel eksperimenta u globalnoj(levo)
				granica_1 = 1.3f; //desna granica koja okine levu_neparna
				granica_2 = -0.9f; // leva granica koja okine desanu_neparna
				break;
			
			case Podesavanja.AspecRatio._9_15:
				transform.localPosition = new Vector3(0.02f,-2.36f,-7.5f);
				transform.localScale = new Vector3(1.08f,1.08f,1f);
				faktor = 1.2f; // Razmak izmedju dugmica
				parametar_1 = -2.22f; //Leva Pozicija
				parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+3.35f; //Desna Pozicija
				parametar_3 = -2.65f; // piksel eksperimenta u globalnoj(desno)
				parametar_4 = -2.22f; // piksel eksperimenta u globalnoj(levo)
				granica_1 = 1.3f; //desna granica koja okine levu_neparna
				granica_2 = -0.9f; // leva granica koja okine desanu_neparna
				break;
			
			case Podesavanja.AspecRatio._10_16:
				transform.localPosition = new Vector3(-0.05f,-2.6f,-7.5f);
				transform.localScale = new Vector3(1.08f,1.08f,1f);
				faktor = 1.2f; // Razmak izmedju dugmica
				parametar_1 = -2.28f; //Leva Pozicija
				parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+3.55f; //Desna Pozicija
				parametar_3 = -2.45f; // piksel eksperimenta u globalnoj(desno)
				parametar_4 = -2.28f; // piksel eksperimenta u globalnoj(levo)
				granica_1 = 1.3f; //desna granica koja okine levu_neparna
				granica_2 = -0.9f; // leva granica koja okine desanu_neparna
				break;
			
			case Podesavanja.AspecRatio._10_15:
				transform.localPosition = new Vector3(-0.05f,-2.6f,-7.5f);
				transform.localScale = new Vector3(1.08f,1.08f,1f);
				faktor = 1.2f; // Razmak izmedju dugmica
				parametar_1 = -2.45f; //Leva Pozicija
				parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+3.75f; //Desna Pozicija
				parametar_3 = -2.25f; // piksel eksperimenta u globalnoj(desno)
				parametar_4 = -2.45f; // piksel eksperimenta u globalnoj(levo)
				granica_1 = 1.3f; //desna granica koja okine levu_neparna
				granica_2 = -0.9f; // leva granica koja okine desanu_neparna
				break;
			// IPAD
			
			case Podesavanja.AspecRatio._3_4:
				transform.localPosition = new Vector3(-0.05f,-2.6f,-7.5f);
				transform.localScale = new Vector3(1.08f,1.08f,1f);
				faktor = 1.2f; // Razmak izmedju dugmica
				parametar_1 = -2.85f; //Leva Pozicija
				parametar_2 = -1.2f*Podesavanja.ukupan_broj_efekata+4.15f; //Desna Pozicija
				parametar_3 = -1.85f; // piksel eksperimenta u globalnoj(desno)
				parametar_4 = -2.85f; // piksel eksperimenta u globalnoj(levo)
				granica_1 = 1.3f; //desna granica koja okine levu_neparna
				granica_2 = -0.9f; // leva granica koja okine desanu_neparna
				break;
			
			
		}
		// parametar_1 arrives as Setuj_Granice's first argument, _desno_kraj, and parametar_2 as
		// _levo_kraj, so the drag limits match the positions used for the first and last effect.
		skripta_za_slajder.GetComponent<Slajder_I_Kliker>().Setuj_Granice(parametar_1, parametar_2);
		Setuj_Tekstove();
	}
	
	
	public void Setuj_Tekstove()
	{
		// Label i gets name i, so imena_efekata needs at least as many entries as
		// tekstovi_ispod_efekata.
		for (int i=0;i<tekstovi_ispod_efekata.Length; i++)
			tekstovi_ispod_efekata[i].text = Podesavanja.imena_efekata[i];
	}
	
	public void Setuj_Otkljucane_Zakljucane()
	{
	}
}
