/*
 * Sets fixed codes: None 0, Up 112, Down 113, Start 256, Stop 257.
 */
namespace Models
{
    public enum ZMotionCmd
    {
        None,
        Up = 112,
        Down = 113,
        Start = 0x0100,
        Stop = 0x0101,
    }
}
