/*
 * Empty public class that declares no members and has no behaviour.
 */
namespace EdgeConnectDataServer
{
    public class LinkToTests
    {
    }
}
