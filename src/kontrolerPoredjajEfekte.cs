/*
 * Lays the effect children out in a row and maps between row order and child index. maper_mesta[i]
 * names the child shown in slot i, and Awake moves that child to niz_pozicija_efekata[i]. The
 * lookup methods take a zero-based child index and return a one-based one.
 */
using UnityEngine;

public class kontrolerPoredjajEfekte : MonoBehaviour {

	Vector3[] niz_pozicija_efekata = {

		new Vector3(0f	, 0f, -0.2f),
		new Vector3(1.2f	, 0f, -0.2f),
		new Vector3(2.4f	, 0f, -0.2f),
		new Vector3(3.6f	, 0f, -0.2f),
		new Vector3(4.8f	, 0f, -0.2f),
		new Vector3(6f	, 0f, -0.2f),
		new Vector3(7.2f	, 0f, -0.2f),
		new Vector3(8.4f	, 0f, -0.2f),
		new Vector3(9.6f	, 0f, -0.2f),
		new Vector3(10.8f	, 0f, -0.2f),
		new Vector3(12f	, 0f, -0.2f),
		new Vector3(13.2f	, 0f, -0.2f),
		new Vector3(14.4f	, 0f, -0.2f),
		new Vector3(15.6f	, 0f, -0.2f),
		new Vector3(16.8f	, 0f, -0.2f),
		new Vector3(18f	, 0f, -0.2f),
		new Vector3(19.2f	, 0f, -0.2f),
		new Vector3(20.4f	, 0f, -0.2f),
		new Vector3(21.6f	, 0f, -0.2f),
		new Vector3(22.8f	, 0f, -0.2f),
		new Vector3(24f	, 0f, -0.2f),
		new Vector3(25.2f	, 0f, -0.2f),
		new Vector3(26.4f	, 0f, -0.2f),
		new Vector3(27.6f	, 0f, -0.2f),
		new Vector3(28.8f	, 0f, -0.2f),
		new Vector3(30f	, 0f, -0.2f),
		new Vector3(31.2f	, 0f, -0.2f),
		new Vector3(32.4f	, 0f, -0.2f),
		new Vector3(33.6f	, 0f, -0.2f),
		new Vector3(34.8f	, 0f, -0.2f),
		new Vector3(36f	, 0f, -0.2f),
		new Vector3(37.2f	, 0f, -0.2f),
		new Vector3(38.4f	, 0f, -0.2f),
		new Vector3(39.6f	, 0f, -0.2f),
		new Vector3(40.8f	, 0f, -0.2f),
		new Vector3(42f	, 0f, -0.2f),
		new Vector3(43.2f	, 0f, -0.2f),
		new Vector3(44.4f	, 0f, -0.2f),
		new Vector3(45.6f	, 0f, -0.2f),
		new Vector3(46.8f	, 0f, -0.2f)

	};

	/// <summary>
	/// Slot-to-child table in which each child from 0 to 13 appears once, so the transform needs at
	/// least 14 children.
	/// </summary>
	int[] maper_mesta = {
	4, //0
	1, //1
	6, //2
	5, //3
	0, //4
	2, //5
	3, //6
	7, //7
	11, //8
	12, //9
	8, //10
	9, //11
	10, //12
	13  //13
	};

	/// <summary>
	/// Returns the slot holding the child, plus 1: child 4 sits in slot 0 and gives 1. An unknown
	/// index also gives 1.
	/// </summary>
	public int VratiIndeksEfekta(int indeks)
	{
		int indeks_efekta = 0;

		for (int i = 0; i < maper_mesta.Length; i++)
		{
			if (indeks == maper_mesta[i])
			{
				indeks_efekta = i;
				break;
			}
		}

		indeks_efekta++;
		return indeks_efekta;
	}

	/// <summary>
	/// Returns the child in the next slot plus 1, wrapping after the last slot. Child 4 gives 1 + 1
	/// = 2; child 13 in the last slot wraps to child 4 and gives 5. Unknown input gives 1.
	/// </summary>
	public int VratiSledeciIndeks(int indeks)
	{
		int novi_indeks = 0;

		Debug.Log ("Vrati sledeci indeks efekta : " + indeks);

		for (int i = 0; i < maper_mesta.Length; i++)
		{
			if (indeks == maper_mesta[i])
			{
				if (i < maper_mesta.Length-1)
				{
					novi_indeks = maper_mesta[i+1];
				}
				else
				{
					novi_indeks = maper_mesta[0];
				}
				break;
			}
		}

		novi_indeks++;
		return novi_indeks;
	}

	/// <summary>
	/// Mirrors the method above but wraps before slot 0: child 4 gives 13 + 1 = 14.
	/// </summary>
	public int VratiPrethodniIndeks(int indeks)
	{
		int novi_indeks = 0;
		
		for (int i = 0; i < maper_mesta.Length; i++)
		{
			if (indeks == maper_mesta[i])
			{
				if (i > 0)
				{
					novi_indeks = maper_mesta[i-1];
				}
				else
				{
					novi_indeks = maper_mesta[maper_mesta.Length - 1];
				}
				break;
			}
		}
		
		novi_indeks++;
		return novi_indeks;
	}

	public int VratiPrviIndeks()
	{

		int novi_indeks = 0;
		

		// The child in slot 0, here 4, returned as 5.
		novi_indeks = maper_mesta [0];


		novi_indeks++;


		Debug.Log ("Vraca prvi : " + novi_indeks);
				return novi_indeks;
	}

	void Awake()
	{
		for (int i=0;i< maper_mesta.Length;i++)
		{
			// Slot i sits at x = 1.2 * i and z -0.2, so child 1 in slot 1 goes to x 1.2; only the
			// first 14 positions are used.
			transform.GetChild(maper_mesta[i]).localPosition = niz_pozicija_efekata[i];
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
