/*
 * Fades every child's sprite each time the object is enabled or Prikazi_Efekat is called. Alpha
 * starts at 7 and falls by 10 per second, and the children are held at 0.6 until alpha drops below
 * that. After 0.9 s Prekidaj_Efekat makes them fully transparent and stops the fade.
 */
using UnityEngine;
using System.Collections;

public class kontrolaGrida : MonoBehaviour
{
    bool animacija;
    float koef = 10;
    float alpha = 7;

    // Use this for initialization
    void Start()
    {
    }

	// Update is called once per frame
	void Update()
	{
        if (animacija)
        {
            alpha -= Time.deltaTime * koef;
            for (int i = 0; i < transform.childCount; i++)
            {
                // The 0.6 cap delays the visible fade: alpha reaches 0.6 after 0.64 s (6.4 at 10
                // per second) and 0 at 0.7 s.
                if (alpha < 0.6f)
                    transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
                else
                    transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.6f);
            }
        }

	}

    void OnEnable()
    {
        Prikazi_Efekat();
    }

    public void Prekidaj_Efekat()
    {
        animacija = false;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
    }

    public void Prikazi_Efekat()
    {
        alpha = 7;
        animacija = true;

        StopCoroutine("Cekaj_Pa_Iskljuci");
        StartCoroutine("Cekaj_Pa_Iskljuci");

    }

    IEnumerator Cekaj_Pa_Iskljuci()
    {
        yield return new WaitForSeconds(0.9f);
        Prekidaj_Efekat();
    }
}
