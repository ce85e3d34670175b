/*
 * Places this object on the current player's position at start and again every frame, reading it
 * through PlayersManager.CurrentPlayer on Players.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool Cutscene;

    public GameObject Players;

    void Start()
    {
        transform.position = Players.GetComponent<PlayersManager>().CurrentPlayer.transform.position;
    }

    void Update()
    {
        transform.position = Players.GetComponent<PlayersManager>().CurrentPlayer.transform.position;
    }
}
