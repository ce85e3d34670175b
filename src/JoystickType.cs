/// <summary>
/// Names three joystick kinds: Fixed, Floating and Dynamic.
/// </summary>
public enum JoystickType
    {
        Fixed,
        Floating,
        Dynamic
    }
