/*
 * Sets the LookX/LookY animator values that choose this character's facing, from StartX/StartY at
 * start and later from LookAtSide.
 */
using UnityEngine;

public class LookAtPlayer : MonoBehaviour
{
    public int StartX;
    public int StartY;
    void Start()
    {
        gameObject.GetComponent<Animator>().SetFloat("LookX", StartX);
        gameObject.GetComponent<Animator>().SetFloat("LookY", StartY);
    }
    /// <summary>
    /// Side 0 faces right, 1 up, 2 left and 3 down; any other value leaves the current facing
    /// unchanged. Each case zeroes the other axis so that only one direction is set.
    /// </summary>
    public void LookAtSide(int Side)
    {
        switch (Side)
        {
            case 0:
                gameObject.GetComponent<Animator>().SetFloat("LookX", 1);
                gameObject.GetComponent<Animator>().SetFloat("LookY", 0);
                break;
            case 1:
                gameObject.GetComponent<Animator>().SetFloat("LookY", 1);
                gameObject.GetComponent<Animator>().SetFloat("LookX", 0);
                break;
            case 2:
                gameObject.GetComponent<Animator>().SetFloat("LookX", -1);
                gameObject.GetComponent<Animator>().SetFloat("LookY", 0);
                break;
            case 3:
                gameObject.GetComponent<Animator>().SetFloat("LookY", -1);
                gameObject.GetComponent<Animator>().SetFloat("LookX", 0);
                break;
        }
    }
}
