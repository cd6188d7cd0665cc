using TELREVIO.Manager.Structure;

namespace TELREVIO.Core
{
    /// <summary>
    /// Same values as System.Windows.Forms.DialogResult.
    /// </summary>
    public enum DlgResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }

    /// <summary>
    /// Same values as System.Windows.Forms.MessageBoxButtons.
    /// </summary>
    public enum DlgButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5
    }

    /// <summary>
    /// Same values as System.Windows.Forms.MessageBoxIcon.
    /// </summary>
    public enum DlgIcon
    {
        None = 0,
        Error = 16,
        Question = 32,
        Warning = 48,
        Information = 64
    }

    /// <summary>
    /// What the core needs from the windows: progress, device information and messages.
    /// </summary>
    public interface IUIController
    {
        void BeginWork();
        void EndWork();
        void SetProgress(int position, int total, string text);
        void DoEvents();
        void SetHardwareInfo(DeviceInfo info);
        DlgResult ShowMessage(string message, string caption, DlgButtons buttons, DlgIcon icon);
        bool Abort { get; }
    }

    /// <summary>
    /// Relays the core's calls to the registered controller; without one they do nothing, Abort is
    /// false and ShowMessage answers None.
    /// </summary>
    public static class UIController
    {
        #region Fields

        private static IUIController controller;

        #endregion

        #region Methods

        public static void RegisterController(IUIController uiController)
        {
            controller = uiController;
        }

        public static void BeginWork()
        {
            if (controller != null) controller.BeginWork();
        }

        public static void EndWork()
        {
            if (controller != null) controller.EndWork();
        }

        public static void SetProgress(int position, int total, string text)
        {
            if (controller != null) controller.SetProgress(position, total, text);
        }

        public static void DoEvents()
        {
            if (controller != null) controller.DoEvents();
        }

        public static void SetHardwareInfo(DeviceInfo info)
        {
            if (controller != null) controller.SetHardwareInfo(info);
        }

        public static DlgResult ShowMessage(string message, string caption, DlgButtons buttons, DlgIcon icon)
        {
            return controller != null ? controller.ShowMessage(message, caption, buttons, icon) : DlgResult.None;
        }

        public static bool Abort
        {
            get { return controller != null && controller.Abort; }
        }

        #endregion
    }
}
