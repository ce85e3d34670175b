/*
 * Fills SelfText with Name once BadgesManager's BadgesInventory holds the badge for this school
 * and slot, checking at Start and again on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class NametagText : MonoBehaviour
{
    /// <summary>
    /// Separate from AddBadges.SchoolList, but with the same members in the same order.
    /// </summary>
    public enum SchoolList { Kisaragi, Tamabe, Hitachiota, Mushiroda }
    public string Name;
    public int id;
    public GameObject BadgesManager;
    public Text SelfText;
    public SchoolList CurrentSchool;

    /// <summary>
    /// On the first activation OnEnable runs before Start, so both checks run once; later enables
    /// repeat the check so that a badge gained in the meantime shows up.
    /// </summary>
    private void Start()
    {
        switch (CurrentSchool)
        {
            case SchoolList.Kisaragi:
                // id must be inside the chosen school's array or this throws
                // IndexOutOfRangeException; when the flag is false, the text is left as it was and
                // never cleared.
                if (BadgesManager.GetComponent<BadgesInventory>().KisaragiSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Tamabe:
                if (BadgesManager.GetComponent<BadgesInventory>().TamabeSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Hitachiota:
                if (BadgesManager.GetComponent<BadgesInventory>().HitachiotaSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Mushiroda:
                if (BadgesManager.GetComponent<BadgesInventory>().MushirodaSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
        }
    }
    /// <summary>
    /// Same check as Start, so changing one means changing both.
    /// </summary>
    private void OnEnable()
    {
        switch (CurrentSchool)
        {
            case SchoolList.Kisaragi:
                if (BadgesManager.GetComponent<BadgesInventory>().KisaragiSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Tamabe:
                if (BadgesManager.GetComponent<BadgesInventory>().TamabeSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Hitachiota:
                if (BadgesManager.GetComponent<BadgesInventory>().HitachiotaSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
            case SchoolList.Mushiroda:
                if (BadgesManager.GetComponent<BadgesInventory>().MushirodaSchool[id] == true)
                {
                    SelfText.text = Name;
                }
                break;
        }
    }
}
