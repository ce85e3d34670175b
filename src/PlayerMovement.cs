/*
 * Moves a Rigidbody2D player from joystick input on each physics step and drives the Animator's
 * walk and direction parameters. Await, set through PlayersManager.PlayerMove, holds the player
 * still.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float Speed;
    public Rigidbody2D Rigid;

    /// <summary>
    /// True holds the player still, and FixedUpdate then zeroes its velocity.
    /// </summary>
    public bool Await;

    [HideInInspector]
    public float xpos;
    [HideInInspector]
    public float ypos;

    public Vector3 Change;

    public FixedJoystick variableJoystick;

    void Start()
    {
       Rigid = GetComponent<Rigidbody2D>();
       Await = false;
    }

    public void XAxisAnimation(float x)
    {
        gameObject.GetComponent<Animator>().SetFloat("MoveX", x);

        // xpos and ypos keep the last facing values, including raw joystick values while walking.
        xpos = x;      
    }

    public void YAxisAnimation(float y)
    {
        gameObject.GetComponent<Animator>().SetFloat("MoveY", y);

        ypos = y;
    }

    void FixedUpdate()
    {
        Change = Vector3.zero;
        Change.x = variableJoystick.Horizontal;
        Change.y = variableJoystick.Vertical;

        // Movement needs both non-zero input and Await false; otherwise the Walk flag clears and
        // the body stops.
        if (Change != Vector3.zero && Await == false)
        {
            MoveCharacter();

            gameObject.GetComponent<Animator>().SetBool("Walk", true);

            XAxisAnimation(Change.x);
            YAxisAnimation(Change.y);
        }
        else
        {
            gameObject.GetComponent<Animator>().SetBool("Walk", false);

            Rigid.velocity = new Vector2(0, 0);
        }
    }

    void MoveCharacter()
    {
        // Example: Speed 4, joystick (1, 0) and fixedDeltaTime 0.02 move the body 0.08 units right
        // per step.
        Rigid.MovePosition(transform.position + Change * Speed * Time.fixedDeltaTime);
    }

}
