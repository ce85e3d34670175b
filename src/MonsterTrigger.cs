/*
 * While the player stands inside this trigger, either shows the Monster or hides it and puts it
 * back at its start position, depending on MonsterState.
 */
using UnityEngine;

public class MonsterTrigger : MonoBehaviour
{
    public GameObject Monster;
    public enum MonsterRoomState { Enter, Left }
    private Vector2 MonsterStartPosition;
    public MonsterRoomState MonsterState;
    
    void Start()
    {
        // Stored as a Vector2, so the reset in the Left case puts the monster back with z 0.
        MonsterStartPosition = Monster.transform.position;
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            switch (MonsterState)
            {
                case MonsterRoomState.Enter:
                    Monster.SetActive(true);
                    break;
                case MonsterRoomState.Left:
                    Monster.transform.position = MonsterStartPosition;
                    Monster.SetActive(false);
                    break;
            }
        }
    }
}
