namespace Managed
{
    /// <summary>
    /// Defines the tools available for selection.
    /// </summary>
    /// <remarks>The explicit number associated with each item allows the
    /// values to be stored in a file thereby decreasing the chance of
    /// a compilation or association mismatch </remarks>
    public enum ToolSelections
    {
        NONE = 0,
        MAX100 = 1,
        MAX100D = 2,
        MAX200 = 3,
        HD3070 = 4,
        HD4070_SERIAL = 5,
        HT2000 = 6,
        HT4001 = 7,
        HT4400 = 8,
        ARCWRITER = 9,
        FINELINE100_SERIAL = 10,
        FINELINE200_SERIAL = 11,
        ROFIN_TR_060 = 12,
        ROFIN_DC_035 = 13,
        HD4070_INTEGRATED = 14,
        POWERMAX1250 = 15,
        HPR_SERIAL = 16,
        POWERMAX600 = 17,
        POWERMAX900 = 18,
        POWERMAX1000 = 19,
        POWERMAX1650 = 20,
        ROFIN_RF_040 = 21,
        ROFIN_RF_050 = 22,
        FINELINE260_SERIAL = 23,
        STNSHD4070 = 25,
        SPIRIT275_SERIAL = 26,
        HSD = 27,
        SPIRIT400_SERIAL = 28,
        ULTRA_CUT100 = 29,
        ULTRA_CUT150 = 30,
        AUTO_CUT100 = 31,
        AUTO_CUT200 = 32,
        AUTO_CUT300 = 33,
        POWERMAX45 = 34,
        HFL015 = 35,
        STREAM_LINE_V30HP = 36,
        STREAM_LINE_V60HP = 37,
        STREAM_LINE_PRO60HP = 38,
        STREAM_LINE_PRO125HP = 39,
        ULTRA_CUT200 = 40,
        ULTRA_CUT300 = 41,
        POWERMAX65 = 42,
        POWERMAX85 = 43,
        GENERIC_WATERJET = 44,
        HFL020 = 45,
        GENERIC_OXYFUEL = 46,
        HFL010 = 47,
        POWERMAX105 = 48,
        HFL030 = 49,
        MAXPRO200 = 50,
        POWERMAX125 = 51,
        ULTRA_CUT400 = 52,
        HYPRECISION = 53,
        XPR = 54,
        POWERMAX45_XP = 55,
        POWERMAX_SYNC = 56,
        OTHER = 57
    };
}
