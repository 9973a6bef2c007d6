// Stand-in for Geckofx's browser control (the engine is not rebuilt here): a plain control that
// shows the address it was last sent, with only the members BrowserView uses.
using System.Drawing;
using System.Windows.Forms;

namespace Gecko
{
    public class GeckoWebBrowser : Control
    {
        public bool FrameEventsPropagateToMainWindow { get; set; }

        public bool UseHttpActivityObserver { get; set; }

        public void Navigate(string url)
        {
            Text = url;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }

    public static class Xpcom
    {
        // The engine's start-up from its folder: nothing to start in the stand-in.
        public static void Initialize(string binDirectory)
        {
        }
    }
}
