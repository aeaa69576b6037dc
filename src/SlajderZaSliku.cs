/*
 * Turns a horizontal swipe that starts on this object into a step through the effects. A press
 * counts only if the ray from KameraZaRayCast hits this object's own transform. Movement is
 * tracked while the finger is held, and on release a drag of more than one world unit in x sends
 * OdaberiEfekat to ObjSaSkriptom. A press that stays within granica_za_klik counts as a tap and
 * sends nothing.
 */
using UnityEngine;

public class SlajderZaSliku : MonoBehaviour {
	public Transform ObjSaSkriptom;
	public Camera KameraZaRayCast;


	private bool bool_prst_dole, bool_prst_gore;
	private bool potencijalni_klik;
	private Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;
	private float razlika_po_x, razlika_po_y;
	private float granica_za_klik = 0.3f;

	void Start () {
		
	}

	void Update () {
		
		if (Input.GetMouseButtonDown(0)) //prst na ekran
        {
            Ray ray = KameraZaRayCast.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				//ako je dugme a ostavljen prst je potencijalni klik
				if(hit.transform==transform)
				{
					// potencijalni_klik is armed only while bool_prst_gore is false, which holds
					// until the first release; later presses keep its previous value.
					if(bool_prst_gore==false)
					{
						potencijalni_klik=true;
					}

					bool_prst_dole=true;
					bool_prst_gore=false;
					pocetna_pozicija_misa = KameraZaRayCast.ScreenToWorldPoint(Input.mousePosition);
					trenutna_pozicija_misa = pocetna_pozicija_misa;
					razlika_po_x=0;
					razlika_po_y=0;
				}
				

			}
			}
        else if(Input.GetMouseButtonUp(0))
        {
            //ako prst je bio dole i doticao je dugme
            if(bool_prst_dole==true && potencijalni_klik==true)
            {
                bool_prst_dole=false;
                bool_prst_gore=true;
            }
            //ako prst je bio dole a nije dotaknut dugme 
            else if(bool_prst_dole==true)
            {
                bool_prst_dole=false;
                bool_prst_gore=true;
                trenutna_pozicija_misa = KameraZaRayCast.ScreenToWorldPoint(Input.mousePosition);

                
				// Dragging right sends -1 and dragging left sends +1; a drag of 1 unit or less in
				// x sends nothing.
				if(trenutna_pozicija_misa.x - pocetna_pozicija_misa.x > 1f)
				{
					ObjSaSkriptom.SendMessage("OdaberiEfekat",-1);
				}
				else if(trenutna_pozicija_misa.x - pocetna_pozicija_misa.x < -1f)
				{
					ObjSaSkriptom.SendMessage("OdaberiEfekat",+1);
				}
            } 
        }
        else if(bool_prst_dole==true)
        {
            trenutna_pozicija_misa = KameraZaRayCast.ScreenToWorldPoint(Input.mousePosition);
            razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
            razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

            //ako je potencijalni klik imajuci prst je veceg intenziteta pomeraanja nije klik
            if(potencijalni_klik==true)
            {
                // Only x movement beyond 0.3 cancels the tap; y is measured but not tested.
                if(razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik)
                {
                    potencijalni_klik=false;
                }

            }
        }
	}

}
