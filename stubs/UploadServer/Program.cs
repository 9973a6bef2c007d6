// Stand-in for the server that receives setup files (HttpFileUploader posts them): it listens on a
// loopback address, stores each upload under its serial number and prints it.
// UploadServer.exe [prefix, default http://127.0.0.1:5081/setupfiles/] [folder, default uploads]
using System;
using System.IO;
using System.Net;

namespace UploadServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5081/setupfiles/";
            var folder = Directory.CreateDirectory(args.Length > 1 ? args[1] : "uploads").FullName;
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Storing setup files posted to " + prefix + "<serial number> in " + folder);
            while (true)
            {
                var context = listener.GetContext();
                var serialNumber = Path.GetFileName(context.Request.Url.AbsolutePath.TrimEnd('/'));
                string content;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    content = reader.ReadToEnd();
                }
                var file = Path.Combine(folder, serialNumber + ".ini");
                File.WriteAllText(file, content);
                Console.WriteLine("Setup file of " + serialNumber + " (" + content.Length + " characters) stored in " + file + ":");
                Console.WriteLine(content);
                context.Response.StatusCode = (int)HttpStatusCode.NoContent;
                context.Response.Close();
            }
        }
    }
}
