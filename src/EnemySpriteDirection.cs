/*
 * Sets the enemy's MoveX/MoveY animator values from the pathfinder's desired velocity, and can
 * hold the enemy still while its target is far away.
 */
using UnityEngine;
using Pathfinding;

public class EnemySpriteDirection : MonoBehaviour
{
    public AIPath PathAI;
    public AIDestinationSetter Setter;
    public bool WaitPlayer;
    private Vector2 DistantionToPlayer;
    private float Speed;
    void Start()
    {
        // Saved so that the speed can be restored after WaitPlayer has set maxSpeed to 0.
        Speed = PathAI.maxSpeed;
    }
    void Update()
    {
        if (PathAI.desiredVelocity.x >= 0.45f)
        {
            gameObject.GetComponent<Animator>().SetFloat("MoveX", 1);
            gameObject.GetComponent<Animator>().SetFloat("MoveY", 0);
        }
        else if (PathAI.desiredVelocity.x <= -0.45f)
        {
            gameObject.GetComponent<Animator>().SetFloat("MoveX", -1);
            gameObject.GetComponent<Animator>().SetFloat("MoveY", 0);
        }
        // The vertical check runs after the horizontal one and overwrites it, so vertical facing
        // wins: a velocity of (0.6, 0.5) ends at MoveX 0, MoveY 1. Components within ±0.45 leave
        // the previous facing unchanged.
        if (PathAI.desiredVelocity.y >= 0.45f)
        {
            gameObject.GetComponent<Animator>().SetFloat("MoveY", 1);
            gameObject.GetComponent<Animator>().SetFloat("MoveX", 0);
        }
        else if (PathAI.desiredVelocity.y <= -0.45f)
        {
            gameObject.GetComponent<Animator>().SetFloat("MoveY", -1);
            gameObject.GetComponent<Animator>().SetFloat("MoveX", 0);
        }
        if (WaitPlayer == true)
        {
            DistantionToPlayer = transform.position - Setter.target.transform.position;
            // A squared distance above 76 means a distance above about 8.72 units; beyond that the
            // enemy stops, and within it the enemy moves at the saved speed.
            if (DistantionToPlayer.sqrMagnitude > 76)
            {
                PathAI.maxSpeed = 0;
            }
            else
            {
                PathAI.maxSpeed = Speed;
            }
        }
    }
}
