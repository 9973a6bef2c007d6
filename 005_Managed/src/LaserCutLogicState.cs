namespace Managed
{
    /// <summary>The Laser logic controller states</summary>
    public enum LaserCutLogicState
    {
        /// <summary>Laser Cut Off</summary>
        LaserCutOff = 0,

        /// <summary>Laser Height Control Enabled</summary>
        LaserHCEnable = 1,

        /// <summary>Laser Head Up</summary>
        LaserHeadUp = 2,

        /// <summary>Laser Head Down</summary>
        LaserHeadDown = 3,

        /// <summary>Laser Pierce</summary>
        LaserPierce = 4,

        /// <summary>Laser Cut On</summary>
        LaserCutOn = 5,

        /// <summary>Laser Cut Off Delay</summary>
        LaserCutOffDelay = 6,

        /// <summary>Laser Stop</summary>
        LaserStop = 7
    }
}
