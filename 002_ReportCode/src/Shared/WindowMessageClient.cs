using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Report.Code.Shared
{
    /// <summary>
    /// Sends commands to the viewer program, the window titled "OrionView", as WM_COPYDATA window
    /// messages. The command text travels as a zero-terminated UTF-16 string; the viewer answers
    /// non-zero when it has done the command. Replies with data come back on the clipboard.
    /// </summary>
    internal class WindowMessageClient
    {
        private const string ViewerWindowTitle = "OrionView";
        private const uint WM_COPYDATA = 0x004A;
        private const uint SMTO_ABORTIFHUNG = 0x0002;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam, uint fuFlags, uint uTimeout, out IntPtr lpdwResult);

        /// <summary>
        /// True when the viewer window is found, answers within timeOut milliseconds and has done
        /// the command; false when it is not running, times out or refuses.
        /// </summary>
        public bool SendWindowMessageToOrionView(string command, int timeOut)
        {
            // What this program still has pending for the window system (such as the clipboard
            // it has just cleared) is done first, so that the viewer's answer comes after it.
            Application.DoEvents();
            IntPtr hWnd = FindWindow(null, ViewerWindowTitle);
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }
            COPYDATASTRUCT data = new COPYDATASTRUCT();
            data.cbData = (command.Length + 1) * 2;
            data.lpData = Marshal.StringToHGlobalUni(command);
            try
            {
                IntPtr result;
                return SendMessageTimeout(hWnd, WM_COPYDATA, IntPtr.Zero, ref data, SMTO_ABORTIFHUNG, (uint)timeOut, out result) != IntPtr.Zero
                    && result != IntPtr.Zero;
            }
            finally
            {
                Marshal.FreeHGlobal(data.lpData);
            }
        }
    }
}
