using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.ServiceModel.Description;
using System.Windows.Forms;
using System.Xml.Linq;
using BrowserApplications.FormViewer;
using Xunit;

namespace BrowserHelp.Tests
{
    // Through the real BrowserView form (run under Xvfb).
    public class BrowserViewTests : IDisposable
    {
        private const int WM_MOVE = 0x0003, WM_SIZE = 0x0005, WM_SYSCOMMAND = 0x0112;
        private const int SC_MINIMIZE = 0xF020, SC_MAXIMIZE = 0xF030;

        private readonly BrowserView _view = new BrowserView(SystemIcons.Application, "Help", "file:///tmp/help/index.html");

        public void Dispose() => _view.Dispose();

        private void Send(int msg, int wParam, int lParam)
        {
            var m = Message.Create(_view.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            typeof(BrowserView).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_view, new object[] { m });
        }

        [Fact]
        public void OpensDockedOnTheAddress()
        {
            Assert.Equal("file:///tmp/help/index.html", _view.geckoWebBrowser.Text);
            Assert.Equal("Help", _view.Text);
            Assert.Equal(new Rectangle(1024, 0, 342, 555), _view.Bounds);
        }

        [Fact]
        public void ServiceCallsNavigateAndFocus()
        {
            Assert.Equal("Navigated to: file:///tmp/help/other.html", _view.UpdateUrl("file:///tmp/help/other.html"));
            Assert.Equal("file:///tmp/help/other.html", _view.geckoWebBrowser.Text);

            Assert.True(_view.SetFocus());
            Assert.True(_view.Visible);
            Assert.Equal(FormWindowState.Normal, _view.WindowState);
        }

        [Fact]
        public void MaximizeTakesTheMainAreaAndMinimizeDocksAgain()
        {
            Send(WM_SYSCOMMAND, SC_MAXIMIZE, 0);
            Assert.Equal(new Rectangle(0, 0, 1024, 768), _view.Bounds);

            // The maximized window's own WM_SIZE must not be pulled back by the guard.
            Send(WM_SIZE, 0, (738 << 16) | 1008);
            Assert.Equal(new Rectangle(0, 0, 1024, 768), _view.Bounds);

            Send(WM_SYSCOMMAND, SC_MINIMIZE, 0);
            Assert.Equal(new Rectangle(1024, 0, 342, 555), _view.Bounds);
        }

        [Fact]
        public void MaximizeOutsideTheMachineScreensIsLeftToWindows()
        {
            _view.Location = new Point(1400, 0);
            Send(WM_SYSCOMMAND, SC_MAXIMIZE, 0);
            Assert.NotEqual(new Rectangle(0, 0, 1024, 768), _view.Bounds);
        }

        [Fact]
        public void GuardKeepsTheWindowOutOfTheProtectedStrip()
        {
            // Grown downwards into the strip below the dock: cut back to the dock's height at the top.
            _view.Size = new Size(342, 700);
            Send(WM_SIZE, 0, (670 << 16) | 326);
            Assert.Equal(new Rectangle(1024, 0, 342, 555), _view.Bounds);

            // Moved down into the strip: back to the top.
            _view.Location = new Point(1024, 200);
            Send(WM_MOVE, 0, ((200 + 30) << 16) | (1024 + 16));
            Assert.Equal(new Rectangle(1024, 0, 342, 555), _view.Bounds);
        }
    }

    // The second launch's client must reach the first launch's service: WebHelp's app.config and resources.
    public class WebHelpJoinTests
    {
        [Fact]
        public void ClientEndpointIsTheServiceEndpoint()
        {
            var webHelp = Assembly.Load("WebHelp");
            var name = new ResourceManager("BrowserApplications.WebHelp.Properties.Resources", webHelp).GetString("MessageServiceName");
            var endpoints = XDocument.Load(webHelp.Location + ".config").Descendants("client").Elements("endpoint").ToList();

            var endpoint = Assert.Single(endpoints);
            Assert.Equal("net.pipe://localhost/BrowserApplicationMessageService/" + name, (string)endpoint.Attribute("address"));
            Assert.Equal("netNamedPipeBinding", (string)endpoint.Attribute("binding"));

            var client = webHelp.GetType("BrowserApplications.WebHelp.WebHelpControl.IBrowserApplication");
            Assert.Equal((string)endpoint.Attribute("contract"), ContractDescription.GetContract(client).ConfigurationName);
            Assert.Equal(Actions(typeof(BrowserApplications.BrowserApplicationMessageService.IBrowserApplication)), Actions(client));
        }

        private static string[] Actions(Type contract) =>
            ContractDescription.GetContract(contract).Operations.SelectMany(o => o.Messages).Select(m => m.Action).Distinct().OrderBy(a => a).ToArray();
    }
}
