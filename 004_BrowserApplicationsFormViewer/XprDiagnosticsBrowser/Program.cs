/*
 * XprDiagnosticsBrowser.exe: opens the BrowserView form on the data server's pages (XPR diagnostics).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrowserApplications.FormViewer;

namespace BrowserApplications.XprDiagnosticsBrowser
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new BrowserView(SystemIcons.Application, "XPR Diagnostics", "http://localhost:3579"));
        }
    }
}
