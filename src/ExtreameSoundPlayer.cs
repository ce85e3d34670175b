using UnityEngine;

/// <summary>
/// Plays the clip on Start and on every later enable; the first activation plays it once.
/// </summary>
public class ExtreameSoundPlayer : MonoBehaviour
{
    public AudioSource Source;
    public AudioClip Clip;
    bool Started;
    void Start()
    {
        Started = true;
        Source.PlayOneShot(Clip);
    }
    private void OnEnable()
    {
        if (Started)
            Source.PlayOneShot(Clip);
    }
}
