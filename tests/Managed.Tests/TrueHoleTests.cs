// The real TrueHoleServiceConnection and TrueHoleClient against the conversion service stand-in.
using System.Globalization;
using System.IO;
using System.Threading;
using TrueHoleServiceStub;
using Xunit;

namespace Managed.Tests
{
    /// <summary>
    /// Each test gets a new instance, so every test starts its own service in the constructor and
    /// stops it in Dispose.
    /// </summary>
    public class TrueHoleTests : ChartFolder
    {
        /// <summary>
        /// The tests expect this text in front of the untouched part whenever conversion fails: no
        /// G59 line, an unknown F number, a wrong key, or no configuration at all.
        /// </summary>
        const string Notice = "(Cannot Convert Part)\n (Check Your subscription key)\n";
        const string Settings = "material=AL\r\nmaterial units=1\r\nthickness=1\r\nclass=x\r\nij_mode_absolute=0\r\nij_mode_incremental=0\r\n";
        const string Part = "G59 V509 F1002\nG00 X1 Y1\nG03 X2 Y1 I0.5 J0\n";
        readonly TrueHoleService _service = new TrueHoleService("test-key");

        public TrueHoleTests()
        {
            _service.Start(0);
        }

        public override void Dispose()
        {
            File.Delete("TrueHoleClient.json");
            _service.Stop();
            base.Dispose();
        }

        /// <summary>
        /// The connection is built with no arguments, so this file is how it gets the key and the
        /// running service's BaseUri; a null key leaves no file, so the connection starts
        /// unconfigured.
        /// </summary>
        TrueHoleServiceConnection Connection(string key)
        {
            File.Delete("TrueHoleClient.json");
            if (key != null)
                File.WriteAllText("TrueHoleClient.json", "{\"subscriptionKey\": \"" + key + "\", \"baseURI\": \"" + _service.BaseUri + "\"}");
            return new TrueHoleServiceConnection();
        }

        [Fact]
        public void Convert_SendsSettingsOfThePartsRecord_ReturnsTheServicesPart()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma, yet the expected thickness stays 0.25;
            // the finally block restores the thread's culture for later tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var converted = Connection("test-key").Convert(Settings, Part, "{\"IJAbsolute\": \"0\"}");
                // Each settings line comes back in parentheses with the service's values, not the
                // ones sent, followed by the part unchanged.
                Assert.Equal("(material=MS)\n(material units=0)\n(thickness=0.25)\n(class=130A O2/Air (True Hole))\n(ij_mode_absolute=1)\n(ij_mode_incremental=1)\n" + Part, converted);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Convert_ReturnsTheNoticeAndPart_WhenItCannotConvert()
        {
            var noPart = "G00 X1 Y1\n";
            Assert.Equal(Notice + noPart, Connection("test-key").Convert(Settings, noPart, "{}"));
            Assert.Equal(Notice + "G59 V509 F9999\n", Connection("test-key").Convert(Settings, "G59 V509 F9999\n", "{}"));
            Assert.Equal(Notice + Part, Connection("wrong-key").Convert(Settings, Part, "{}"));
            var unconfigured = Connection(null);
            Assert.False(unconfigured.SubscriptionExists());
            Assert.Equal(Notice + Part, unconfigured.Convert(Settings, Part, "{}"));
        }
    }
}
