/*
 * Chooses which image filter component sits on a camera object and shows its name. Selection
 * requests from the buttons, the Space key and ShuffleEffect all go through SlajderZaEfekte.
 * OdaberiEfekatPoIndeksu then takes a 1-based index, removes the current filter through
 * ZakacenaSkripta, wraps the index into range, and stores it in PlayerPrefs and Podesavanja. It
 * then updates the slider and lets ZakaciSkriptu add and configure the matching filter. brojac
 * holds the 0-based selection and is −1 until the first choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kontrolaEfekata : MonoBehaviour {

    public GameObject kamera_sa_efektom;

    public Transform  dugme_sledeci_efekat;
    public Transform dugme_prethodni_efekat;

	public TextMesh  redni_broj_i_ime;
	public TMPro.TextMeshPro  redni_broj_i_ime_tmpro;

    public GameObject Galerija;

    public Transform Slajder_i_kliker;

    private List<string> fajlovi_ = new List<string>();

    /// <summary>
    /// Every filter type that ZakaciSkriptu adds appears in this list, so ZakacenaSkripta can find
    /// it by name and remove it.
    /// </summary>
    private string[] efekti_strings = new string[] { "CameraFilterPack_Drawing_CellShading", "CameraFilterPack_Drawing_Crosshatch", "CameraFilterPack_Drawing_Curve",
        "CameraFilterPack_Drawing_Lines", "CameraFilterPack_Drawing_Manga","CameraFilterPack_Drawing_Manga2","CameraFilterPack_Drawing_Manga4",
        "CameraFilterPack_Drawing_Manga5","CameraFilterPack_Drawing_Manga_Color","CameraFilterPack_Drawing_Manga_Flash",
        "CameraFilterPack_Drawing_NewCellShading", "CameraFilterPack_Drawing_Toon",
        "CameraFilterPack_Edge_Neon", "CameraFilterPack_Edge_Sigmoid", "CameraFilterPack_Edge_Sobel","CameraFilterPack_Pixelisation_Dot",
        "CameraFilterPack_Pixelisation_OilPaintHQ", "CameraFilterPack_TV_Posterize"
    
    };


    private string zakacena_skripta = String.Empty;

    /// <summary>
    /// 0-based index of the selected effect; other classes read it through Get_Index_Efekta.
    /// </summary>
    private int brojac =-1;


    public int Get_Index_Efekta(){

        return brojac;

    }


	void Start () {


    }
	


	void Update () {


        // GetKey is true on every frame the key is held, so holding Space steps through one effect
        // per frame.
        if (Input.GetKey(KeyCode.Space)) {

           OdaberiEfekat(1);

        }

		// Buttons react on release only; both send a +1 or −1 step to the slider instead of
		// changing brojac here.
		if (Input.GetMouseButtonUp(0))
        {

            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;
			
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.transform == dugme_sledeci_efekat) {
					
				OdaberiEfekat(1);
                    
				}
                else if (hit.transform == dugme_prethodni_efekat) {
					
				OdaberiEfekat(-1);
				}
				
				
			}
			
			
		}
		
		
	}


    public void ShuffleEffect() {


        // The integer Random.Range excludes its upper bound, so the result is a 1-based index from
        // 1 to ukupan_broj_efekata inclusive.
        int indeks_dugmeta = UnityEngine.Random.Range(1, Podesavanja.ukupan_broj_efekata+1);

        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Kliknuto_dugme(indeks_dugmeta);

        

    }


    public void OdaberiEfekatPoIndeksu(int indeks) {

        // Converts the 1-based index to 0-based; the slider is given brojac + 1 again after
        // wrapping.
        indeks--;


        // Runs before the new filter is added, so only one filter from the list stays on the
        // camera.
        if (ZakacenaSkripta()) {

            SkloniSkriptu();
        }


        brojac = indeks;

        ProveriBrojac();

        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Plus_Minus_Postavljanje_Efekta(brojac+1);

        ZakaciSkriptu();

    }


    /// <summary>
    /// Wraps brojac around the effect count: with 15 effects, 15 becomes 0 and −1 becomes 14.
    /// </summary>
    private void ProveriBrojac(){

		
		if ( brojac >= Podesavanja.ukupan_broj_efekata){

			brojac = 0;
			
		}
		
		if ( brojac <0 ){
			
		brojac =  Podesavanja.ukupan_broj_efekata-1;
			
		}


        // PlayerPrefs stores the 1-based value, while Podesavanja.indeks_efekta keeps the 0-based
        // one.
        PlayerPrefs.SetInt("IndeksEfekta", (brojac+1));

        Podesavanja.indeks_efekta = brojac;
		
	}


    /// <summary>
    /// Only forwards the step to the slider; brojac changes when the slider calls back into
    /// OdaberiEfekatPoIndeksu.
    /// </summary>
    public void OdaberiEfekat(int plusminus){

        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().KliknutoSledeceDugme(plusminus);
          
    }


    /// <summary>
    /// Waits until rendering of the current frame has finished before adding the filter.
    /// </summary>
    private IEnumerator ZakaciSkriptuKorutina(){

        yield return new WaitForEndOfFrame();

        ZakaciSkriptu();

    }


	/// <summary>
	/// Checks every name and destroys each matching component, not just the first, returning true
	/// if any was found. DestroyImmediate removes it at once, which Destroy would only do at the
	/// end of the frame.
	/// </summary>
	public bool ZakacenaSkripta(){

        bool prosao = false;


        for (int t = 0; t < efekti_strings.Length; t++) {


            if(kamera_sa_efektom.GetComponent(efekti_strings[t])!=null){

                prosao = true;

                zakacena_skripta = efekti_strings[t];

                DestroyImmediate(kamera_sa_efektom.GetComponent(zakacena_skripta));

            }

        }



        return prosao;

    }


    private void SkloniSkriptu(){

    }

  


    private void ZakaciSkriptu(){

      
	// Each case adds one filter type and sets its parameters; several cases reuse a type with
	// different values, such as Toon at 3 and 4 and Crosshatch at 11 and 12.
	switch (brojac)

		{

        case 0:

                 // GetComponent finds the component just added, because ZakacenaSkripta has
                 // already removed any earlier one of that type.
                 kamera_sa_efektom.AddComponent<CameraFilterPack_TV_Posterize>();

                 kamera_sa_efektom.GetComponent<CameraFilterPack_TV_Posterize>().Posterize = 20;

                 break;

        case 1:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Pixelisation_Dot>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Pixelisation_Dot>().Size=0.0001f;


            kamera_sa_efektom.GetComponent<CameraFilterPack_Pixelisation_Dot>().LightBackGround = 0.5f;

            break;


        case 2:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Edge_Neon>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Edge_Neon>().EdgeWeight = 4.8f;

            break;


        case 3:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Toon>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Toon>().Threshold = 1.2f;

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Toon>().DotSize = 0;

            break;


        case 4:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Toon>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Toon>().Threshold = 1.12f;

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Toon>().DotSize = 1.5f;

            break;


        case 5:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Manga_Color>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Manga_Color>().DotSize = 1.1f;

            break;


        case 6:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Manga5>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Manga5>().DotSize = 8;

            break;


        case 7:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Manga5>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Manga5>().DotSize = 3;

            break;


        case 8:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Manga4>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Manga4>().DotSize = 1.0f;

            break;


        case 9:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Manga4>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Manga4>().DotSize = 3.5f;

            break;


        case 10:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Curve>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Curve>().Size = 3;

            break;


        case 11:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Crosshatch>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Crosshatch>().Width = 1.0f;

            break;


        case 12:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_Crosshatch>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_Crosshatch>().Width = 10.0f;

            break;


        case 13:

            kamera_sa_efektom.AddComponent<CameraFilterPack_Drawing_CellShading>();

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_CellShading>().EdgeSize = 0.04f;

            kamera_sa_efektom.GetComponent<CameraFilterPack_Drawing_CellShading>().ColorLevel = 6.5f;

            break;

        case 14:


            break;

        default:

            Debug.Log("Defaultni efekat");

                 break;
		
		}


        // Both text objects get the same upper-case name for brojac.
        redni_broj_i_ime.text = Podesavanja.imena_efekata_upper[brojac];
        redni_broj_i_ime_tmpro.text = Podesavanja.imena_efekata_upper[brojac];
		
	}
	
	
	
}
