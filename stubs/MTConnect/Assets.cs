/*
 * Stand-in for the MTConnect adapter library (not served here): an asset the adapter sends to
 * agents as an @ASSET@ line carrying the XML the asset writes of itself.
 */
using System.Xml;

namespace MTConnect.Assets
{
    public interface IAsset
    {
        string AssetId { get; }
        string AssetType { get; }
        XmlWriter ToXml(XmlWriter writer);
    }
}

namespace MTConnect.Devices
{
    /// <summary>Device facts the adapter tells agents as "* name: value" commands.</summary>
    public enum DeviceCommand
    {
        SerialNumber,
        UUID
    }
}
