/*
 * Values follow declaration order: CutSpeed is 0 and the default, JogSpeed 1.
 */
namespace Models
{
    public enum SpeedMaskType
    {
        CutSpeed,
        JogSpeed,
    }
}
