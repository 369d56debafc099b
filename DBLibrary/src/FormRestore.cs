/*
 * Dialog that takes a backup file path, typed in or picked, and hands it to Backup.ScheduleRestore
 * together with a progress window. The OK handler first checks that the file exists and keeps the
 * dialog open if it does not. After any restore attempt the dialog closes with OK whatever the
 * outcome, so callers must read Result to learn whether the restore succeeded.
 */
namespace DBLibrary
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using CommonLibrary;

	/// <summary>
	/// Восстановление базы из файла резервной копии
	/// </summary>
	public class FormRestore : Form
	{
		public FormRestore()
		{
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// true только после успешного восстановления
		/// </summary>
		public bool Result
		{
			get
			{
				return result;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lab_File = new Label();
			txt_FileName = new TextBox();
			btn_Select = new Button();
			btn_OK = new Button();
			btn_Cancel = new Button();
			SuspendLayout();
			lab_File.Location = new Point(8, 12);
			lab_File.Name = "lab_File";
			lab_File.Size = new Size(376, 16);
			lab_File.TabIndex = 0;
			lab_File.Text = "Backup file:";
			txt_FileName.Location = new Point(8, 32);
			txt_FileName.Name = "txt_FileName";
			txt_FileName.Size = new Size(344, 20);
			txt_FileName.TabIndex = 1;
			txt_FileName.Text = "";
			btn_Select.Location = new Point(356, 31);
			btn_Select.Name = "btn_Select";
			btn_Select.Size = new Size(28, 22);
			btn_Select.TabIndex = 2;
			btn_Select.Text = "...";
			btn_Select.Click += new EventHandler(btn_Select_Click);
			btn_OK.DialogResult = DialogResult.OK;
			btn_OK.Location = new Point(224, 68);
			btn_OK.Name = "btn_OK";
			btn_OK.Size = new Size(75, 23);
			btn_OK.TabIndex = 3;
			btn_OK.Text = "OK";
			btn_OK.Click += new EventHandler(btn_OK_Click);
			btn_Cancel.DialogResult = DialogResult.Cancel;
			btn_Cancel.Location = new Point(309, 68);
			btn_Cancel.Name = "btn_Cancel";
			btn_Cancel.Size = new Size(75, 23);
			btn_Cancel.TabIndex = 4;
			btn_Cancel.Text = "Cancel";
			AcceptButton = btn_OK;
			CancelButton = btn_Cancel;
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(392, 101);
			Controls.Add(btn_Cancel);
			Controls.Add(btn_OK);
			Controls.Add(btn_Select);
			Controls.Add(txt_FileName);
			Controls.Add(lab_File);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormRestore";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Restore";
			ResumeLayout(false);
		}

		private void btn_Select_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			// Backup files (*.gbk) are offered first, with all files as the second choice.
			dlg.Filter = "Backup (*.gbk)|*.gbk|*.*|*.*";
			if (dlg.ShowDialog() == DialogResult.OK)
				txt_FileName.Text = dlg.FileName;
			dlg.Dispose();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txt_FileName.Text))
			{
				ShowMessage.Error(LocalManager.GetString("PathDoesntExist"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				// Диалог остается открытым
				DialogResult = DialogResult.None;
				return;
			}
			// Cancel stays disabled while the restore runs, and the finally block re-enables it on
			// every path.
			btn_Cancel.Enabled = false;
			SL_ProgressBar pb = new SL_ProgressBar();
			// The dialog's title becomes the progress caption, and the bar wraps after 50 steps.
			pb.Init(Text, 50);
			try
			{
				// ScheduleRestore сама спрашивает подтверждение (SureToRestore)
				result = Backup.ScheduleRestore(txt_FileName.Text, pb);
				// The progress window is closed before the result message, on both the success
				// path and the failure path.
				pb.Stop();
				if (result)
					ShowMessage.Info(LocalManager.GetString("FileWasRestored"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			catch (Exception)
			{
				// An exception counts as failure, so Result is false even if an earlier attempt
				// had set it true.
				result = false;
				pb.Stop();
				ShowMessage.Error(LocalManager.GetString("FileWasNotRestored"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			finally
			{
				btn_Cancel.Enabled = true;
			}
		}

		private Label lab_File;
		private TextBox txt_FileName;
		private Button btn_Select;
		private Button btn_OK;
		private Button btn_Cancel;

		private bool result = false;

		private System.ComponentModel.Container components = null;
	}
}
