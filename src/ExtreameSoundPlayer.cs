using UnityEngine;

/// <summary>
/// Plays the clip on Start and on every enable; the first activation raises both calls.
/// </summary>
public class ExtreameSoundPlayer : MonoBehaviour
{
    public AudioSource Source;
    public AudioClip Clip;
    void Start()
    {
        Source.PlayOneShot(Clip);
    }
    private void OnEnable()
    {
        Source.PlayOneShot(Clip);
    }
}
