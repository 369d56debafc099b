/*
 * Edits a ListType's items: the constructor copies them into a ListBox, Add and Remove change only
 * the ListBox, and CheckFormValidity replaces type_object.Items with the ListBox contents in their
 * order, so nothing reaches the type until it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Описание типа "список" (его элементы), встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormList : Form, ITypeForm
	{
		private TextBox txt_Item;
		private Button btn_Add;
		private ListBox list_Items;
		private Button btn_Remove;
		private ListType type_object;

		public FormList(ListType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			foreach (string item in type_object.Items)
				list_Items.Items.Add(item);
		}

		private void InitializeComponent()
		{
			this.txt_Item = new TextBox();
			this.btn_Add = new Button();
			this.list_Items = new ListBox();
			this.btn_Remove = new Button();
			this.SuspendLayout();
			// 
			// txt_Item
			// 
			this.txt_Item.Location = new Point(8, 8);
			this.txt_Item.Size = new Size(184, 20);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new Point(200, 7);
			this.btn_Add.Size = new Size(72, 23);
			this.btn_Add.Text = "Add";
			this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
			// 
			// list_Items
			// 
			this.list_Items.Location = new Point(8, 36);
			this.list_Items.Size = new Size(184, 108);
			// 
			// btn_Remove
			// 
			this.btn_Remove.Location = new Point(200, 36);
			this.btn_Remove.Size = new Size(72, 23);
			this.btn_Remove.Text = LocalManager.GetString("Remove");
			this.btn_Remove.Click += new EventHandler(this.btn_Remove_Click);
			// 
			// FormList
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.btn_Remove);
			this.Controls.Add(this.list_Items);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.txt_Item);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormList";
			this.ResumeLayout(false);
		}

		private void btn_Add_Click(object sender, EventArgs e)
		{
			// Empty text is ignored, but a duplicate of an existing item is accepted.
			if (txt_Item.Text == "")
				return;
			list_Items.Items.Add(txt_Item.Text);
			txt_Item.Text = "";
		}

		private void btn_Remove_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and then nothing is removed.
			if (list_Items.SelectedIndex >= 0)
				list_Items.Items.RemoveAt(list_Items.SelectedIndex);
		}

		public bool CheckFormValidity()
		{
			type_object.Items.Clear();
			foreach (string item in list_Items.Items)
				type_object.Items.Add(item);
			return true;
		}
	}
}
