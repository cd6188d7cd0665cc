using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELREVIO.Manager.Controls
{
	/// <summary>
	/// Covers the editors while work runs: a bar, a text and a Stop button that sets Abort. The
	/// static members act on the active instance (Activate).
	/// </summary>
	public class Progress : Control
	{
		#region Fields

		private static Progress active;

		private Panel pnlCenter;
		private Label lblText;
		private ProgressBar bar;
		private Button btnStop;

		private bool abort;

		#endregion

		#region Events

		public event EventHandler OnWorkBegin;
		public event EventHandler OnWorkEnd;

		#endregion

		#region Constructor

		/// <summary>
		/// The first instance is the active one until another is activated (a form is not
		/// activated without a window manager, as under a bare Xvfb).
		/// </summary>
		public Progress()
		{
			InitializeComponent();
			if (active == null) active = this;
		}

		#endregion

		#region InitializeComponent Method

		private void InitializeComponent()
		{
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.lblText = new System.Windows.Forms.Label();
			this.bar = new System.Windows.Forms.ProgressBar();
			this.btnStop = new System.Windows.Forms.Button();
			this.pnlCenter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(0, 0);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(300, 20);
			// 
			// bar
			// 
			this.bar.Location = new System.Drawing.Point(0, 24);
			this.bar.Name = "bar";
			this.bar.Size = new System.Drawing.Size(300, 20);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(225, 52);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.Text = "@stop";
			this.btnStop.Click += new System.EventHandler(this.StopClick);
			// 
			// pnlCenter
			// 
			this.pnlCenter.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlCenter.Controls.Add(this.lblText);
			this.pnlCenter.Controls.Add(this.bar);
			this.pnlCenter.Controls.Add(this.btnStop);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(300, 76);
			// 
			// Progress
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pnlCenter);
			this.pnlCenter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Static Members

		/// <summary>
		/// True once Stop was clicked during the work of the active instance.
		/// </summary>
		public static bool Abort
		{
			get { return active != null && active.abort; }
		}

		public static void BeginWork()
		{
			if (active != null) active.Begin();
		}

		public static void EndWork()
		{
			if (active != null) active.End();
		}

		public static void SetProgress(int position, int total, string text)
		{
			if (active != null) active.ShowStep(position, total, text);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Makes this instance the one the static members act on.
		/// </summary>
		public void Activate()
		{
			active = this;
		}

		private void Begin()
		{
			abort = false;
			btnStop.Enabled = true;
			ShowStep(0, 1, string.Empty);
			BringToFront();
			if (OnWorkBegin != null) OnWorkBegin(this, EventArgs.Empty);
		}

		private void End()
		{
			SendToBack();
			if (OnWorkEnd != null) OnWorkEnd(this, EventArgs.Empty);
		}

		private void ShowStep(int position, int total, string text)
		{
			bar.Maximum = Math.Max(total, 1);
			bar.Value = Math.Max(0, Math.Min(position, bar.Maximum));
			lblText.Text = text;
			Refresh();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			pnlCenter.Location = new Point((Width - pnlCenter.Width) / 2, (Height - pnlCenter.Height) / 2);
		}

		private void StopClick(object sender, EventArgs e)
		{
			abort = true;
			btnStop.Enabled = false;
		}

		#endregion
	}
}
