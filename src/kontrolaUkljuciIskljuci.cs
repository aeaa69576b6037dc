using UnityEngine;

public class kontrolaUkljuciIskljuci : MonoBehaviour {

	/// <summary>
	/// Holds only an inspector list; Start and Update do nothing.
	/// </summary>
	public GameObject[] ukljuceno_za_pocetni_ekran;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
