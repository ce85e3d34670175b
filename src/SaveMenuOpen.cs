/*
 * OpenMenu hides the joystick and stores PoinName as the "Location" that SaveLoadManager uses in
 * slot labels. Only when SavePointFixObject's SavePointCloseMenu reports CanUse does it call
 * ValueControll(false), show SaveMenu, play the open sound and set timeScale to 0. Otherwise the
 * joystick stays hidden. CloseMenu only plays the close sound and shows the joystick again.
 */
using UnityEngine;

public class SaveMenuOpen : MonoBehaviour
{
    public AudioSource Source;
    public AudioClip OpenSound;
    public AudioClip CloseSound;
    public GameObject SaveMenu;
    public GameObject SavePointFixObject;
    public string PoinName;
    public GameObject Joystick;
    public void OpenMenu()
    {
        Joystick.SetActive(false);

        if (!PlayerPrefs.HasKey("Location"))
        {
            PlayerPrefs.SetString("Location", PoinName);
        }
        PlayerPrefs.SetString("Location", PoinName);

        if (SavePointFixObject.GetComponent<SavePointCloseMenu>().CanUse)
        {
            EventsController.current.ValueControll(false);
            SaveMenu.SetActive(true);
            Source.PlayOneShot(OpenSound);
            Time.timeScale = 0f;
        }
       
    }
    public void CloseMenu()
    {
        Source.PlayOneShot(CloseSound);
        Joystick.SetActive(true);
       
    }
}
