/*
 * Plays title animations. The first instance becomes the shared Anim, and any later copy destroys
 * its own GameObject. Animiraj_Naslov shows the title at the Naslov value's index and plays the
 * clip named after the Animacija value, so naslovi must follow the enum's order.
 * Zavrsavaj_Animacije stops and hides every title.
 */
using UnityEngine;

public class AnimacijeNaslova : MonoBehaviour
{
	public static AnimacijeNaslova Anim;

	public enum Naslov
	{
		NaslovPhoto,
		NaslovCamera,
		NaslovGallery,
		NaslovCrop
	}

	public enum Animacija
	{
		Na_Levo,
		Na_Desno,
		S_Leva,
		S_Desna
	}

	public GameObject[] naslovi;

	void Awake()
	{
		if(Anim == null)
		{
			Anim = this;
		}
		else if(Anim != this)
		{
			Destroy(gameObject);
		}
	}

	public void Animiraj_Naslov(Naslov naslov, Animacija animacija)
	{
		naslovi[(int)naslov].SetActive(true);
		naslovi[(int)naslov].GetComponent<Animation>().Play(animacija.ToString());
	}

	public void Zavrsavaj_Animacije()
	{
		for(int i = 0; i < naslovi.Length; i++)
		{
			naslovi[i].GetComponent<Animation>().Stop();
			naslovi[i].SetActive(false);
		}
	}
}
