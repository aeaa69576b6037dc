/*
 * Holds two inspector-filled arrays of sprite objects, one per row.
 */
using UnityEngine;

public class kontrolaShareMenija : MonoBehaviour
{
	public GameObject[] sprajtovi_prvi_red;
	public GameObject[] sprajtovi_drugi_red;
}
