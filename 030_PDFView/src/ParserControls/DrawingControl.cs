/*
 * Turns painting of a Windows Forms control off and on by sending WM_SETREDRAW to its window
 * handle; ResumeDrawing then calls Refresh so changes made while suspended are repainted.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    internal class DrawingControl
    {
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        public static extern int SendMessage(nint hWnd, int wMsg, bool wParam, int lParam);

        public static void SuspendDrawing(Control parent)
        {
            _ = SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(Control parent)
        {
            _ = SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }
    }
}
