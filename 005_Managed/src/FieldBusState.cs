namespace Managed
{
    /// <summary>Enumeration of the EtherCAT field-bus network states</summary>
    public enum FieldBusState
    {
        /// <summary>The state is not known</summary>
        UNKNOWN = 0,

        /// <summary>Init: no communication with the slaves</summary>
        INIT = 1,

        /// <summary>Pre-operational: mailbox communication only</summary>
        PREOP = 2,

        /// <summary>Bootstrap: firmware update</summary>
        BOOT = 3,

        /// <summary>Safe-operational: inputs are exchanged, outputs are held safe</summary>
        SAFE = 4,

        /// <summary>Operational: inputs and outputs are exchanged</summary>
        OPERATIONAL = 8
    }
}
