/*
 * Dialog for creating or editing one diary's name and RTF notes. LoadData must run before OK is
 * pressed, because it creates or fetches the Diary that btn_OK_Click fills and saves. The form
 * closes only after a successful save, and then WasCreated or WasChanged tells the caller which
 * case applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FieldDiary
{
	/// <summary>
	/// Создание и редактирование дневника
	/// </summary>
	public class FormDiary : System.Windows.Forms.Form
	{
		private Label lab_Name;
		private TextBox txt_Name;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private Button btn_OK;
		private Button btn_Cancel;

		private Diary diary;
		private bool is_new = false;
		private bool was_created = false;
		private bool was_changed = false;

		public FormDiary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Загрузить дневник; Guid.Empty - новый дневник
		/// </summary>
		public void LoadData(Guid DiaryGuid)
		{
			// Guid.Empty means a new, unsaved Diary; any other value is fetched with
			// Diary.GetByGuid.
			is_new = (DiaryGuid == Guid.Empty);
			if (is_new)
				diary = new Diary();
			else
				diary = Diary.GetByGuid(DiaryGuid);
			txt_Name.Text = diary.Name;
			ctrl_Notes.RTFText = diary.Notes;
		}

		/// <summary>
		/// Создан новый дневник
		/// </summary>
		public bool WasCreated
		{
			get { return was_created; }
		}

		/// <summary>
		/// Дневник изменен
		/// </summary>
		public bool WasChanged
		{
			get { return was_changed; }
		}

		private void InitializeComponent()
		{
			this.lab_Name = new Label();
			this.txt_Name = new TextBox();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.SuspendLayout();
			this.lab_Name.Location = new Point(8, 11);
			this.lab_Name.Size = new Size(80, 20);
			this.lab_Name.Text = "Name:";
			this.txt_Name.Location = new Point(96, 8);
			this.txt_Name.Size = new Size(400, 20);
			this.txt_Name.MaxLength = 200;
			this.ctrl_Notes.Location = new Point(8, 40);
			this.ctrl_Notes.Size = new Size(488, 280);
			this.btn_OK.Location = new Point(336, 330);
			this.btn_OK.Size = new Size(75, 24);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(421, 330);
			this.btn_Cancel.Size = new Size(75, 24);
			this.btn_Cancel.Text = "Cancel";
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(504, 362);
			this.Controls.AddRange(new Control[] { this.lab_Name, this.txt_Name, this.ctrl_Notes, this.btn_OK, this.btn_Cancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Diary";
			this.ResumeLayout(false);
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			diary.Name = txt_Name.Text;
			diary.Notes = ctrl_Notes.RTFText;
			if (diary.Save())
			{
				// Exactly one flag becomes true: a new diary sets WasCreated and an existing one
				// sets WasChanged.
				was_created = is_new;
				was_changed = !is_new;
				// The OK button has no preset DialogResult, so this line is the only way the form
				// closes with OK. After a failed save the form stays open.
				DialogResult = DialogResult.OK;
			}
			else
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
		}
	}
}
