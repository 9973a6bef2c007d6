/*
 * Sets fixed command codes: None is 0, the directions are 33 to 40, Start is 0x0100 (256) and Stop
 * is 0x0101 (257).
 */
namespace Models
{
    public enum XYMotionCmd
    {
        None,
        UpRight = 33,
        DownRight = 34,
        DownLeft = 35,
        UpLeft = 36,
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        Start = 0x0100,
        Stop = 0x0101,
    }
}
