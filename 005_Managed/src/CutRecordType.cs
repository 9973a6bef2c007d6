namespace Managed
{
    /// <summary>The kinds of process that an XPR cut chart record offers beside cutting</summary>
    public enum CutRecordType
    {
        /// <summary>True Hole cutting</summary>
        TRUE_HOLE = 0,

        /// <summary>Marking with nitrogen</summary>
        N2_MARK = 1,

        /// <summary>Marking with argon</summary>
        AR_MARK = 2
    }
}
