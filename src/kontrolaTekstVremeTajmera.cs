/*
 * Writes Podesavanja.timer plus "s" into the first child's TextMesh each time the object is
 * enabled, so 3 shows as "3s".
 */
using UnityEngine;

public class kontrolaTekstVremeTajmera : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
	PodesiTekstZaVremeTajmera ();
	}

	public void PodesiTekstZaVremeTajmera()
	{
		transform.GetChild (0).GetComponent<TextMesh> ().text = Podesavanja.timer.ToString() + "s";

	}
}
