/*
 * Declares two enums, one for how a part repeats and one for its reference corner or center, each
 * numbered implicitly upward from an explicit zero.
 */
namespace Managed
{
    /// <summary>
    /// The PartRepeat type.
    /// </summary>
    public enum PartRepeatType
    {
        PART_REPEAT_TYPE_NONE = 0,
        PART_REPEAT_TYPE_STRAIGHT,
        PART_REPEAT_TYPE_STAGGERED,
        PART_REPEAT_TYPE_NESTED
    }

    /// <summary>
    /// The PartRepeatReference.
    /// </summary>
    public enum PartLocationReference
    {
        PART_REPEAT_REFERENCE_BOTTOM_LEFT = 0,
        PART_REPEAT_REFERENCE_BOTTOM_RIGHT,
        PART_REPEAT_REFERENCE_TOP_LEFT,
        PART_REPEAT_REFERENCE_TOP_RIGHT,
        /// <summary>
        /// As the fifth member, CENTER takes the value 4.
        /// </summary>
        PART_REPEAT_REFERENCE_CENTER
    }
}
