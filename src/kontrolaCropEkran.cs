/*
 * Lets the user pan and zoom a photo read from a stored file path inside a square camera view,
 * then hands the result on through Crop or back through Back. OnEnable sizes the effects camera's
 * viewport, loads the image into a shared material and records its minimum scale and pan limits,
 * then shows the grid and title animation. Update handles input each frame: one finger drags the
 * photo, two fingers on the photo pinch-scale it, and the pinch_prethodno and prst_dole flags
 * carry the gesture state between frames. Proveri_Polozaj_i_Skalu runs whenever a gesture ends and
 * snaps scale and position back inside the allowed range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class kontrolaCropEkran : MonoBehaviour {

    public Transform skripta_kontrola_efekata;

    public GameObject Za_Animaciju_Naslova;

    public GameObject grid;

    public Transform dugme_back;
    public Transform dugme_crop;

    /// <summary>
    /// Button hit when the press began; the release acts only if the same button is hit again, so
    /// sliding off a button cancels it.
    /// </summary>
    private Transform temp_transform;

    public Transform kolajder_za_sliku;
    /// <summary>
    /// True while the last handled frame was a two-finger pinch on the photo; it decides whether
    /// lifting or keeping one finger clamps the photo and restarts a drag.
    /// </summary>
    private bool pinch_prethodno = false;
    public Transform temp_parent;
    private float stara_distanca = 0;

    private bool prst_dole = false;
    private bool prst_gore = false;

    private Vector3 stara_sredina_pincha=new Vector3(0,0,0);

    private Vector3 trenutna_pozicija_misa = new Vector3(0,0,0);

    /// <summary>
    /// Offset from the touch point to the photo's position at press time, kept so the photo moves
    /// with the finger instead of jumping to centre on it.
    /// </summary>
    private float razlika_po_x=0;
    private float razlika_po_y=0;

    /// <summary>
    /// Scale set by UcitajSliku, where the shorter side of the photo exactly fills the camera's
    /// view height; zooming out never ends below it.
    /// </summary>
    private Vector3 minimalna_skala=new Vector3(0,0,0);

    /// <summary>
    /// Half of the overhang along the photo's longer side at minimum scale, used as the pan limit
    /// each way; zero on the shorter side.
    /// </summary>
    private float _za_krajnju_poz_po_x=0;
    private float _za_krajnju_poz_po_y=0;

    public Transform skripta_pocetni_ekran;

    public Material finalalnaSlikaMat;
    public Transform SlikaPrava;
    public Camera KameraSaEfektima;

    /// <summary>
    /// The first call only activates the grid; once it is active, later calls ask its kontrolaGrida
    /// component to replay its effect.
    /// </summary>
    private void PrikaziGrid() {

        if (!grid.activeInHierarchy) {
            grid.SetActive(true);
        }
         else{

            grid.GetComponent<kontrolaGrida>().Prikazi_Efekat();

        }
    }


    void OnEnable(){


        Podesi_Kameru();

        // The call strips every filter component named in kontrolaEfekata's list from that
        // component's effect camera object.
        if(skripta_kontrola_efekata.GetComponent<kontrolaEfekata>().ZakacenaSkripta()){

        }  

        UcitajSliku();

        PrikaziGrid();

        Animacija_Naslova();

        // Puts the crop button in its released look, with child 0 shown and child 1 hidden.
        Prst_Gore_Crop();



    }


    private void Animacija_Naslova() {

        // Arriving from the picture camera screen, the crop title slides in from the left and the
        // photo title leaves to the right, and the panel stays hidden until CekajKrajAnimacije
        // shows it; on any other transition the panel appears at once.
        if(Podesavanja.trenutni_prelaz==Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_kamere_za_sliku_u_crop){

            Za_Animaciju_Naslova.SetActive(false);
            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();

            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovCrop, AnimacijeNaslova.Animacija.S_Leva);
            AnimacijeNaslova.Anim.Animiraj_Naslov(AnimacijeNaslova.Naslov.NaslovPhoto, AnimacijeNaslova.Animacija.Na_Desno);

            StartCoroutine(CekajKrajAnimacije());


        }
        else{

            AnimacijeNaslova.Anim.Zavrsavaj_Animacije();
            Za_Animaciju_Naslova.SetActive(true);

        }

    }


    /// <summary>
    /// Waits a fixed 0.83 seconds, then shows the panel and calls Zavrsavaj_Animacije on the title
    /// animations.
    /// </summary>
    IEnumerator CekajKrajAnimacije(){

        yield return new WaitForSeconds(0.83f);

        Za_Animaciju_Naslova.SetActive(true);

        AnimacijeNaslova.Anim.Zavrsavaj_Animacije();

    }





    /// <summary>
    /// Fits the effects camera to a square region of the screen, measured in pixels, and shifts it
    /// 0.07 down; for aspect ratios not listed the rect is left as it was.
    /// </summary>
    private void Podesi_Kameru() {

        float slobodni_deo = 0;

        float x_pozicija_kamere = 0;

        float novi_odnos_sirin_visina_kamere = 1;

        if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_16 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._9_15 || Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_16) {

            // The free fraction is (h - w) / h; for 1080x1920 it is 0.4375, so the viewport is
            // 0.5625 * 1920 = 1080 pixels high, matching the full width.
            slobodni_deo = (Screen.height - Screen.width) * 1.0f / Screen.height;

            KameraSaEfektima.rect = new Rect(0, slobodni_deo - 0.07f, 1, 1 - slobodni_deo);

        }
        else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._10_15) {

            slobodni_deo = 0.375f;

            // Height is fixed at 0.625 of the screen, so width must be 0.625 * h / w to stay
            // square; for 1536x2048 that is 0.833, and x = 0.083 centres it.
            novi_odnos_sirin_visina_kamere = 0.625f * Screen.height / Screen.width;

            x_pozicija_kamere = (1 - novi_odnos_sirin_visina_kamere) / 2;

            KameraSaEfektima.rect = new Rect(x_pozicija_kamere, slobodni_deo - 0.07f, novi_odnos_sirin_visina_kamere, 1 - slobodni_deo);

        }
        else if (Podesavanja.myAspectRatio == Podesavanja.AspecRatio._3_4) {

            slobodni_deo = 0.375f;

            novi_odnos_sirin_visina_kamere = 0.625f * Screen.height / Screen.width;

            x_pozicija_kamere = (1 - novi_odnos_sirin_visina_kamere) / 2;

            KameraSaEfektima.rect = new Rect(x_pozicija_kamere, slobodni_deo - 0.07f, novi_odnos_sirin_visina_kamere, 1 - slobodni_deo);

        }
    }


    /// <summary>
    /// Pressed look for the crop button: child 0 hidden, child 1 shown.
    /// </summary>
    private void Prst_Dole_Crop() {

        dugme_crop.GetChild(0).gameObject.SetActive(false);

        dugme_crop.GetChild(1).gameObject.SetActive(true);

    }


    private void Prst_Gore_Crop() {

        dugme_crop.GetChild(1).gameObject.SetActive(false);

        dugme_crop.GetChild(0).gameObject.SetActive(true);

    }


    void Update () {

        

        if (Input.GetKeyUp(KeyCode.Escape)) {

            Podesavanja.trenutni_prelaz=Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_cropa_u_intent;
            Back();

        }

        if (Input.GetKeyUp(KeyCode.C)) {

            Podesavanja.trenutni_prelaz=Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_cropa_u_kameru_za_sliku;
            Crop();

        }

        // Mouse button 0 events and Input.mousePosition are read here; Unity simulates them from
        // the first touch by default.
        if (Input.touchCount == 1 && pinch_prethodno == false) {

            stara_distanca = 0;

            if (Input.GetMouseButtonDown(0)) {

                temp_transform = null;

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                RaycastHit hit;

                if (Physics.Raycast(ray, out hit)) {

                  

                    if (hit.transform == dugme_crop) {

                        temp_transform = dugme_crop;

                       

                        // A press on the crop button clears prst_dole, so no drag of the photo can
                        // start from it.
                        prst_dole = false;

                       

                        Prst_Dole_Crop();

                    }
                    if (hit.transform == dugme_back) {

                        temp_transform = dugme_back;

                    }


                    if (hit.transform == kolajder_za_sliku) {

                        // Records the offset from the finger to the photo at press time; the drag
                        // block below keeps it constant.
                        trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);


                        razlika_po_x = trenutna_pozicija_misa.x - SlikaPrava.transform.position.x;
                        razlika_po_y = trenutna_pozicija_misa.y - SlikaPrava.transform.position.y;

                        prst_dole = true;

                        PrikaziGrid();


                    }

                }

            }


            // On release the crop button always returns to its released look; a button acts only
            // if the release ray hits the same transform the press hit.
            if (Input.GetMouseButtonUp(0)) {


                Prst_Gore_Crop();

            

                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                    RaycastHit hit;

                    if (Physics.Raycast(ray, out hit)) {

                      

                        if (hit.transform == temp_transform) {

                            if(temp_transform==dugme_crop){

                                Zvuci.mZvuci.Pusti_Zvuk_0();

                               Podesavanja.trenutni_prelaz=Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_cropa_u_kameru_za_sliku;
                                Crop();



                            }

                            if (hit.transform == dugme_back) {

                                Zvuci.mZvuci.Pusti_Zvuk_0();


                                 Podesavanja.trenutni_prelaz=Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_cropa_u_intent;
                                Back();
                            }

                        }

                    }



                    // A drag has just ended, so scale and position are clamped back into range.
                    if (prst_dole == true) {

                        Proveri_Polozaj_i_Skalu();



                    }

                   prst_dole = false;


            }


            // While dragging, the photo follows the finger minus the stored offset; z is kept so
            // depth ordering does not change.
            if (prst_dole == true) {


                trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                SlikaPrava.transform.position = new Vector3(trenutna_pozicija_misa.x - razlika_po_x, trenutna_pozicija_misa.y - razlika_po_y, SlikaPrava.transform.position.z);




            }


        }
        else if (Input.touchCount == 0 && pinch_prethodno == true) {

          

            // Both fingers left the screen in the same frame after a pinch, so the pinch ends here
            // and the photo is clamped.
            pinch_prethodno = false;




            Proveri_Polozaj_i_Skalu();




        }


        else if (Input.touchCount == 1 && pinch_prethodno == true) {

            // One finger remains after a pinch; if it is on the photo, the offset is recomputed
            // from the photo's current place so the drag resumes without a jump.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;

            if (Physics.Raycast(ray, out hit)) {

                

                if(hit.transform==kolajder_za_sliku){

                    trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);


                    razlika_po_x = trenutna_pozicija_misa.x - SlikaPrava.transform.position.x;
                    razlika_po_y = trenutna_pozicija_misa.y - SlikaPrava.transform.position.y;

                    prst_dole = true;

                    pinch_prethodno = false;


                    Proveri_Polozaj_i_Skalu();

                }

            }

        } else if (Input.touchCount > 1) {


            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            Ray ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(1).position);

            RaycastHit hit;
            RaycastHit hit2;

            

            // Scaling runs only while both touches hit the photo's collider; if either leaves it,
            // the photo keeps its last scale until clamped later.
            if (Physics.Raycast(ray, out hit) && Physics.Raycast(ray2, out hit2)) {

                
                if (hit.transform == kolajder_za_sliku && hit2.transform == kolajder_za_sliku) {

                    PrikaziGrid();


                    pinch_prethodno = true;


                    Touch firstTouch = Input.GetTouch(0);

                    Touch secondTouch = Input.GetTouch(1);

                    Vector2 firstTouchPrevPos = firstTouch.position - firstTouch.deltaPosition;

                    Vector2 secondTouchPrevPos = secondTouch.position - secondTouch.deltaPosition;

                    float prevTouchDeltaMag = (firstTouchPrevPos - secondTouchPrevPos).magnitude;


                    float trenutna_distanca = (firstTouch.position - secondTouch.position).magnitude;

                    // Positive when the fingers move closer, so the photo shrinks; negative when
                    // they spread, so it grows.
                    float razlika = prevTouchDeltaMag - trenutna_distanca;

                    float k = 0.005f * SlikaPrava.transform.localScale.x;

                    float p = 0.005f * SlikaPrava.transform.localScale.y;

                    // Each axis changes by 0.005 * razlika of its own scale, which keeps the
                    // aspect ratio: at x scale 10 and fingers 20 px further apart, x becomes 10 +
                    // 20 * 0.05 = 11.
                    SlikaPrava.transform.localScale = new Vector3(SlikaPrava.transform.localScale.x - razlika * k, SlikaPrava.transform.localScale.y - razlika * p, SlikaPrava.transform.localScale.z);






                }

            }

        }

    }

    /// <summary>
    /// Keeps the photo at or above minimalna_skala and moves it so it covers the view; at minimum
    /// scale it may only slide along its longer side by _za_krajnju_poz_po_x or
    /// _za_krajnju_poz_po_y.
    /// </summary>
    public void Proveri_Polozaj_i_Skalu() {

        // If either axis reaches the minimum, both axes are reset to it, so the aspect ratio is
        // restored along with the size.
        if (SlikaPrava.transform.localScale.x <= minimalna_skala.x || SlikaPrava.transform.localScale.y <= minimalna_skala.y) {

            SlikaPrava.transform.localScale = minimalna_skala;


            float trenutna_pozicija_x = SlikaPrava.transform.localPosition.x;
            float trenutna_pozicija_y = SlikaPrava.transform.localPosition.y;


            if (trenutna_pozicija_x < -_za_krajnju_poz_po_x) {

                trenutna_pozicija_x = -_za_krajnju_poz_po_x;

            }

            if (trenutna_pozicija_x > _za_krajnju_poz_po_x) {

                trenutna_pozicija_x = _za_krajnju_poz_po_x;

            }

            if (trenutna_pozicija_y < -_za_krajnju_poz_po_y) {

                trenutna_pozicija_y = -_za_krajnju_poz_po_y;

            }

            if (trenutna_pozicija_y > _za_krajnju_poz_po_y) {

                trenutna_pozicija_y = _za_krajnju_poz_po_y;

            }

            SlikaPrava.transform.localPosition = new Vector3(trenutna_pozicija_x, trenutna_pozicija_y, SlikaPrava.transform.localPosition.z);


        }
        else {


            // Zooming widens the pan range by half the extra scale: with minimum (16, 10),
            // _za_krajnju_poz_po_x 3 and scale (20, 12.5), x may range over ±5 and y over ±1.25.
            float poz_po_x = 0.5f * (SlikaPrava.transform.localScale.x - minimalna_skala.x);


            float poz_po_y = 0.5f * (SlikaPrava.transform.localScale.y - minimalna_skala.y);


            float trenutna_pozicija_x = SlikaPrava.transform.localPosition.x;
            float trenutna_pozicija_y = SlikaPrava.transform.localPosition.y;


            if (trenutna_pozicija_x < -(_za_krajnju_poz_po_x + poz_po_x)) {

                trenutna_pozicija_x = -(_za_krajnju_poz_po_x + poz_po_x);

            }

            if (trenutna_pozicija_x > _za_krajnju_poz_po_x + poz_po_x) {

                trenutna_pozicija_x = _za_krajnju_poz_po_x + poz_po_x;

            }

            if (trenutna_pozicija_y < -(_za_krajnju_poz_po_y + poz_po_y)) {

                trenutna_pozicija_y = -(_za_krajnju_poz_po_y + poz_po_y);

            }

            if (trenutna_pozicija_y > _za_krajnju_poz_po_y + poz_po_y) {

                trenutna_pozicija_y = _za_krajnju_poz_po_y + poz_po_y;

            }

            SlikaPrava.transform.localPosition = new Vector3(trenutna_pozicija_x, trenutna_pozicija_y, SlikaPrava.transform.localPosition.z);

        }

    }


    /// <summary>
    /// Tells the start screen component to take the cropped picture, then hides the grid and
    /// disables this object, so the next OnEnable loads the photo again.
    /// </summary>
    private void Crop() {

        skripta_pocetni_ekran.GetComponent<kontrolaPocetniEkran>().CropovanaSlika();

        grid.SetActive(false);

        gameObject.SetActive(false);

    }


    /// <summary>
    /// Returns through the start screen component's IzKamereUGaleriju and closes this screen the
    /// same way Crop does.
    /// </summary>
    private void Back() {

        skripta_pocetni_ekran.GetComponent<kontrolaPocetniEkran>().IzKamereUGaleriju();

        grid.SetActive(false);

        gameObject.SetActive(false);

    }


    private void UcitajSliku() {

        // Resets position and rotation before loading; if the file is missing, the scale, limits
        // and material texture from the previous load stay as they were.
        SlikaPrava.transform.localPosition = new Vector3(0, 0, 1);

        SlikaPrava.transform.localRotation = Quaternion.Euler(0, 0, 0);

        Texture2D slika = null;
        byte[] fileData;

        string pathZaSliku = PlayerPrefs.GetString("putanja_do_slike_iz_galerije_uredjaja");


        if (File.Exists(pathZaSliku)) {

            // The material's previous texture is destroyed before it is replaced, so repeated
            // loads do not keep old textures in memory.
            Destroy(finalalnaSlikaMat.mainTexture as Texture2D);
            finalalnaSlikaMat.mainTexture = null;

            fileData = File.ReadAllBytes(pathZaSliku);

            // The 2x2 size is only a start; LoadImage resizes the texture to the image's own
            // dimensions.
            slika = new Texture2D(2, 2, TextureFormat.ARGB32, false);

            slika.LoadImage(fileData);

            float px_per_unit = 0;

            if (slika.width >= slika.height) {

                // The shorter side is set to 2 * orthographicSize, the camera's full view height;
                // for 4000x3000 with size 5 that gives 300 px per unit and a scale of (13.33, 10).
                px_per_unit = slika.height / (2 * KameraSaEfektima.orthographicSize);

                float nova_x_skala = slika.width / px_per_unit;

                SlikaPrava.transform.localScale = new Vector3(nova_x_skala, 2 * KameraSaEfektima.orthographicSize, 1);

            }
            else {

                px_per_unit = slika.width / (2 * KameraSaEfektima.orthographicSize);

                float nova_y_skala = slika.height / px_per_unit;

                SlikaPrava.transform.localScale = new Vector3(2 * KameraSaEfektima.orthographicSize, nova_y_skala, 1);

            }


            minimalna_skala = SlikaPrava.transform.localScale;


            if (slika.width >= slika.height) {

                // For that 4000x3000 example the limit is (13.33 - 10) / 2 = 1.67 units each way
                // along x.
                _za_krajnju_poz_po_x = (SlikaPrava.transform.localScale.x - SlikaPrava.transform.localScale.y) / 2;

                _za_krajnju_poz_po_y = 0;

            }
            else {

                _za_krajnju_poz_po_y = (SlikaPrava.transform.localScale.y - SlikaPrava.transform.localScale.x) / 2;

                _za_krajnju_poz_po_x = 0;
            }

            finalalnaSlikaMat.mainTexture = slika;

        }
        else {

        }
    }

}
