/*
 * Opens help and diagnostics by starting executables from the application's base directory. The
 * help viewer opens a numbered topic in a language folder. The diagnostics browser starts only
 * after a local HTTP endpoint answers successfully, and failures are shown in message boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Managed.Properties;

namespace  Managed
{
  public  class ContextHelpServiceConnection
  {
    private const string helpFolder = @"\Help";

    private const string phoenixPath = @"c:\phoenix\";

    private const string helpPath = @"\Help\responsive_html5\index.htm?rhmapno=";

    private const string prefix = "file:///";

    public  void ShowContextHelp(int screenID, string sLanguage,string sPath)
    {
      //trap invalid parameters
      sPath = string.IsNullOrEmpty(sPath) ? phoenixPath : sPath;
      // Falls back to English when the language has no Help folder. Parts are joined directly, so
      // sPath needs a trailing separator: the default with "German" checks c:\phoenix\German\Help.
      sLanguage = Directory.Exists(sPath + sLanguage + helpFolder) ? sLanguage : "English";

      string arguments = "\"" + prefix + sPath + sLanguage +
                         helpPath + screenID.ToString() + "\"";

      Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"WebHelp.exe"), arguments);
    }
    
    public  void ShowXPRDiagnostics()
    {
      try
      {
        HttpClientHandler httpClientHandler = new HttpClientHandler()
        {
          AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
        };
        using (HttpClient httpClient = new HttpClient(httpClientHandler))
          httpClient.GetAsync("http://localhost:3579").Result.EnsureSuccessStatusCode();
        
        Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XprDiagnosticsBrowser.exe"));
      }
      catch (DllNotFoundException notFoundException)
      {
        MessageBox.Show(notFoundException.Message);
      }
      catch (AggregateException)
      {
        // Connection failures from the blocking .Result arrive wrapped in AggregateException.
        MessageBox.Show(Resources.XPRResponseError);
      }
      catch (Exception exception)
      {
        MessageBox.Show(exception.Message);
      }
    }
    
  }
}
