namespace Managed
{
    /// <summary>
    /// State definitions for XPR power supply from C-code XPR SPM scm_state.c
    /// </summary>
    public enum XPRState
    {
        /// <summary>DC power bus is not charged.</summary>
        Standby = 0,

        Powerup = 1,

        /// <summary>
        /// Initial state at CCB power up.  This state can validate control flags, read all
        /// pendants, send I/O update, and start the enter diagnostics state wait timer.
        /// </summary>
        InitialChecks = 2,

        /// <summary>
        /// PumpOnAndGasPurge
        /// </summary>
        PumpOnAndGasPurge = 3,

        InertPurge = 4,

        WaitForStart = 5,

        NodeUpdate = 6,

        PreflowChargeDc = 7,

        Ignite = 8,

        PilotArc = 9,

        /// <summary>DC Gas Purge</summary>
        NotUsed0 = 10,

        RampUp = 11,

        SteadyState = 12,

        RampDown = 13,

        EndOfCycle = 14,

        Shutdown = 15,

        TestPreflow = 16,

        TestCutflow = 17,

        /// <summary>
        /// Available only on XPR300 as of 01/30/2018
        /// </summary>
        TestPierceflow = 18,

        AltRampdown = 19,

        GasLeakTest = 20,

        H2OPurge = 21,

        /// <summary>DC Power Bus is Charged</summary>
        sNoRequest = 255,
    }
}
