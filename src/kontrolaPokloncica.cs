/*
 * Keeps one instance in the static KP field, destroying duplicate objects, and hides every gift
 * object at start-up and on request.
 */
using UnityEngine;

public class kontrolaPokloncica : MonoBehaviour {

	public static kontrolaPokloncica KP;

	public GameObject[] pokloni;

	void Awake()
	{
		if (KP == null)
			KP = this;
		else if (KP != this)
			Destroy (gameObject);
		IskljuciPoklone ();
	}


	public void IskljuciPoklone()
	{
		for (int i = 0; i < pokloni.Length; i++)
			pokloni [i].SetActive (false);
	}

	public void IskljuciPokloneString(string s)
	{
		IskljuciPoklone ();
	}






}
