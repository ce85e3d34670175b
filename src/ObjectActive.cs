/*
 * UpdateData sets this GameObject active or inactive from a saved flag.
 */
using UnityEngine;

public class ObjectActive : MonoBehaviour
{
    public void UpdateData(Save.ActivityState s_)
    {
        this.gameObject.SetActive(s_.State);
    }
}
