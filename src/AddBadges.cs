/*
 * Raises the shared badge event for one school and slot, so that listeners such as
 * AddBadgesToInventory can mark that badge as held.
 */
using UnityEngine;

public class AddBadges : MonoBehaviour
{
    public enum SchoolList { Kisaragi, Tamabe, Hitachiota, Mushiroda }
    public int id;
    public SchoolList CurrentSchool;
    /// <summary>
    /// The school names passed here must match exactly the strings AddBadgesToInventory compares
    /// against, or the badge is ignored; id is used there as an array index.
    /// </summary>
    public void OpenBadge()
    {
        switch (CurrentSchool)
        {
            case SchoolList.Kisaragi:
                EventsController.current.BadgeAdd("Kisaragi", id, true);
                break;
            case SchoolList.Tamabe:
                EventsController.current.BadgeAdd("Tamabe", id, true);
                break;
            case SchoolList.Hitachiota:
                EventsController.current.BadgeAdd("Hitachiota", id, true);
                break;
            case SchoolList.Mushiroda:
                EventsController.current.BadgeAdd("Mushiroda", id, true);
                break;
        }
    }
}
