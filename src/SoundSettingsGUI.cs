/*
 * Mirrors the "bgm" and "snd" preferences in two sliders at Start and on each enable. The change
 * handlers only store values, which take effect when SoundSettingPrefs.UpdateVolume reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundSettingsGUI : MonoBehaviour
{
	public Slider Bgm;
	public Slider Snd;
	void Start()
	{
			Bgm.value = PlayerPrefs.GetFloat("bgm");
			Snd.value = PlayerPrefs.GetFloat("snd");
	}
	private void OnEnable()
	{
        
            Bgm.value = PlayerPrefs.GetFloat("bgm");
            Snd.value = PlayerPrefs.GetFloat("snd");

    }
	public void ChangeBgmValue(float bgm_)
	{
		PlayerPrefs.SetFloat("bgm", bgm_);
	}
	public void ChangeSndValue(float snd_)
	{
		PlayerPrefs.SetFloat("snd", snd_);
	}
}
