using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Managed
{
    /// <summary>
    /// Posts the setup file, as text, to the upload address that the settings name, followed by
    /// the machine's serial number. The post runs in the background; a failure is written to the
    /// console and otherwise ignored.
    /// </summary>
    public class HttpFileUploader : IFileUploader
    {
        private static readonly HttpClient _client = new HttpClient();

        public void Upload(string serialNumber, string content)
        {
            var address = new Uri(new Uri(Properties.Settings.Default.SetupFileUploadAddress), Uri.EscapeDataString(serialNumber));
            Task.Run(async () =>
            {
                try
                {
                    var response = await _client.PostAsync(address, new StringContent(content, Encoding.UTF8, "text/plain"));
                    response.EnsureSuccessStatusCode();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Setup file upload to " + address + " failed: " + e.Message);
                }
            });
        }
    }
}
