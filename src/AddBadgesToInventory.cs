/*
 * Listens for the badge event and writes the received flag into the named school's array in the
 * BadgesInventory on the Badges object.
 */
using UnityEngine;

public class AddBadgesToInventory : MonoBehaviour
{
    public GameObject Badges;
    private void Start()
    {
        EventsController.current.onBadgeAdd += AddToCollection;
    }
    /// <summary>
    /// Names other than the four school strings change nothing; an id outside the chosen array's
    /// bounds throws IndexOutOfRangeException.
    /// </summary>
    public void AddToCollection(string name, int id, bool value)
    {
        if(name == "Kisaragi")
        {
            Badges.GetComponent<BadgesInventory>().KisaragiSchool[id] = value;
        }
        if (name == "Tamabe")
        {
            Badges.GetComponent<BadgesInventory>().TamabeSchool[id] = value;
        }
        if (name == "Hitachiota")
        {
            Badges.GetComponent<BadgesInventory>().HitachiotaSchool[id] = value;
        }
        if (name == "Mushiroda")
        {
            Badges.GetComponent<BadgesInventory>().MushirodaSchool[id] = value;
        }
    }
}
