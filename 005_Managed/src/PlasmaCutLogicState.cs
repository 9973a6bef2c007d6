namespace Managed
{
    /// <summary>Enumberation representing the logic controller states</summary>
    public enum PlasmaCutLogicState
    {
        /// <summary>Plasma Cut Off</summary>
        PlasmaCutOff = 0,

        /// <summary>Plasma THC Enabled</summary>
        PlasmaTHCEnable = 1,

        /// <summary>Plasma Torch Up</summary>
        PlasmaTorchUp = 2,

        /// <summary>Plasma Torch Down One</summary>
        PlasmaTorchDownOne = 3,

        /// <summary>Plasma Preflow</summary>
        PlasmaCutOnPreflow = 4,

        /// <summary>Plasma Purge</summary>
        PlasmaCutOnPurge = 5,

        /// <summary>Plasma Torch Down Two</summary>
        PlasmaCutOnTorchDownTwo = 6,

        /// <summary>Plasma Ignite</summary>
        PlasmaCutOnIgnition = 7,

        /// <summary>Plasma Pierce</summary>
        PlasmaCutOnPierce = 8,

        /// <summary>Plasma Creep</summary>
        PlasmaCutOnCreep = 9,

        /// <summary>Plasma On</summary>
        PlasmaCutOn = 10,

        /// <summary>Plasma Rampdown</summary>
        PlasmaCutOffDelay = 11,

        /// <summary>Plasma Rampdown</summary>
        PlasmaRampdown = 12,

        /// <summary>Plasma Torch Down</summary>
        PlasmaCutOffTorchDown = 13,

        /// <summary>Plasma Torch Up</summary>
        PlasmaCutOffTorchUp = 14,

        /// <summary>Plasma Pump Off</summary>
        PlasmaStop = 15,

        /// <summary>Plasma Moving Pierce</summary>
        PlasmaMovingPierce = 16
    }
}
