/*
 * Runs the second rating prompt, using the same press-and-release matching as the first. OK calls
 * Komunikacija.Sistem.Rate before closing, while back and no simply close the dialog.
 */
using UnityEngine;

public class kontrolaRateDijalog2 : MonoBehaviour {

	public Transform dugme_back;
	public Transform dugme_ok;
	public Transform dugme_no;
	private Transform temp_transform;
	private bool pustena_animacija_dugmeta;
	private Transform transform_koji_se_animira;

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			temp_transform = null;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// CAST UP
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.transform == dugme_back) {
					temp_transform = dugme_back;

				}

				if (hit.transform == dugme_ok) {
					temp_transform = dugme_ok;

				}

				if (hit.transform == dugme_no) {
					temp_transform = dugme_no;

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
				// Dragging off a button before release cancels the tap, because the released
				// transform must match the one armed on press.
				if (hit.transform == temp_transform) {

					if (hit.transform == dugme_back) {

						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						this.gameObject.SetActive (false);
					}

					if (hit.transform == dugme_ok) {

						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						Komunikacija.Sistem.Rate ();
						this.gameObject.SetActive (false);

					}

					if (hit.transform == dugme_no) {
						
						Zvuci.mZvuci.Pusti_Zvuk_0 ();

						this.gameObject.SetActive (false);

					}
				}
			}
		}
	}
}
