namespace Managed
{
    /// <summary>
    /// The units modes
    /// </summary>
    public enum Units
    {
        /// <summary>English Units</summary>
        English = 0,

        /// <summary>Metric Units</summary>
        Metric
    }
}
