namespace Managed
{
    /// <summary>Enumeration of PowerSupply products</summary>
    public enum PowerSupplyType
    {
        /// <summary>No Powersupply have been configured</summary>
        PS_None = 0,

        /// <summary>Powersupply is a HPR</summary>
        PS_HPR = 1,

        /// <summary>Powersupply is a XPR</summary>
        PS_XPR = 2,

        /// <summary>Powersupply is a Powermax</summary>
        PS_Powermax = 3,

        /// <summary>Powersupply is a MAXPRO</summary>
        PS_MAXPRO = 4
    }
}
