/*
 * Prepares a part program for the remote hole-quality conversion. It reads a subscription key and
 * base URI from a JSON config file and takes the record ID from the part's G59 V509 line. It then
 * looks that record up through ProcessDataRowConnection and rewrites the material, units,
 * thickness, class and IJ-mode lines of the settings text. The settings and part then go to the
 * conversion client. If configuration is missing or any step fails, Convert returns the
 * unconverted part behind a notice instead of throwing.
 */
using Managed.IoT.Process.Xpr;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Managed
{
    public class TrueHoleServiceConnection
    {

        protected ProcessDataRowConnection ProcessDataRowConnection;
        protected string SubscriptionKey;
        protected string BaseURI;


        public TrueHoleServiceConnection() : this(new ProcessDataRowConnection())
        {
        }

        /// <summary>
        /// The config file is read from the working directory. If it is missing or malformed, both
        /// values are set empty. If it parses but a property is absent, that value is null.
        /// </summary>
        public TrueHoleServiceConnection(ProcessDataRowConnection processDataRowConnection)
        {
            try
            {
                JObject trueHoleConfigFile = JObject.Parse(File.ReadAllText("TrueHoleClient.json"));
                SubscriptionKey = trueHoleConfigFile.Property("subscriptionKey")?.Value?.ToString();
                BaseURI = trueHoleConfigFile.Property("baseURI")?.Value?.ToString();
            }
            catch (Exception)
            {
                SubscriptionKey = "";
                BaseURI = "";
            }

            this.ProcessDataRowConnection = processDataRowConnection;
        }

        /// <summary>
        /// Only the key is checked; Convert also needs a base URI.
        /// </summary>
        public bool SubscriptionExists()
        {
            if (string.IsNullOrEmpty(SubscriptionKey))
            {
                return false;
            }
            return true;
        }

        public string Convert(string settings, string part, string xprparams)
        {
            try
            {
                // Missing configuration raises a bare exception on purpose, so control drops into
                // the fallback below.
                if (string.IsNullOrEmpty(SubscriptionKey) || string.IsNullOrEmpty(BaseURI))
                {
                    throw new Exception();
                }
                settings = UpdateSettings(settings, part, xprparams);
                Jalsarex.ECTrueHoleHttpClient.TrueHoleClient trueHoleConverter = new Jalsarex.ECTrueHoleHttpClient.TrueHoleClient(SubscriptionKey, BaseURI);
                return trueHoleConverter.Convert(settings, part);
            }
            catch (Exception)
            {
                // The same notice covers every failure: missing configuration, no record ID in the
                // part, an unknown record, or an error from the client.
                return "(Cannot Convert Part)\n (Check Your subscription key)\n" + part;
            }
        }

        public string UpdateSettings(string settings, string part, string xprparams)
        {
            JObject jsonParams = JObject.Parse(xprparams);
            string ijAbsolute = jsonParams.Property("IJAbsolute")?.Value?.ToString();
            XprProcessAndConsumableSet processRecord = GetProcessRecord(part);
            settings = ReplaceParameter("material", processRecord.MaterialType, settings);
            // English units are written as "0" and metric as "1".
            settings = ReplaceParameter("material units", (processRecord.EnglishUnits ? "0" : "1"), settings);
            settings = ReplaceParameter("thickness", processRecord.Thickness.ToString(System.Globalization.CultureInfo.InvariantCulture), settings);
            StringBuilder sb = new StringBuilder();
            sb.Append(processRecord.Class);
            if (processRecord.TrueHole.XprProcessID != 0)
            {
                sb.Append(" (True Hole)");
            }
            settings = ReplaceParameter("class", sb.ToString(), settings);
            // The value is inverted: IJAbsolute "0" gives ij_mode_absolute=1, and any other value,
            // including a missing one, gives 0. Incremental mode is always set to 1.
            settings = ReplaceParameter("ij_mode_absolute", (ijAbsolute == "0" ? "1" : "0"), settings);
            settings = ReplaceParameter("ij_mode_incremental", "1", settings);
            return settings;
        }

        public string ReplaceParameter(string parameterName, string value, string settings)
        {
            // In multiline mode, each line that begins with "name=" is replaced in full.
            // "material" does not touch "material units=" because "=" must follow the name
            // directly. Since .* also takes a trailing \r, the appended \r keeps CRLF endings:
            // "thickness=0.25\r\n" becomes "thickness=0.5\r\n". The name is inserted as a regex
            // pattern, not as literal text.
            return Regex.Replace(settings, $"^{ parameterName }=.*$", $"{parameterName}={value}\r", RegexOptions.Multiline);
        }

        public XprProcessAndConsumableSet GetProcessRecord(string part)
        {
            try
            {
                // A part with no ID gives an empty string. Int32.Parse then throws, and that error
                // is replaced by "Invalid ID".
                return this.ProcessDataRowConnection.GetRecord(Int32.Parse(GetRecordId(part)));
            }
            catch (Exception)
            {
                throw new Exception("Invalid ID");
            }
        }

        public String GetRecordId(string part)
        {
            // Only the digits after F on the first line starting "G59 V509 F" are captured; when
            // no line matches, the result is empty.
            return Regex.Match(part, @"^G59\sV509\sF(\d+).*$", RegexOptions.Multiline).Groups[1].Value;
        }
    }
}
