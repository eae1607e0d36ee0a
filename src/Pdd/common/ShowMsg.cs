/*
 * Shows a message box that closes itself after a delay. ShowMessageBoxTimeout queues
 * CloseMessageBox on the thread pool and then blocks in MessageBox.Show. The worker sleeps for the
 * timeout, looks up a top-level window by the caption, and ends it with EndDialog.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Pdd.common
{
    public class ShowMsg
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool EndDialog(IntPtr hDlg, out IntPtr nResult);
        public void ShowMessageBoxTimeout(string text, string caption, MessageBoxButtons buttons, int timeout)
        {
            // The close job must be queued before Show, because Show does not return until the box
            // is closed.
            ThreadPool.QueueUserWorkItem(new WaitCallback(CloseMessageBox), new CloseState(caption, timeout));
            MessageBox.Show(text, caption, buttons);
        }
        private static void CloseMessageBox(object state)
        {
            CloseState cs = state as CloseState;
            Thread.Sleep(cs.Timeout);
            // The lookup uses the title alone and returns the first window with that caption. If
            // the box was already closed, the handle is zero and nothing happens.
            IntPtr hwnd = FindWindow(null, cs.Caption);
            if (hwnd != IntPtr.Zero)
            {
                IntPtr Result;
                EndDialog(hwnd, out Result);
            }
        }
    }
}
