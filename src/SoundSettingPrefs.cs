/*
 * Applies saved volumes. Start seeds "bgm" and "snd" to 1.0 when they are absent, then sets
 * Background from bgm and both Sounds and HUDSounds from snd. UpdateVolume re-reads the same keys
 * without seeding them, so a missing key gives 0.
 */
using UnityEngine;

public class SoundSettingPrefs : MonoBehaviour
{
	public AudioSource Background;
	public AudioSource Sounds;
	public AudioSource HUDSounds;
	void Start()
	{
		if (!PlayerPrefs.HasKey("bgm"))
		{
			PlayerPrefs.SetFloat("bgm", 1.0f);
		}
        Background.volume = PlayerPrefs.GetFloat("bgm");

		if (!PlayerPrefs.HasKey("snd"))
		{
			PlayerPrefs.SetFloat("snd", 1.0f);
		}
        Sounds.volume = PlayerPrefs.GetFloat("snd");
        HUDSounds.volume = PlayerPrefs.GetFloat("snd");
    }
	public void UpdateVolume()
	{
        Background.volume = PlayerPrefs.GetFloat("bgm");
        Sounds.volume = PlayerPrefs.GetFloat("snd");
        HUDSounds.volume = PlayerPrefs.GetFloat("snd");
    }
}
