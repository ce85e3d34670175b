/*
 * Every SleepTime seconds, moves this object to a random z between Min and Max while keeping x and
 * y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LightRandomPosition : MonoBehaviour
{
    public float Max;
    public float Min;
    public float SleepTime;
    IEnumerator FlameSleepTime()
    {
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, Random.Range(Min, Max));
        yield return new WaitForSeconds(SleepTime);
        // Each pass starts the next one before ending, so the loop never stops on its own.
        StartCoroutine(FlameSleepTime());
    }
    void Start()
    {
        StartCoroutine(FlameSleepTime());
    }
}
