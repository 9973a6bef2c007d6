/*
 * Values follow declaration order: Disabled is 0 and the default, Manual 1, Program 2.
 */
namespace Models
{
    public enum StationMode
    {
        Disabled,
        Manual,
        Program
    }
}
