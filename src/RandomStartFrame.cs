/*
 * At Start, sets the Animator float StartFrame to a random value from 0 to 1 inclusive.
 */
using UnityEngine;

public class RandomStartFrame : MonoBehaviour
{
	void Start()
	{
		GetComponent<Animator>().SetFloat("StartFrame", Random.Range(0f, 1f));
	}
}
