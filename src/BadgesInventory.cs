/*
 * Keeps the unlocked-badge flags for the four schools of the first episode, stores them in a file
 * under the persistent data folder and shows a death description for an unlocked badge. Start
 * writes a file of cleared flags on first run, then reads the file back as NRBF records through
 * Flags. SaveAllBasges writes the current lists with BinaryFormatter, and OpenDeathDesription and
 * CloseDescription show and hide the description panel. The four lists and FilePath are the state
 * these methods share, and FilePath is set only in Start.
 */
using System.Collections.Generic;
using System.Formats.Nrbf;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

public class BadgesInventory : MonoBehaviour
{
    //Описание
    [Header("Description")]
    public GameObject DescriptionBlock;
    public Image DescriptionIcon;
    public Text Description;

    //Знак в Badges
    [Header("Badges:")]
    public Sprite MochidaSatoshi;
    public Sprite ShinozakiAyumi;
    public Sprite NakashimaNaomi;
    public Sprite MakushimaTakero;
    public Sprite OtaRika;
    public Sprite OtaSato;
    public Sprite TakanoAkira;
    public Sprite KashidaMami;
    public Sprite UrusakiNano;
    public Sprite TsudeshiTanaka;
    public Sprite MimadaInami;
    public Sprite TanagashiIrika;
    public Sprite TamadaSensei;

    //Флаги
    public List<bool> KisaragiSchool;
    public List<bool> TamabeSchool;
    public List<bool> HitachiotaSchool;
    public List<bool> MushirodaSchool;

    /// <summary>
    /// Set in Start and reused by SaveAllBasges, so saving only works after Start has run.
    /// </summary>
    string FilePath;

    string DirectoryPath;

    void Start()
    {
        // These default lists hold 3, 3, 4 and 3 cleared flags. They are written only when no file
        // exists yet, and the file's lists replace them a few lines below.
        KisaragiSchool = new List<bool> { false, false, false };
        TamabeSchool = new List<bool> { false, false, false};
        HitachiotaSchool = new List<bool> { false, false, false, false };
        MushirodaSchool = new List<bool> { false, false, false };

        DirectoryPath = Application.persistentDataPath + "/ElraZo/FirstEpisode/";
        FilePath = DirectoryPath + "badges1.satoko";

        BasgesList prog = new BasgesList();
        BinaryFormatter formatter = new BinaryFormatter();
        // On first run the file is created from the defaults, so the read that follows always
        // finds a file.
        if (!File.Exists(FilePath))
        {
            Directory.CreateDirectory(DirectoryPath);
            FileStream stream = new FileStream(FilePath, FileMode.Create);

            prog.S_Kisaragi = KisaragiSchool;
            prog.S_Tamabe = TamabeSchool;
            prog.S_Hitachiota = HitachiotaSchool;
            prog.S_Mushiroda = MushirodaSchool;

            formatter.Serialize(stream, prog);
            stream.Close();
        }
        using FileStream stream2 = new FileStream(FilePath, FileMode.Open);

        // The file is read as records, so no type that it names is built.
        ClassRecord wprog = NrbfDecoder.DecodeClassRecord(stream2);
        stream2.Close();

        // Each list is rebuilt from the record member named after the matching BasgesList field.
        // Renaming those fields would leave files that were already saved without matching
        // members.
        KisaragiSchool = Flags(wprog, "S_Kisaragi");
        TamabeSchool = Flags(wprog, "S_Tamabe");
        HitachiotaSchool = Flags(wprog, "S_Hitachiota");
        MushirodaSchool = Flags(wprog, "S_Mushiroda");
        
    }

    /// <summary>A school's flags from the file's record of its List&lt;bool&gt;.</summary>
    static List<bool> Flags(ClassRecord badges, string school)
    {
        // A List<bool> is stored as a class record with a backing array member _items and a count
        // member _size.
        ClassRecord list = badges.GetClassRecord(school);
        // Take(_size) drops the unused tail of the backing array. For example, a list of 3 flags
        // whose array has length 4 yields 3 values. The cast expects the array record to hold bool
        // elements.
        return ((SZArrayRecord<bool>)list.GetArrayRecord("_items")).GetArray().Take(list.GetInt32("_size")).ToList();
    }

    /// <summary>
    /// Maps a badge index to a school and slot: 0–2 are Kisaragi, 3–5 Tamabe, 6–9 Hitachiota and
    /// 10–12 Mushiroda. For example, i = 7 reads HitachiotaSchool[1]. The panel opens only when
    /// that flag is true, so a locked badge or any other index changes nothing.
    /// </summary>
    public void OpenDeathDesription(int i)
    {
        // Because of &&, a list is indexed only when i matches, so each call reads at most one
        // flag.
        if (i == 0 && KisaragiSchool[0])
        {
            DescriptionIcon.sprite = MochidaSatoshi;
            Description.text = "Mochida Satoshi. Student, Kisaragi Academy, 2-9. Death occurred as a result of decapitation, the neck looks punctured.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 1 && KisaragiSchool[1])
        {
            DescriptionIcon.sprite = ShinozakiAyumi;
            Description.text = "Shinozaki Ayumi. Student, Kisaragi Academy, 2-9. The girl was cut into pieces.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 2 && KisaragiSchool[2])
        {
            DescriptionIcon.sprite = NakashimaNaomi;
            Description.text = "Nakashima Naomi. Student, Kisaragi Academy, 2-9. Probably death came from a broken neck.";
            DescriptionBlock.SetActive(true);
        }      
        if (i == 3 && TamabeSchool[0])
        {
            DescriptionIcon.sprite = MakushimaTakero;
            Description.text = "Makushima Takero. Student, Tamabe Junior High School, 2-2. Death came from a blow, part of the head was punctured to the brain.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 4 && TamabeSchool[1])
        {
            DescriptionIcon.sprite = OtaRika;
            Description.text = "Ota Rika. Student, Tamabe Junior High School, 2-6. The girl's stomach was ripped open and part of her head was cut off.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 5 && TamabeSchool[2])
        {
            DescriptionIcon.sprite = OtaSato;
            Description.text = "Ota Sato. Student, Tamabe Junior High School, 2-6. The girl's stomach was ripped open and part of her head was cut off.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 6 && HitachiotaSchool[0])
        {
            DescriptionIcon.sprite = TakanoAkira;
            Description.text = "Takano Akira. Student, Hitachiota Shiritsu Satomi Junior High School, 1-3. She died of profuse bleeding. The eyes were gouged out.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 7 && HitachiotaSchool[1])
        {
            DescriptionIcon.sprite = KashidaMami;
            Description.text = "Kashida Mami. Student, Hitachiota Shiritsu Satomi Junior High School, 1-3. She died of profuse bleeding. The eyes were gouged out.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 8 && HitachiotaSchool[2])
        {
            DescriptionIcon.sprite = UrusakiNano;
            Description.text = "Urusaki Nano. Student, Hitachiota Shiritsu Satomi Junior High School, 2-5. She died of profuse bleeding. The eyes were gouged out.";
            DescriptionBlock.SetActive(true);
        }
        
        // Hitachiota is the only school with a fourth badge slot.
        if (i == 9 && HitachiotaSchool[3])
        {
            DescriptionIcon.sprite = TsudeshiTanaka;
            Description.text = "Tsudeshi Tanaka. Student, Hitachiota Shiritsu Satomi Junior High School, 2-5. She died in agony. The groin and stomach seemed to be beaten off with a blunt object into the minced meat.";
            DescriptionBlock.SetActive(true);
        }

        if (i == 10 && MushirodaSchool[0])
        {
            DescriptionIcon.sprite = MimadaInami;
            Description.text = "Mimada Inami. Student, Mushiroda Junior High School, 1-4. Probably starved to death.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 11 && MushirodaSchool[1])
        {
            DescriptionIcon.sprite = TanagashiIrika;
            Description.text = "Tanagashi Irika. Student, Mushiroda Junior High School, 1-4. The cause of death is unknown.";
            DescriptionBlock.SetActive(true);
        }
        if (i == 12 && MushirodaSchool[2])
        {
            DescriptionIcon.sprite = TamadaSensei;
            Description.text = "Tamada Sensei. Teacher, Mushiroda Junior High School. Brutally killed. The body is nailed to the wall, the throat is slit, and a stick is stuck in the groin.";
            DescriptionBlock.SetActive(true);
        }
    }

    /// <summary>
    /// FileMode.Create truncates any existing file, so these four lists replace the whole saved
    /// state.
    /// </summary>
    public void SaveAllBasges()
    {
        BasgesList prog = new BasgesList();
        BinaryFormatter formatter = new BinaryFormatter();
        FileStream stream = new FileStream(FilePath, FileMode.Create);            

        prog.S_Kisaragi = KisaragiSchool;
        prog.S_Tamabe = TamabeSchool;
        prog.S_Hitachiota = HitachiotaSchool;
        prog.S_Mushiroda = MushirodaSchool;

        formatter.Serialize(stream, prog);
        stream.Close();
    }

    /// <summary>
    /// Only hides the panel. The icon and text stay until the next successful OpenDeathDesription
    /// overwrites them.
    /// </summary>
    public void CloseDescription()
    {
        DescriptionBlock.SetActive(false);
    }
}

/// <summary>
/// The shape that is written to badges1.satoko. Its field names are the member names that Flags
/// looks up when reading the file.
/// </summary>
[System.Serializable]
public class BasgesList
{
    public List<bool> S_Kisaragi = new List<bool>();
    public List<bool> S_Tamabe = new List<bool>();
    public List<bool> S_Hitachiota = new List<bool>();
    public List<bool> S_Mushiroda = new List<bool>();
}
