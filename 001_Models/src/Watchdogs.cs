/*
 * Asks Windows through the user32 GetSystemMetrics call whether touch input and a mouse are
 * present, and returns the answers as booleans. The class keeps no state, so each call queries the
 * system afresh.
 */
using System.Runtime.InteropServices;

namespace Models
{
    public class Watchdogs
    {
        /// <summary>
        /// Link to the Windows operating system for  - GetSystemMetrics - method
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        public static extern int GetSystemMetrics(int nIndex);
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Watchdogs()
        {
        }

        /// <summary>
        /// Verifies that the touch panel is connected to the workstation.
        /// </summary>
        /// <returns>true if touch panel is connected, otherwise false.</returns>
        public bool TouchScreenActive()
        {
            int digitizerTouchScreenSystemMetric = 95;
            // Any positive result counts as a touch digitizer being present, and zero means
            // absent.
            return (GetSystemMetrics(digitizerTouchScreenSystemMetric) > 0);
        }

        /// <summary>
        /// Verifies that the mouse is connected to the workstation.
        /// </summary>
        /// <returns>true if mouse is connected, otherwise false.</returns>
        public bool MouseActive()
        {
            int numberOfMouseButtonsSystemMetric = 19;
            int mousePresentSystemMetric = 43;
            int numberMouseButtons = GetSystemMetrics(numberOfMouseButtonsSystemMetric);
            // Both the mouse-present metric and the button count must be positive, so a present
            // flag of 1 with 0 buttons still reports no mouse.
            return (GetSystemMetrics(mousePresentSystemMetric) > 0) && (numberMouseButtons > 0);
        }
    }
}
