/*
 * Draws each cell of a DataGrid column as an icon instead of text. Paint raises NeedBackground so
 * the owner can supply the row's object type, maps that type to an index in the ImageList, and
 * draws that image centered horizontally on a white background. ImagesList must be set before the
 * grid paints, and the empty Edit override leaves cells uneditable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormsLibrary
{
	public class TypeColumn : System.Windows.Forms.DataGridTextBoxColumn
	{
		private System.Windows.Forms.ImageList il_Images;
		private int image_number;
		private Brush backBrush;


		public TypeColumn()
		{
			backBrush = new SolidBrush(TextBox.BackColor);
		}

		public Color BackColor
		{
			get { return TextBox.BackColor; }
			set 
			{ 
				// Keeps the stored brush and the inherited text box color in step.
				backBrush = new SolidBrush(value);
				TextBox.BackColor = value;
			}
		}

		public ImageList ImagesList
		{
			set
			{
				il_Images = value;
			}
		}

		#region NeedBackground Event
		public class NeedBackgroundEventArgs : EventArgs
		{
			private int rowNum;
			private string object_type;
			public int RowNum { get { return rowNum; } }

			public NeedBackgroundEventArgs(int rowNum, string ObjectType)
			{
				this.rowNum = rowNum;
				this.object_type = ObjectType;
			}

			public string ObjectType
			{
				get { return object_type; }
				set { object_type = value; }
			}
		}

		public delegate void NeedBackgroundEventHandler(
			object sender, NeedBackgroundEventArgs e);

		public event NeedBackgroundEventHandler NeedBackground;
		#endregion

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			// Handlers set ObjectType on the event args; with no handler the type stays empty.
			string obj_type = "";
			NeedBackgroundEventArgs ev = new NeedBackgroundEventArgs(rowNum, obj_type);
			if (NeedBackground != null) 
				NeedBackground(this, ev);
			obj_type = ev.ObjectType;
			
			// An unmatched type leaves image_number at the value from the previously painted cell,
			// or 0 before any match.
			switch (obj_type)
			{
				case "Animal": 
					image_number = 0;
				break;
				case "Nest": 
					image_number = 1;
				break;
				case "Sign": 
					image_number = 2;
				break;
				case "UserObject": 
					image_number = 3;
				break;
			}

			g.FillRectangle(new System.Drawing.SolidBrush(Color.White), bounds);
			using (Image img = il_Images.Images[image_number])
			{
				// For bounds X 10 and width 50 with a 16-pixel image, the left edge is 10 + 17 =
				// 27; the image stays top-aligned.
				int middle_row = bounds.X + (bounds.Width - img.Width) / 2;
				g.DrawImage(img, new Rectangle(new Point(middle_row, bounds.Y), 
					new Size(img.Width, img.Height)));
			}
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds,
			bool readOnly, string instantText, bool cellIsVisible)
		{
		}
	}
}
