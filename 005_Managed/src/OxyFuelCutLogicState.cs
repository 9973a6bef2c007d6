namespace Managed
{
    /// <summary>The OxyFuel logic controller states</summary>
    public enum OxyFuelCutLogicState
    {
        /// <summary>OxyFuel Cut Off</summary>
        OxyFuelCutOff = 0,

        /// <summary>OxyFuel Ignite</summary>
        OxyFuelIgnite = 1,

        /// <summary>OxyFuel Torch Down</summary>
        OxyFuelTorchDown = 2,

        /// <summary>OxyFuel Preheat</summary>
        OxyFuelPreheat = 3,

        /// <summary>OxyFuel Pierce</summary>
        OxyFuelPierce = 4,

        /// <summary>OxyFuel Creep</summary>
        OxyFuelCreep = 5,

        /// <summary>OxyFuel Cut On</summary>
        OxyFuelCutOn = 6,

        /// <summary>OxyFuel Torch Up</summary>
        OxyFuelTorchUp = 7,

        /// <summary>OxyFuel Stop</summary>
        OxyFuelStop = 8
    }
}
