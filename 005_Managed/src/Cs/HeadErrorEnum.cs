/*
 * Names head error kinds, numbered implicitly from zero in listed order.
 */
namespace Managed.Cs
{
    public enum HeadErrorEnum
    {
        EthernetCableDisconnected,
        LPCCommunicationsTimeout,
        BadSoftwareSetupParameter,
        SHOULD_NEVER_SEE_THIS,
    }
}
