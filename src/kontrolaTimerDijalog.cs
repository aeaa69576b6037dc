/*
 * Handles taps on a dialog's buttons by raycasting from the main camera. A press records which
 * button was hit, and the action runs only if the release lands on that same button. Back and OK
 * both play a sound and hide the dialog; the other three play a sound and open a fixed external
 * link.
 */
using UnityEngine;

public class kontrolaTimerDijalog : MonoBehaviour {

	public Transform dugme_back;
	public Transform dugme_ok;
	public Transform dugme_za_licencu;
	public Transform dugme_za_autora;
	public Transform dugme_za_slicicu;
	
	private Transform temp_transform;
	private bool pustena_animacija_dugmeta;
	private Transform transform_koji_se_animira;

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			
			// Cleared on every press, so a press that misses all buttons cannot let a later
			// release fire an action.
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.transform == dugme_back) {
					temp_transform = dugme_back;
				}
				
				if (hit.transform == dugme_ok) {
					temp_transform = dugme_ok;
				}


				if (hit.transform == dugme_za_licencu) {
					temp_transform = dugme_za_licencu;
				}
				
				if (hit.transform == dugme_za_autora) {
					temp_transform = dugme_za_autora;
				}

				if (hit.transform == dugme_za_slicicu) {
					temp_transform = dugme_za_slicicu;
				}
				
			}
		}
		
		if (Input.GetMouseButtonUp(0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast (ray, out hit)) {
				// Dragging from one button to another fails this check; buttons need colliders for
				// Physics.Raycast to hit them.
				if(hit.transform == temp_transform)
				{
					
					if (hit.transform == dugme_back) {
						Zvuci.mZvuci.Pusti_Zvuk_0();
						gameObject.SetActive(false);
					}
					
					if (hit.transform == dugme_ok) {
						Zvuci.mZvuci.Pusti_Zvuk_0();
						gameObject.SetActive(false);
					}

					if (hit.transform == dugme_za_licencu) {
						Zvuci.mZvuci.Pusti_Zvuk_0();
						Application.OpenURL("https://creativecommons.org/licenses/by/2.0/");
					}
					
					if (hit.transform == dugme_za_autora) {
						Zvuci.mZvuci.Pusti_Zvuk_0();
						Application.OpenURL("https://www.flickr.com/photos/sample_photographer/");
					}

					if (hit.transform == dugme_za_slicicu) {
						Zvuci.mZvuci.Pusti_Zvuk_0();
						Application.OpenURL("https://www.flickr.com/photos/sample_photographer/1000000001");
					}
				}
			}
		}
	}
}
