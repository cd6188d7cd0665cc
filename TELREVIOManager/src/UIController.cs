/*
 * Implements IUIController by passing progress and abort calls to Progress, hardware info to
 * MainForm, and message boxes and event pumping to WinForms.
 */
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager
{
    public class UIController: IUIController
    {
        public void BeginWork()
        {
            Progress.BeginWork();
        }

        public void EndWork()
        {
            Progress.EndWork();
        }

        public void SetProgress(int position, int total, string text)
        {
            Progress.SetProgress(position, total, text);
        }

        public void DoEvents()
        {
            // Processes pending window messages so the UI can repaint and react while long work
            // runs on the UI thread.
            Application.DoEvents();
        }

        public void SetHardwareInfo(DeviceInfo info)
        {
            MainForm.SetHardwareInfo(info);
        }

        public DlgResult ShowMessage(string message, string caption, DlgButtons buttons, DlgIcon icon)
        {
            // The casts keep numeric values unchanged, so each Dlg enum value must match the
            // number of its MessageBox counterpart.
            return (DlgResult)MessageBox.Show(message, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public bool Abort { get { return Progress.Abort; } }
    }
}
