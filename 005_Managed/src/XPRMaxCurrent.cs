namespace Managed
{
    /// <summary>
    /// Max current definitions for XPR based on non-voltage XPR SKUs.
    /// </summary>
    public enum XPRMaxCurrent
    {
        /// <summary>
        /// XPR 170 xxxA-x50x xLF DC system.
        /// </summary>
        XPR170 = 170,

        /// <summary>
        /// XPR 300 -x30x xLF and XL DC system.
        /// </summary>
        XPR300 = 300,

        /// <summary>
        /// XPR 450 -x40X xLF and XL DC system.
        /// </summary>
        XPR450 = 450,

        /// <summary>
        /// Used internally as index for array max.
        /// </summary>
        XPRMaxCurrent = 451,
    }
}
