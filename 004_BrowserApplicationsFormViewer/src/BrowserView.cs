/*
 * Hosts a Gecko browser in a topmost WinForms window that is exposed as an IBrowserApplication
 * service and kept inside a strip at x 1024 sized 342x555. The constructor initializes Xpcom
 * before the first Navigate and then places the window. WndProc intercepts maximize, minimize,
 * size and move messages and passes the proposed bounds to MinReqUIGuard. MinReqUIGuard pulls the
 * window back to top 0 and height 555 whenever it would reach below y 555 to the right of x 1024
 * on a 1366x768 area. The _doneMoveReaction flag keeps the guard's own move from triggering it
 * again.
 */
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using BrowserApplications.BrowserApplicationMessageService;
using EdgeConnectPerformanceTools;
using Gecko;

namespace BrowserApplications.FormViewer
{
    /// <summary>
    /// In single-instance mode, every service call reaches this one form object.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BrowserView : Form, IBrowserApplication
    {
        private ServiceHost _serviceHost;
        private IContainer components;
        public GeckoWebBrowser geckoWebBrowser;

        /// <summary>
        /// Cleared when a primary-screen move triggers the guard; until a later WM_MOVE sees Top 0
        /// and Height at most 555, further moves skip base handling.
        /// </summary>
        private bool _doneMoveReaction = true;

        // Windows message constants
        private const int WM_MOVE = 0x0003;
        private const int WM_SIZE = 0x0005;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_DOUBLECLICKMAXIMIZE = 0xF032;
        private const int SC_RESTORE = 0xF120;

        public BrowserView(Icon icon, string formTitle, string url)
        {
            ProcessorAffinity.SetCPUAffinity(System.Diagnostics.Process.GetCurrentProcess(), 6L); // set to core 1 and 2
            InitializeComponent();

            Text = formTitle;
            Icon = icon;
            ResizeEnd += ResetLocation;

            // Gecko needs this engine setup before Navigate; the "Firefox" path is relative, so it
            // resolves against the working directory.
            Xpcom.Initialize("Firefox\\");

            geckoWebBrowser.Navigate(url);

            ActivateView();
        }

        public void SetUpMessageService(ServiceHost serviceHost)
        {
            _serviceHost = serviceHost;
        }

        public string UpdateUrl(string url)
        {
            geckoWebBrowser.Navigate(url);
            return "Navigated to: " + url;
        }

        /// <summary>
        /// Uses the same bounds that SC_MINIMIZE applies in place of minimizing.
        /// </summary>
        public void ActivateView()
        {
            WindowState = FormWindowState.Normal;
            Location = new Point(1024, 0);
            Size = new Size(342, 555);
            Activate();
        }

        /// <summary>
        /// Minimizing, showing and then restoring brings the window forward; the method returns
        /// true unconditionally.
        /// </summary>
        public bool SetFocus()
        {
            WindowState = FormWindowState.Minimized;
            Show();
            WindowState = FormWindowState.Normal;

            return true;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam == (System.IntPtr)SC_MAXIMIZE ||
                    m.WParam == (System.IntPtr)SC_DOUBLECLICKMAXIMIZE)
                {
                    // When the window's horizontal span overlaps 0..1366, it is sized to 1024x768
                    // at the origin and does not maximize, which leaves the strip at x 1024
                    // uncovered.
                    if (Left + Width >= 0 && Left < 1366)
                    {
                        WindowState = FormWindowState.Normal;
                        Location = new Point(0, 0);
                        Size = new Size(1024, 768);
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                }
                else if (m.WParam == (System.IntPtr)SC_MINIMIZE)
                {
                    WindowState = FormWindowState.Normal;
                    Location = new Point(1024, 0);
                    Size = new Size(342, 555);
                }
                else if (m.WParam == (System.IntPtr)SC_RESTORE)
                {
                   base.WndProc(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else if (m.Msg == WM_SIZE)
            {
                if (Screen.FromControl(this).Equals(Screen.PrimaryScreen))
                {
                    // LParam holds the client width in the low word and the height in the high
                    // word; the extra 16 and 30 turn client size into window size, so 326x516
                    // becomes 342x546. The message is not passed to base here.
                    MinReqUIGuard(Left, Top, ((int) m.LParam << 16 >> 16) + 16, ((int) m.LParam >> 16) + 30);
                }
                else
                {
                   base.WndProc(ref m); 
                }
            }
            else if (m.Msg == WM_MOVE)
            {
                if (Screen.FromControl(this).Equals(Screen.PrimaryScreen) && _doneMoveReaction)
                {
                    _doneMoveReaction = false;
                    // The offsets 16 and 30 change the client origin in LParam into an estimated
                    // window origin.
                    MinReqUIGuard(((int) m.LParam << 16 >> 16) - 16, ((int) m.LParam >> 16) - 30, Width, Height);
                }
                else
                {
                    if (!_doneMoveReaction)
                    {
                        if (Top == 0 && Height <= 555) _doneMoveReaction = true;
                    }
                    else base.WndProc(ref m);
                }                
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void ResetLocation(object sender, System.EventArgs e)
        {
            MinReqUIGuard(Left, Top, Width, Height);
        }

        private void MinReqUIGuard(int left, int top, int width, int height)
        {
            // For example, left 1024, top 300, width 342 and height 555 passes every test, because
            // the bottom edge is at 855, so the window moves to top 0. It keeps the current Left
            // and Width fields, not the parameters.
            if (top < 768 && left < 1366 && left + width > 1024 && top + height > 555)
            {
                WindowState = FormWindowState.Normal;
                Location = new Point(Left, 0);
                Size = new Size(Width, 555);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            geckoWebBrowser = new Gecko.GeckoWebBrowser();
            SuspendLayout();
            // 
            // geckoWebBrowser
            // 
            geckoWebBrowser.Cursor = Cursors.Default;
            geckoWebBrowser.Dock = DockStyle.Fill;
            geckoWebBrowser.FrameEventsPropagateToMainWindow = false;
            geckoWebBrowser.Location = new Point(1, 1);
            geckoWebBrowser.Margin = new Padding(1);
            geckoWebBrowser.Name = "geckoWebBrowser";
            geckoWebBrowser.Size = new Size(324, 514);
            geckoWebBrowser.TabIndex = 0;
            geckoWebBrowser.UseHttpActivityObserver = false;
            // 
            // BrowserView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(326, 516);
            Controls.Add(geckoWebBrowser);
            Location = new Point(1024, 0);
            Name = "BrowserView";
            Padding = new Padding(1);
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ResumeLayout(false);
        }
    }

    public delegate void InterOpBrowserParameterHandling(BrowserView b, Message m);
}
