/*
 * Fades white TextMesh text: Pocni sets alpha to 1, Update then lowers it by deltaTime times
 * brzina_fejda, so the text fades out over one second, and Prekidaj hides it at once.
 */
using UnityEngine;

public class FadeImeEfekta : MonoBehaviour
{
	private float alpha = 0;
	private float brzina_fejda = 1f;

	public void Pocni_Prikaz_Imena_Efekta()
	{
		alpha = 1;
		Postavi_Boju();
	}

	public void Prekidaj_Prikaz_Imena_Efekta()
	{
		alpha = 0;
		Postavi_Boju();
	}

	void Update()
	{
		if(alpha > 0)
		{
			alpha -= Time.deltaTime * brzina_fejda;
			Postavi_Boju();
		}
	}

	void Postavi_Boju()
	{
		GetComponent<TextMesh>().color = new Color(1, 1, 1, Mathf.Clamp01(alpha));
	}
}
