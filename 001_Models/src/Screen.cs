/*
 * Values follow declaration order: Main is 0 and the default, Manual 1, Pause 2.
 */
namespace Models
{
    public enum Screen
    {
        Main,
        Manual,
        Pause
    }
}
