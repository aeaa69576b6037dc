/*
 * Keeps one shared sound player in mZvuci: the first instance to wake registers itself, and any
 * later instance destroys its GameObject. Each Pusti_Zvuk_n plays zvuci_sve[n] only while
 * Podesavanja.sound_on is true, and Pusti_Zvuk_Po_Indeksu ignores indices outside 0 to 3.
 */
using UnityEngine;

public class Zvuci : MonoBehaviour 
{
	public static Zvuci mZvuci;
	
	public AudioSource[] zvuci_sve;
	
	void Awake()
	{
		if(mZvuci == null)
		{
			mZvuci = this;
		}
		else if(mZvuci != this)
		{
			Destroy(gameObject);
		}
	}
	
	public void Pusti_Zvuk_0()
	{
		if(Podesavanja.sound_on)
		{
			zvuci_sve[0].Play();
		}
	}
	
	public void Pusti_Zvuk_1()
	{
		if(Podesavanja.sound_on)
		{
			zvuci_sve[1].Play();
		}
	}
	
	public void Pusti_Zvuk_2()
	{
		if(Podesavanja.sound_on)
		{
			zvuci_sve[2].Play();
		}
	}
	
	public void Pusti_Zvuk_3()
	{
		if(Podesavanja.sound_on)
		{
			zvuci_sve[3].Play();
		}
	}
	
	public void Pusti_Zvuk_Po_Indeksu(int indeks)
	{
		switch(indeks)
		{
			case 0:
				Pusti_Zvuk_0();
				break;
			case 1:
				Pusti_Zvuk_1();
				break;
			case 2:
				Pusti_Zvuk_2();
				break;
			case 3:
				Pusti_Zvuk_3();
				break;
		}
	}
}
