/*
 * Serializable snapshot that SaveLoadManager fills, writes as JSON and reads back. It holds
 * positions with facing, active flags, inventory ids, the music clip name, play time and a group
 * number. SavePositions and SaveStates append in list order, and loading applies entries by that
 * same index, so the object lists must keep their order between save and load.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Save
{
	[System.Serializable]
    public struct Vec2
    {
        public float x;
        public float y;
        public Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
	[System.Serializable]
    public struct PositionSaveParameters
    {
        public Vec2 Position;
        public float AnimationDirectionX;
        public float AnimationDirectionY;

        public PositionSaveParameters(Vec2 position_, float x_, float y_)
        {
            Position = position_;
            AnimationDirectionX = x_;
            AnimationDirectionY = y_;
        }
    }
    [System.Serializable]
    public struct ActivityState
	{
        public bool State;
        public ActivityState(bool state_)
        {
            State = state_;
        }
    }

    public List<int> SaveBag = new List<int>();
    public List<PositionSaveParameters> PositionData = new List<PositionSaveParameters>();
    public List<ActivityState> StateData = new List<ActivityState>();

    public string ClipName;
    public int min;
    public int sec;
    public int hou;
    public int Number;

    /// <summary>
    /// Every object in Positions needs a PlayerMovement component; its xpos and ypos are stored as
    /// the animation direction.
    /// </summary>
    public void SavePositions(List<GameObject> Positions)
    {
		foreach( GameObject g in Positions)
		{
			PlayerMovement script = g.GetComponent<PlayerMovement>();
			Vec2 Posit = new Vec2(g.transform.position.x, g.transform.position.y);
			PositionData.Add(new PositionSaveParameters(Posit, script.xpos, script.ypos));
        }
		
    }
    public void SaveStates(List<GameObject> States)
	{
		foreach( GameObject s in States)
		{
			// activeSelf records the object's own flag, even when a parent is inactive.
			StateData.Add(new ActivityState(s.activeSelf));
		}
    }
}
