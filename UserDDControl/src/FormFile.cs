/*
 * Borderless panel editing a FileType's default folder and path-only flag; CheckFormValidity
 * copies both back into the constructor's object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Описание файлового типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormFile : Form, ITypeForm
	{
		private Label lab_Directory;
		private TextBox txt_Directory;
		private CheckBox check_OnlyPath;
		private FileType type_object;

		public FormFile(FileType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			txt_Directory.Text = type_object.DefaultDirectory;
			check_OnlyPath.Checked = type_object.SaveOnlyPath;
		}

		private void InitializeComponent()
		{
			this.lab_Directory = new Label();
			this.txt_Directory = new TextBox();
			this.check_OnlyPath = new CheckBox();
			this.SuspendLayout();
			// 
			// lab_Directory
			// 
			this.lab_Directory.Location = new Point(8, 8);
			this.lab_Directory.Size = new Size(200, 16);
			this.lab_Directory.Text = "Default folder:";
			// 
			// txt_Directory
			// 
			this.txt_Directory.Location = new Point(8, 28);
			this.txt_Directory.Size = new Size(264, 20);
			// 
			// check_OnlyPath
			// 
			this.check_OnlyPath.Location = new Point(8, 60);
			this.check_OnlyPath.Size = new Size(264, 24);
			this.check_OnlyPath.Text = "Keep only the path to the file";
			// 
			// FormFile
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.check_OnlyPath);
			this.Controls.Add(this.txt_Directory);
			this.Controls.Add(this.lab_Directory);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormFile";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			// The folder text is stored as typed, so an empty or nonexistent folder is accepted.
			type_object.DefaultDirectory = txt_Directory.Text;
			type_object.SaveOnlyPath = check_OnlyPath.Checked;
			return true;
		}
	}
}
