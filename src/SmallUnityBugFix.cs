/*
 * Pins the object's z to 0 every frame and, when the object is disabled, moves it back to where it
 * was at Start.
 */
using UnityEngine;

public class SmallUnityBugFix : MonoBehaviour
{
    private Vector2 MonsterStartPosition;
    void Start()
    {
        // Stored as a Vector2, so the restored position also has z 0.
        MonsterStartPosition = gameObject.transform.position;
    }
    void Update()
    {
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0);
    }

    private void OnDisable()
    {
        gameObject.transform.position = MonsterStartPosition;
    }
}
