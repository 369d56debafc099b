/*
 * A modal place picker. The constructor hands the tree to ConstantElementsController, and LoadData
 * fills the tree and selects the given place. OK or a double-click turns the selected node's chain
 * into link labels. Links stays null on Cancel or when nothing is chosen.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace FormsLibrary
{
	/// <summary>
	/// Выбор места (площадки, площади, трассы, точки) по дереву мест.
	/// </summary>
	public class FormSelectLocation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView tree_Places;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private ConstantElementsController controller;
		private LinkLabel[] links = null;

		public FormSelectLocation()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
			// Must follow InitializeComponent, because tree_Places exists only after it.
			controller = new ConstantElementsController(tree_Places);
		}

		/// <summary>
		/// Заполняет дерево мест и выделяет место PlaceGuid.
		/// </summary>
		public void LoadData(Guid PlaceGuid)
		{
			controller.FillConstantTree(PlaceGuid);
		}

		/// <summary>
		/// Ссылки на выбранное место и его владельцев (первая - само место); null - ничего не выбрано.
		/// </summary>
		public LinkLabel[] Links
		{
			get { return links; }
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// btn_OK has no DialogResult, so returning here keeps the dialog open after the
			// warning.
			if (tree_Places.SelectedNode == null)
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("ValueNotSelected"));
				return;
			}
			links = controller.CreateLinks(controller.CreateObjectChain(false));
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			// Свойства заданы здесь же, без файла ресурсов
			this.tree_Places = new System.Windows.Forms.TreeView();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// tree_Places
			this.tree_Places.Location = new System.Drawing.Point(8, 8);
			this.tree_Places.Name = "tree_Places";
			this.tree_Places.Size = new System.Drawing.Size(400, 360);
			this.tree_Places.HideSelection = false;
			this.tree_Places.TabIndex = 0;
			this.tree_Places.DoubleClick += new System.EventHandler(this.btn_OK_Click);
			// btn_OK
			this.btn_OK.Location = new System.Drawing.Point(232, 376);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 28);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// btn_Cancel
			this.btn_Cancel.Location = new System.Drawing.Point(320, 376);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(88, 28);
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			// FormSelectLocation
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(416, 412);
			this.Controls.Add(this.tree_Places);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.Name = "FormSelectLocation";
			this.Text = "Select place";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
