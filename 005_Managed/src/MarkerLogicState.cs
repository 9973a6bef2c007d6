namespace Managed
{
    /// <summary>The Marker logic controller states</summary>
    public enum MarkerLogicState
    {
        /// <summary>Marker Off</summary>
        MarkerOff = 0,

        /// <summary>Marker Down</summary>
        MarkerDown = 1,

        /// <summary>Marker On Delay</summary>
        MarkerOnDelay = 2,

        /// <summary>Marker On</summary>
        MarkerOn = 3,

        /// <summary>Marker Off Delay</summary>
        MarkerOffDelay = 4,

        /// <summary>Marker Up</summary>
        MarkerUp = 5
    }
}
