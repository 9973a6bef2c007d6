namespace Managed
{
    /// <summary>The WaterJet logic controller states</summary>
    public enum WaterJetCutLogicState
    {
        /// <summary>WaterJet Cut Off</summary>
        WaterJetCutOff = 0,

        /// <summary>WaterJet WHC Enabled</summary>
        WaterJetWHCEnable = 1,

        /// <summary>WaterJet Head Down</summary>
        WaterJetHeadDown = 2,

        /// <summary>WaterJet Prepierce</summary>
        WaterJetPrePierce = 3,

        /// <summary>WaterJet Pierce</summary>
        WaterJetPierceMotionDelay = 4,

        /// <summary>WaterJet Static Pierce</summary>
        WaterJetPierce = 5,

        /// <summary>DynamicPierce</summary>
        DynamicPierce = 6,

        /// <summary>WaterJet Cut On</summary>
        WaterJetCutOn = 7,

        /// <summary>WaterJet First Off Delay</summary>
        WaterJetFirstOffDelay = 8,

        /// <summary>WaterJet Second Off Delay</summary>
        WaterJetSecondOffDelay = 9,

        /// <summary>WaterJet Head Up</summary>
        WaterJetHeadUp = 10,

    }
}
