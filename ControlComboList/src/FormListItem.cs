/*
 * Modal dialog with one text box for a list item's text. The caller sets ItemValue, shows the form
 * and reads ItemValue back on an OK result. Enter triggers OK and Esc triggers Cancel.
 */
namespace ControlComboList
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using CommonLibrary;

	/// <summary>
	/// Entering or editing one item of an editable list (FormEditableList).
	/// </summary>
	public class FormListItem : System.Windows.Forms.Form {
		public System.Windows.Forms.TextBox txt_Value;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public FormListItem() {
			// Sets the thread's UI culture from LocalManager before the controls are created.
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// The item's text, as shown in the text box.
		/// </summary>
		public string ItemValue {
			get {return this.txt_Value.Text;}
			set {this.txt_Value.Text = value;}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.txt_Value = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txt_Value
			// 
			this.txt_Value.Location = new System.Drawing.Point(8, 12);
			this.txt_Value.Name = "txt_Value";
			this.txt_Value.Size = new System.Drawing.Size(304, 20);
			this.txt_Value.TabIndex = 0;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(144, 44);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(232, 44);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 24);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			// 
			// FormListItem
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(320, 76);
			this.Controls.Add(this.txt_Value);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormListItem";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "List item";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
