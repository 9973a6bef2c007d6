namespace Managed
{
    /// <summary>Sends a machine's setup file away for keeping</summary>
    public interface IFileUploader
    {
        void Upload(string serialNumber, string content);
    }
}
