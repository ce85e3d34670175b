/*
 * UpdateData moves this object to a saved x and y, with z becoming 0, and restores PlayerScript's
 * facing.
 */
using UnityEngine;

public class ObjectPosition : MonoBehaviour
{
	public PlayerMovement PlayerScript;
	public void UpdateData(Save.PositionSaveParameters s_)
	{
        this.transform.position = new Vector2(s_.Position.x, s_.Position.y);
		PlayerScript.XAxisAnimation(s_.AnimationDirectionX);
		PlayerScript.YAxisAnimation(s_.AnimationDirectionY);
	}
}
