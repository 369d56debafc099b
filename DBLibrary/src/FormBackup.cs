/*
 * A modal dialog that either runs a backup now, to a file the user chooses, or puts the backup off
 * until tomorrow. The folder button fills in the path. OK checks that the folder exists and that
 * the file name has no Cyrillic letters. It then calls Backup.ScheduleBackup while a progress bar
 * shows, and stores the next backup date from the configured period. Checking the tomorrow option
 * greys out the path controls, and OK then stores only tomorrow's date. Settings are loaded on
 * first need before each write, and Result tells the caller afterwards whether a backup succeeded.
 */
namespace DBLibrary
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Threading;
	using System.Windows.Forms;
	using CommonLibrary;

	public class FormBackup : Form
	{
		public FormBackup()
		{
			// The culture is set before InitializeComponent so the resources load in the chosen
			// language.
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Read by the caller after the dialog closes.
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
			ResourceManager resources = new ResourceManager(typeof(FormBackup));
			lab_Warn = new Label();
			rad_Now = new RadioButton();
			rad_Tomorrow = new RadioButton();
			txt_FileName = new TextBox();
			btn_Select = new Button();
			btn_OK = new Button();
			btn_Cancel = new Button();
			SuspendLayout();
			lab_Warn.AccessibleDescription = resources.GetString("lab_Warn.AccessibleDescription");
			lab_Warn.AccessibleName = resources.GetString("lab_Warn.AccessibleName");
			lab_Warn.Anchor = (AnchorStyles)resources.GetObject("lab_Warn.Anchor");
			lab_Warn.AutoSize = (bool)resources.GetObject("lab_Warn.AutoSize");
			lab_Warn.Dock = (DockStyle)resources.GetObject("lab_Warn.Dock");
			lab_Warn.Enabled = (bool)resources.GetObject("lab_Warn.Enabled");
			lab_Warn.Font = (Font)resources.GetObject("lab_Warn.Font");
			lab_Warn.Image = (Image)resources.GetObject("lab_Warn.Image");
			lab_Warn.ImageAlign = (ContentAlignment)resources.GetObject("lab_Warn.ImageAlign");
			lab_Warn.ImageIndex = (int)resources.GetObject("lab_Warn.ImageIndex");
			lab_Warn.ImeMode = (ImeMode)resources.GetObject("lab_Warn.ImeMode");
			lab_Warn.Location = (Point)resources.GetObject("lab_Warn.Location");
			lab_Warn.Name = "lab_Warn";
			lab_Warn.RightToLeft = (RightToLeft)resources.GetObject("lab_Warn.RightToLeft");
			lab_Warn.Size = (Size)resources.GetObject("lab_Warn.Size");
			lab_Warn.TabIndex = (int)resources.GetObject("lab_Warn.TabIndex");
			lab_Warn.Text = resources.GetString("lab_Warn.Text");
			lab_Warn.TextAlign = (ContentAlignment)resources.GetObject("lab_Warn.TextAlign");
			lab_Warn.Visible = (bool)resources.GetObject("lab_Warn.Visible");
			rad_Now.AccessibleDescription = resources.GetString("rad_Now.AccessibleDescription");
			rad_Now.AccessibleName = resources.GetString("rad_Now.AccessibleName");
			rad_Now.Anchor = (AnchorStyles)resources.GetObject("rad_Now.Anchor");
			rad_Now.Appearance = (Appearance)resources.GetObject("rad_Now.Appearance");
			rad_Now.BackgroundImage = (Image)resources.GetObject("rad_Now.BackgroundImage");
			rad_Now.CheckAlign = (ContentAlignment)resources.GetObject("rad_Now.CheckAlign");
			rad_Now.Checked = true;
			rad_Now.Dock = (DockStyle)resources.GetObject("rad_Now.Dock");
			rad_Now.Enabled = (bool)resources.GetObject("rad_Now.Enabled");
			rad_Now.FlatStyle = (FlatStyle)resources.GetObject("rad_Now.FlatStyle");
			rad_Now.Font = (Font)resources.GetObject("rad_Now.Font");
			rad_Now.Image = (Image)resources.GetObject("rad_Now.Image");
			rad_Now.ImageAlign = (ContentAlignment)resources.GetObject("rad_Now.ImageAlign");
			rad_Now.ImageIndex = (int)resources.GetObject("rad_Now.ImageIndex");
			rad_Now.ImeMode = (ImeMode)resources.GetObject("rad_Now.ImeMode");
			rad_Now.Location = (Point)resources.GetObject("rad_Now.Location");
			rad_Now.Name = "rad_Now";
			rad_Now.RightToLeft = (RightToLeft)resources.GetObject("rad_Now.RightToLeft");
			rad_Now.Size = (Size)resources.GetObject("rad_Now.Size");
			rad_Now.TabIndex = (int)resources.GetObject("rad_Now.TabIndex");
			rad_Now.TabStop = true;
			rad_Now.Text = resources.GetString("rad_Now.Text");
			rad_Now.TextAlign = (ContentAlignment)resources.GetObject("rad_Now.TextAlign");
			rad_Now.Visible = (bool)resources.GetObject("rad_Now.Visible");
			rad_Tomorrow.AccessibleDescription = resources.GetString("rad_Tomorrow.AccessibleDescription");
			rad_Tomorrow.AccessibleName = resources.GetString("rad_Tomorrow.AccessibleName");
			rad_Tomorrow.Anchor = (AnchorStyles)resources.GetObject("rad_Tomorrow.Anchor");
			rad_Tomorrow.Appearance = (Appearance)resources.GetObject("rad_Tomorrow.Appearance");
			rad_Tomorrow.BackgroundImage = (Image)resources.GetObject("rad_Tomorrow.BackgroundImage");
			rad_Tomorrow.CheckAlign = (ContentAlignment)resources.GetObject("rad_Tomorrow.CheckAlign");
			rad_Tomorrow.Dock = (DockStyle)resources.GetObject("rad_Tomorrow.Dock");
			rad_Tomorrow.Enabled = (bool)resources.GetObject("rad_Tomorrow.Enabled");
			rad_Tomorrow.FlatStyle = (FlatStyle)resources.GetObject("rad_Tomorrow.FlatStyle");
			rad_Tomorrow.Font = (Font)resources.GetObject("rad_Tomorrow.Font");
			rad_Tomorrow.Image = (Image)resources.GetObject("rad_Tomorrow.Image");
			rad_Tomorrow.ImageAlign = (ContentAlignment)resources.GetObject("rad_Tomorrow.ImageAlign");
			rad_Tomorrow.ImageIndex = (int)resources.GetObject("rad_Tomorrow.ImageIndex");
			rad_Tomorrow.ImeMode = (ImeMode)resources.GetObject("rad_Tomorrow.ImeMode");
			rad_Tomorrow.Location = (Point)resources.GetObject("rad_Tomorrow.Location");
			rad_Tomorrow.Name = "rad_Tomorrow";
			rad_Tomorrow.RightToLeft = (RightToLeft)resources.GetObject("rad_Tomorrow.RightToLeft");
			rad_Tomorrow.Size = (Size)resources.GetObject("rad_Tomorrow.Size");
			rad_Tomorrow.TabIndex = (int)resources.GetObject("rad_Tomorrow.TabIndex");
			rad_Tomorrow.Text = resources.GetString("rad_Tomorrow.Text");
			rad_Tomorrow.TextAlign = (ContentAlignment)resources.GetObject("rad_Tomorrow.TextAlign");
			rad_Tomorrow.Visible = (bool)resources.GetObject("rad_Tomorrow.Visible");
			rad_Tomorrow.CheckedChanged += new EventHandler(rad_Tomorrow_CheckedChanged);
			txt_FileName.AccessibleDescription = resources.GetString("txt_FileName.AccessibleDescription");
			txt_FileName.AccessibleName = resources.GetString("txt_FileName.AccessibleName");
			txt_FileName.Anchor = (AnchorStyles)resources.GetObject("txt_FileName.Anchor");
			txt_FileName.AutoSize = (bool)resources.GetObject("txt_FileName.AutoSize");
			txt_FileName.BackgroundImage = (Image)resources.GetObject("txt_FileName.BackgroundImage");
			txt_FileName.Dock = (DockStyle)resources.GetObject("txt_FileName.Dock");
			txt_FileName.Enabled = (bool)resources.GetObject("txt_FileName.Enabled");
			txt_FileName.Font = (Font)resources.GetObject("txt_FileName.Font");
			txt_FileName.ImeMode = (ImeMode)resources.GetObject("txt_FileName.ImeMode");
			txt_FileName.Location = (Point)resources.GetObject("txt_FileName.Location");
			txt_FileName.MaxLength = (int)resources.GetObject("txt_FileName.MaxLength");
			txt_FileName.Multiline = (bool)resources.GetObject("txt_FileName.Multiline");
			txt_FileName.Name = "txt_FileName";
			txt_FileName.PasswordChar = (char)resources.GetObject("txt_FileName.PasswordChar");
			txt_FileName.RightToLeft = (RightToLeft)resources.GetObject("txt_FileName.RightToLeft");
			txt_FileName.ScrollBars = (ScrollBars)resources.GetObject("txt_FileName.ScrollBars");
			txt_FileName.Size = (Size)resources.GetObject("txt_FileName.Size");
			txt_FileName.TabIndex = (int)resources.GetObject("txt_FileName.TabIndex");
			txt_FileName.Text = resources.GetString("txt_FileName.Text");
			txt_FileName.TextAlign = (HorizontalAlignment)resources.GetObject("txt_FileName.TextAlign");
			txt_FileName.Visible = (bool)resources.GetObject("txt_FileName.Visible");
			txt_FileName.WordWrap = (bool)resources.GetObject("txt_FileName.WordWrap");
			txt_FileName.KeyDown += new KeyEventHandler(txt_FileName_KeyDown);
			btn_Select.AccessibleDescription = resources.GetString("btn_Select.AccessibleDescription");
			btn_Select.AccessibleName = resources.GetString("btn_Select.AccessibleName");
			btn_Select.Anchor = (AnchorStyles)resources.GetObject("btn_Select.Anchor");
			btn_Select.BackgroundImage = (Image)resources.GetObject("btn_Select.BackgroundImage");
			btn_Select.Dock = (DockStyle)resources.GetObject("btn_Select.Dock");
			btn_Select.Enabled = (bool)resources.GetObject("btn_Select.Enabled");
			btn_Select.FlatStyle = (FlatStyle)resources.GetObject("btn_Select.FlatStyle");
			btn_Select.Font = (Font)resources.GetObject("btn_Select.Font");
			btn_Select.Image = (Image)resources.GetObject("btn_Select.Image");
			btn_Select.ImageAlign = (ContentAlignment)resources.GetObject("btn_Select.ImageAlign");
			btn_Select.ImageIndex = (int)resources.GetObject("btn_Select.ImageIndex");
			btn_Select.ImeMode = (ImeMode)resources.GetObject("btn_Select.ImeMode");
			btn_Select.Location = (Point)resources.GetObject("btn_Select.Location");
			btn_Select.Name = "btn_Select";
			btn_Select.RightToLeft = (RightToLeft)resources.GetObject("btn_Select.RightToLeft");
			btn_Select.Size = (Size)resources.GetObject("btn_Select.Size");
			btn_Select.TabIndex = (int)resources.GetObject("btn_Select.TabIndex");
			btn_Select.Text = resources.GetString("btn_Select.Text");
			btn_Select.TextAlign = (ContentAlignment)resources.GetObject("btn_Select.TextAlign");
			btn_Select.Visible = (bool)resources.GetObject("btn_Select.Visible");
			btn_Select.Click += new EventHandler(btn_Select_Click);
			btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
			btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
			btn_OK.Anchor = (AnchorStyles)resources.GetObject("btn_OK.Anchor");
			btn_OK.BackgroundImage = (Image)resources.GetObject("btn_OK.BackgroundImage");
			btn_OK.DialogResult = DialogResult.OK;
			btn_OK.Dock = (DockStyle)resources.GetObject("btn_OK.Dock");
			btn_OK.Enabled = (bool)resources.GetObject("btn_OK.Enabled");
			btn_OK.FlatStyle = (FlatStyle)resources.GetObject("btn_OK.FlatStyle");
			btn_OK.Font = (Font)resources.GetObject("btn_OK.Font");
			btn_OK.Image = (Image)resources.GetObject("btn_OK.Image");
			btn_OK.ImageAlign = (ContentAlignment)resources.GetObject("btn_OK.ImageAlign");
			btn_OK.ImageIndex = (int)resources.GetObject("btn_OK.ImageIndex");
			btn_OK.ImeMode = (ImeMode)resources.GetObject("btn_OK.ImeMode");
			btn_OK.Location = (Point)resources.GetObject("btn_OK.Location");
			btn_OK.Name = "btn_OK";
			btn_OK.RightToLeft = (RightToLeft)resources.GetObject("btn_OK.RightToLeft");
			btn_OK.Size = (Size)resources.GetObject("btn_OK.Size");
			btn_OK.TabIndex = (int)resources.GetObject("btn_OK.TabIndex");
			btn_OK.Text = resources.GetString("btn_OK.Text");
			btn_OK.TextAlign = (ContentAlignment)resources.GetObject("btn_OK.TextAlign");
			btn_OK.Visible = (bool)resources.GetObject("btn_OK.Visible");
			btn_OK.Click += new EventHandler(btn_OK_Click);
			btn_Cancel.AccessibleDescription = resources.GetString("btn_Cancel.AccessibleDescription");
			btn_Cancel.AccessibleName = resources.GetString("btn_Cancel.AccessibleName");
			btn_Cancel.Anchor = (AnchorStyles)resources.GetObject("btn_Cancel.Anchor");
			btn_Cancel.BackgroundImage = (Image)resources.GetObject("btn_Cancel.BackgroundImage");
			btn_Cancel.DialogResult = DialogResult.Cancel;
			btn_Cancel.Dock = (DockStyle)resources.GetObject("btn_Cancel.Dock");
			btn_Cancel.Enabled = (bool)resources.GetObject("btn_Cancel.Enabled");
			btn_Cancel.FlatStyle = (FlatStyle)resources.GetObject("btn_Cancel.FlatStyle");
			btn_Cancel.Font = (Font)resources.GetObject("btn_Cancel.Font");
			btn_Cancel.Image = (Image)resources.GetObject("btn_Cancel.Image");
			btn_Cancel.ImageAlign = (ContentAlignment)resources.GetObject("btn_Cancel.ImageAlign");
			btn_Cancel.ImageIndex = (int)resources.GetObject("btn_Cancel.ImageIndex");
			btn_Cancel.ImeMode = (ImeMode)resources.GetObject("btn_Cancel.ImeMode");
			btn_Cancel.Location = (Point)resources.GetObject("btn_Cancel.Location");
			btn_Cancel.Name = "btn_Cancel";
			btn_Cancel.RightToLeft = (RightToLeft)resources.GetObject("btn_Cancel.RightToLeft");
			btn_Cancel.Size = (Size)resources.GetObject("btn_Cancel.Size");
			btn_Cancel.TabIndex = (int)resources.GetObject("btn_Cancel.TabIndex");
			btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
			btn_Cancel.TextAlign = (ContentAlignment)resources.GetObject("btn_Cancel.TextAlign");
			btn_Cancel.Visible = (bool)resources.GetObject("btn_Cancel.Visible");
			AcceptButton = btn_OK;
			AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			AccessibleName = resources.GetString("$this.AccessibleName");
			AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
			AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
			AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
			AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
			BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			ClientSize = (Size)resources.GetObject("$this.ClientSize");
			Controls.Add(btn_Cancel);
			Controls.Add(btn_OK);
			Controls.Add(btn_Select);
			Controls.Add(txt_FileName);
			Controls.Add(rad_Tomorrow);
			Controls.Add(rad_Now);
			Controls.Add(lab_Warn);
			Enabled = (bool)resources.GetObject("$this.Enabled");
			Font = (Font)resources.GetObject("$this.Font");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
			Location = (Point)resources.GetObject("$this.Location");
			MaximizeBox = false;
			MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
			MinimizeBox = false;
			MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
			Name = "FormBackup";
			RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
			StartPosition = (FormStartPosition)resources.GetObject("$this.StartPosition");
			Text = resources.GetString("$this.Text");
			ResumeLayout(false);
		}

		private void btn_Select_Click(object sender, EventArgs e)
		{
			FolderBrowser fb = new FolderBrowser();
			// The picker yields only a folder, so a fixed file name is appended to it; any other
			// name has to be typed by hand.
			if (fb.ShowDialog() == DialogResult.OK)
				txt_FileName.Text = Path.Combine(Path.GetFullPath(fb.DirectoryPath), "FiDi.gbk");			
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (rad_Now.Checked)
			{
				// The empty check must come first, because GetDirectoryName throws on an empty
				// string.
				if (txt_FileName.Text == "" || !Directory.Exists(Path.GetDirectoryName(txt_FileName.Text))) {
					ShowMessage.Error(LocalManager.GetString("PathDoesntExist"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
					// btn_OK carries DialogResult.OK, so resetting it to None keeps the dialog
					// open after a rejected path.
					DialogResult = DialogResult.None;
					return;
				}
				// A path ending in a separator gives an empty name here, so the loop below finds
				// nothing to reject.
				string file = Path.GetFileName(txt_FileName.Text);
				for (int i = 0; i < file.Length; i++)
				{
					// Only the file name is checked for Cyrillic letters; the folder part of the
					// path may contain them.
					if (kir.IndexOf(file[i], 0, kir.Length) >= 0)
					{
						ShowMessage.Error(LocalManager.GetString("Cyrillic"), MessageBoxButtons.OK,
							MessageBoxDefaultButton.Button1);
						DialogResult = DialogResult.None;
						txt_FileName.SelectAll();
						return;
					}
				}
				// Cancel stays disabled from here on, whether the backup succeeds or fails.
				btn_Cancel.Enabled = false;
				SL_ProgressBar pb = new SL_ProgressBar();
				String loc = LocalManager.GetString("Backup");
				pb.Init(loc, 50);
				pb.Run();
				try
				{
					Backup.ScheduleBackup(txt_FileName.Text, pb);
					pb.Stop();
					ShowMessage.Info(LocalManager.GetString("BackupDone"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
					result = true;

					if (!Settings.IsLoaded)
						Settings.LoadSettings();
					// Example: Weeks with value 2 gives today plus 14 days.
					DateTime dt = DateTime.Today;
					// If the units match none of the three branches, dt stays today.
					if(Settings.Doc.BackupPeriodUnits == PeriodUnits.Days)
						dt = dt.AddDays(Settings.Doc.BackupPeriodValue);
					else if (Settings.Doc.BackupPeriodUnits == PeriodUnits.Weeks)
						dt = dt.AddDays(Settings.Doc.BackupPeriodValue * 7);
					else if (Settings.Doc.BackupPeriodUnits == PeriodUnits.Months)
						dt = dt.AddMonths(Settings.Doc.BackupPeriodValue);
					// The date is stored as text in the current culture's short date format.
					Settings.Doc.NextDate = dt.ToShortDateString();
					Settings.SaveSettings();
				}
				catch (Exception)
				{
					// NextDate is left unchanged, and DialogResult is not reset, so the dialog
					// still closes with OK.
					result = false;
					ShowMessage.Error(LocalManager.GetString("BackupError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				}
				finally
				{
					pb.Stop();
				}
			}
			else
			{
				if (!Settings.IsLoaded)
					Settings.LoadSettings();
				// Putting the backup off always means tomorrow and ignores the configured period.
				Settings.Doc.NextDate = DateTime.Today.AddDays(1).ToShortDateString();
				Settings.SaveSettings();
			}
		}

		private void txt_FileName_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = false;
		}

		private void rad_Tomorrow_CheckedChanged(object sender, EventArgs e)
		{
			// Checking rad_Now unchecks rad_Tomorrow, which raises this event again and turns the
			// controls back on.
			if (rad_Tomorrow.Checked)
				lab_Warn.Enabled = txt_FileName.Enabled = btn_Select.Enabled = false;
			else
				lab_Warn.Enabled = txt_FileName.Enabled = btn_Select.Enabled = true;
		}		

		private RadioButton rad_Now;
		private RadioButton rad_Tomorrow;
		private TextBox txt_FileName;
		private Button btn_Select;
		private Button btn_OK;
		private Label lab_Warn;
		private Button btn_Cancel;
		
		/// <summary>
		/// This is true only after a successful backup. Choosing tomorrow leaves it false.
		/// </summary>
		private bool result = false;

		/// <summary>
		/// The characters rejected in the file name, lower case first and then upper case.
		/// </summary>
		private string kir = "йцукенгшщзхъфывапролджэячсмитьбюёЙЦУКЕНГШЩЗХЪФЫВАПРОЛДЖЭЯЧСМИТЬБЮЁ";
		
		/// <summary>
		/// Nothing in this class assigns it, so Dispose skips it while it is null.
		/// </summary>
		private System.ComponentModel.Container components = null;
	}
}
