/*
 * Shows a label for each of five save slots and refreshes the labels at Start and on every enable.
 * A slot whose file is absent shows "Empty". A slot whose file exists shows its PlayerPrefs label,
 * and that label is first seeded with "Empty" when the key is missing. The file paths and keys
 * match the ones SaveLoadManager writes: file save1 pairs with key E1S1, save2 with E1S2, and so
 * on up to slot 5.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class SavingName : MonoBehaviour
{
	public Text Slot1;
	public Text Slot2;
	public Text Slot3;
	public Text Slot4;
	public Text Slot5;
	private string FilePath;
	private string FilePath2;
	private string FilePath3;
	private string FilePath4;
	private string FilePath5;
    void Start()
	{
		FilePath = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/save1.satoko";
		FilePath2 = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/save2.satoko";
		FilePath3 = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/save3.satoko";
		FilePath4 = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/save4.satoko";
		FilePath5 = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/save5.satoko";

		// This is the check for slot 1; the same three steps repeat for slots 2 to 5.
		if (!File.Exists(FilePath))
		{
            Slot1.text = "Empty";
        }
		else
		{
			// A slot file can exist without a label key, for example after PlayerPrefs are
			// cleared; that slot then reads as "Empty".
			if(!PlayerPrefs.HasKey("E1S1"))
			{
				PlayerPrefs.SetString("E1S1", "Empty");
            }
			
			Slot1.text = PlayerPrefs.GetString("E1S1");
        }

		if (!File.Exists(FilePath2))
		{
			Slot2.text = "Empty";
		}
		else
		{
			if (!PlayerPrefs.HasKey("E1S2"))
			{
				PlayerPrefs.SetString("E1S2", "Empty");
			}

			Slot2.text = PlayerPrefs.GetString("E1S2");
		}
		
		if (!File.Exists(FilePath3))
		{
			Slot3.text = "Empty";
		}
		else
		{
			if (!PlayerPrefs.HasKey("E1S3"))
			{
				PlayerPrefs.SetString("E1S3", "Empty");
			}

			Slot3.text = PlayerPrefs.GetString("E1S3");
		}
		
		if (!File.Exists(FilePath4))
		{
			Slot4.text = "Empty";
		}
		else
		{
			if (!PlayerPrefs.HasKey("E1S4"))
			{
				PlayerPrefs.SetString("E1S4", "Empty");
			}

			Slot4.text = PlayerPrefs.GetString("E1S4");
		}
		
		if (!File.Exists(FilePath5))
		{
			Slot5.text = "Empty";
		}
		else
		{
			if (!PlayerPrefs.HasKey("E1S5"))
			{
				PlayerPrefs.SetString("E1S5", "Empty");
			}

			Slot5.text = PlayerPrefs.GetString("E1S5");
		}
    }
	/// <summary>
	/// On first activation Unity calls OnEnable before Start, while the paths are still null.
	/// File.Exists(null) returns false, so every slot shows "Empty" until Start sets the real
	/// labels. Later enables reuse the stored paths and pick up labels from any saves made since.
	/// </summary>
	private void OnEnable()
	{
        
			if (!File.Exists(FilePath))
			{
				Slot1.text = "Empty";
			}
			else
			{
				if (!PlayerPrefs.HasKey("E1S1"))
				{
					PlayerPrefs.SetString("E1S1", "Empty");
				}

				Slot1.text = PlayerPrefs.GetString("E1S1");
			}
			if (!File.Exists(FilePath2))
			{
				Slot2.text = "Empty";
			}
			else
			{
				if (!PlayerPrefs.HasKey("E1S2"))
				{
					PlayerPrefs.SetString("E1S2", "Empty");
				}

				Slot2.text = PlayerPrefs.GetString("E1S2");
			}

			if (!File.Exists(FilePath3))
			{
				Slot3.text = "Empty";
			}
			else
			{
				if (!PlayerPrefs.HasKey("E1S3"))
				{
					PlayerPrefs.SetString("E1S3", "Empty");
				}

				Slot3.text = PlayerPrefs.GetString("E1S3");
			}

			if (!File.Exists(FilePath4))
			{
				Slot4.text = "Empty";
			}
			else
			{
				if (!PlayerPrefs.HasKey("E1S4"))
				{
					PlayerPrefs.SetString("E1S4", "Empty");
				}

				Slot4.text = PlayerPrefs.GetString("E1S4");
			}

			if (!File.Exists(FilePath5))
			{
				Slot5.text = "Empty";
			}
			else
			{
				if (!PlayerPrefs.HasKey("E1S5"))
				{
					PlayerPrefs.SetString("E1S5", "Empty");
				}

				Slot5.text = PlayerPrefs.GetString("E1S5");
			}

   
    }




}
