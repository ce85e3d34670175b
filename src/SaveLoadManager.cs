/*
 * Writes and reads five save slots as UTF-8 JSON files under persistentDataPath, and keeps a text
 * label for each slot in the PlayerPrefs keys E1S1 to E1S5. SaveGame maps slot 0–4 to a key and a
 * file, fills a Save from the tracked objects, inventory, music, timer and pause group, then
 * writes it and stamps the label. LoadGame reads a slot back into the same components by list
 * index, sets timeScale to 1 and calls ValueControll(true). Start must run first, because it
 * builds the paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class SaveLoadManager : MonoBehaviour
{
    public List<GameObject> InGameObjects = new List<GameObject>();
	public List<GameObject> InStateObjects = new List<GameObject>();
	private string FilePath;
	private string Path1;
	private string Path2;
	private string Path3;
	private string Path4;
	private string Path5;
	private string DirectoryPath;
	private string Pointname;
	public AudioSource Source;
	public Inventory Inv_;
	public GameTimer Time_;
	public PauseMenu Pause_;
	public GameObject Joystick;
	public GameObject BasicMenu;
	void Start()
	{
		// The directory is created only while slot 1's file is missing; CreateDirectory does
		// nothing if the folder already exists.
		DirectoryPath =Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/";
		Path1 = DirectoryPath +"save1.satoko";
		Path2 = DirectoryPath + "save2.satoko";
		Path3 = DirectoryPath + "save3.satoko";
		Path4 = DirectoryPath + "save4.satoko";
		Path5 = DirectoryPath +"save5.satoko";

		if (!File.Exists(Path1))
		{
			Directory.CreateDirectory(DirectoryPath);
        }
		
	}
	public void SaveGame(int i)
	{
		switch (i)
		{
			case 0:
				Pointname = "E1S1";
				break;
			case 1:
                Pointname = "E1S2";
                break;
			case 2:
                Pointname = "E1S3";
                break;
			case 3:
                Pointname = "E1S4";
                break;
			case 4:
                Pointname = "E1S5";
                break;
		}
		if (!PlayerPrefs.HasKey(Pointname))
		{
			// Each label is the stored Location plus play time. For example, "Hall" at 1 h 5 min 9
			// s gives "Hall 01: 05: 09".
			string defolt = PlayerPrefs.GetString("Location") + " " + Time_.Hours.ToString("00") + ": " + Time_.Minutes.ToString("00") + ": " + Time_.Seconds.ToString("00");
			PlayerPrefs.SetString(Pointname, defolt);
        }
		
		switch (i)
		{
			case 0:
				FilePath = Path1;
				break;
			case 1:
				FilePath = Path2;
				break;
			case 2:
				FilePath = Path3;
				break;
			case 3:
				FilePath = Path4;
				break;
			case 4:
				FilePath = Path5;
				break;
		}
		Save dataClass = new Save();
		dataClass.SavePositions(InGameObjects);
		dataClass.SaveStates(InStateObjects);
		dataClass.ClipName = Source.clip.name;
		// Assigns the inventory's own list rather than a copy; the list is serialized right after.
		dataClass.SaveBag = Inv_.Bag;
		dataClass.sec = Time_.Seconds;
		dataClass.min = Time_.Minutes;
		dataClass.hou = Time_.Hours;
		dataClass.Number = Pause_.GroupNumber;
		byte[] bytes = Encoding.UTF8.GetBytes(JsonUtility.ToJson(dataClass));
		// File.Create truncates an existing slot file, so each save fully replaces it; it runs only once
		// the data is built, so a failure above keeps the previous save and its label.
		using FileStream file = File.Create(FilePath);
		file.Write(bytes, 0, bytes.Length);
		file.Close();
        string location = PlayerPrefs.GetString("Location") + " " + Time_.Hours.ToString("00") + ": " + Time_.Minutes.ToString("00") + ": " + Time_.Seconds.ToString("00");
        PlayerPrefs.SetString(Pointname, location);
	}
	public void LoadGame(int k)
	{
		switch (k)
		{
			case 0:
				FilePath = Path1;
                break;
			case 1:
				FilePath = Path2;
				break;
			case 2:
				FilePath = Path3;
				break;
			case 3:
				FilePath = Path4;
				break;
			case 4:
				FilePath = Path5;
				break;
		}
		// A missing slot file returns early, so the joystick, menu and game state stay as they
		// are.
		if (!File.Exists(FilePath)) { return; }
		else
		{
            Joystick.SetActive(true);
            BasicMenu.SetActive(true);

			string json = File.ReadAllText(FilePath, Encoding.UTF8);
			Save dataClass = JsonUtility.FromJson<Save>(json);

			// The clip is looked up by its saved name under a Resources folder; Resources.Load
			// returns null when nothing matches.
			Source.clip = Resources.Load<AudioClip>(dataClass.ClipName);
			Source.Play(); 

			Inv_.Bag = dataClass.SaveBag;
			Time_.Seconds = dataClass.sec;
			Time_.Minutes = dataClass.min;
			Time_.Hours = dataClass.hou;
			Pause_.GroupNumber = dataClass.Number;

			int IN = 0;
			// Applies states by position, so InStateObjects must hold at least as many entries as
			// were saved, each with an ObjectActive component.
			foreach(Save.ActivityState s_ in dataClass.StateData)
			{
				InStateObjects[IN].GetComponent<ObjectActive>().UpdateData(s_);
				IN++;
			}
			int i = 0;
			// The same index rule applies to InGameObjects, each of which needs an ObjectPosition
			// component.
			foreach (Save.PositionSaveParameters s_ in dataClass.PositionData)
			{
				InGameObjects[i].GetComponent<ObjectPosition>().UpdateData(s_);
				i++;
			}
			// Restores normal time, which SaveMenuOpen sets to 0 while its menu is open.
			Time.timeScale = 1.0f;
			EventsController.current.ValueControll(true);
			
		}
	}
}
