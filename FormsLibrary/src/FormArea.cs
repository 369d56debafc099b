/*
 * Edits one area record in a tabbed dialog. LoadData fetches or creates the Area, binds its name,
 * square, perimeter, units and notes to the controls, and passes its guid to the files, extra-data
 * and biotope controls. Every change handler hands the edited control to UpdateManager for its
 * binding, so the Area instance is the one state all tabs share. Save and OK both go through
 * SaveData, which flushes the notes binding and then saves the area, the biotope and the extra
 * data in that order. LoadData must run once before the form is shown, because each call adds the
 * bindings again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Площадь на площадке: название, размеры, биотоп.
	/// </summary>
	public class FormArea : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl_Place;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.TabPage tab_Biotope;
		private System.Windows.Forms.TabPage tab_Notes;
		private System.Windows.Forms.TabPage tab_Files;
		private System.Windows.Forms.TabPage tab_UDD;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private ControlFiles.Control_Files ctrl_Files;
		private UserDDControl.UDDControl ctrl_UDD;
		private ControlBiotope ctrl_Biotope;
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.TextBox txt_Name;
		private System.Windows.Forms.Label lab_Owners;
		private System.Windows.Forms.GroupBox group_Area;
		private System.Windows.Forms.Label lab_Square;
		private System.Windows.Forms.TextBox txt_Square;
		private System.Windows.Forms.Label lab_SquareUnits;
		private System.Windows.Forms.ComboBox cmb_SquareUnits;
		private System.Windows.Forms.Label lab_Perimeter;
		private System.Windows.Forms.TextBox txt_Perimeter;
		private System.Windows.Forms.Label lab_PerimeterUnits;
		private System.Windows.Forms.ComboBox cmb_PerimeterUnits;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Escape;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Placeholder so AreaName can be read before LoadData, which replaces this instance.
		/// </summary>
		private Area area = new Area();
		/// <summary>
		/// Becomes true only after a complete successful save and is never reset, so a later failed
		/// save leaves it true.
		/// </summary>
		private bool was_created = false;

		public FormArea()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Открыть площадь; Guid.Empty - новая площадь владельца OwnerGuid типа OwnerType.
		/// </summary>
		public void LoadData(Guid AreaGuid, Guid OwnerGuid, string OwnerType)
		{
			area = Area.GetArea(AreaGuid);
			// A lookup miss and Guid.Empty both create a fresh Area. A miss keeps the requested
			// guid, so an unknown guid G yields a new area keyed G. The owner guid and type are
			// applied only here; a found area keeps its stored owner.
			if (area == null || AreaGuid == Guid.Empty)
			{
				area = new Area(AreaGuid);
				area.OwnerGuid = OwnerGuid;
				area.OwnerType = OwnerType;
			}
			// Bindings are made first, then the biotope control loads from the area's stored
			// biotope guid.
			InitializeData();
			ctrl_Biotope.LoadData(area.BiotopeGuid);
		}

		/// <summary>
		/// Было ли место сохранено.
		/// </summary>
		public bool WasCreated
		{
			get { return was_created; }
		}

		/// <summary>
		/// Название места.
		/// </summary>
		public string AreaName
		{
			get { return area.AreaName; }
		}

		/// <summary>
		/// Ссылки на места, которым принадлежит это место (от ConstantElementsController).
		/// </summary>
		public void InitChain(LinkLabel[] links)
		{
			// A null array is ignored, and the links are placed on the General tab next to the
			// other fields.
			if (links != null)
				tab_General.Controls.AddRange(links);
		}

		/// <summary>
		/// Привязки полей к месту.
		/// </summary>
		private void InitializeData()
		{
			txt_Name.DataBindings.Add("Text", area, "AreaName");
			txt_Square.DataBindings.Add("Text", area, "Square");
			txt_Perimeter.DataBindings.Add("Text", area, "PerimeterLength");
			FormSpecies.BindUnits(cmb_SquareUnits, CommonData.FillAreaUnits(), "AreaUnit_name", "AreaUnit", area, "SquareUnits");
			FormSpecies.BindUnits(cmb_PerimeterUnits, CommonData.FillIntervalUnits(), "Unit_name", "Unit", area, "PerimeterUnits");
			// The notes binding uses a Format handler, so null or unreadable note bytes can be
			// swapped for an empty array.
			Binding b = new Binding("RTFText", area, "AreaNotes");
			b.Format += new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
			// For a new area this is the guid settled in LoadData.
			ctrl_Files.LoadData(area.AreaGuid);
			ctrl_UDD.LoadData("Area", area.AreaGuid);
		}

		private void InitializeComponent()
		{
			// Свойства заданы здесь же, без файла ресурсов
			this.tabControl_Place = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.tab_Biotope = new System.Windows.Forms.TabPage();
			this.tab_Notes = new System.Windows.Forms.TabPage();
			this.tab_Files = new System.Windows.Forms.TabPage();
			this.tab_UDD = new System.Windows.Forms.TabPage();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.ctrl_Files = new ControlFiles.Control_Files();
			this.ctrl_UDD = new UserDDControl.UDDControl();
			this.ctrl_Biotope = new ControlBiotope();
			this.lab_Name = new System.Windows.Forms.Label();
			this.txt_Name = new System.Windows.Forms.TextBox();
			this.lab_Owners = new System.Windows.Forms.Label();
			this.group_Area = new System.Windows.Forms.GroupBox();
			this.lab_Square = new System.Windows.Forms.Label();
			this.txt_Square = new System.Windows.Forms.TextBox();
			this.lab_SquareUnits = new System.Windows.Forms.Label();
			this.cmb_SquareUnits = new System.Windows.Forms.ComboBox();
			this.lab_Perimeter = new System.Windows.Forms.Label();
			this.txt_Perimeter = new System.Windows.Forms.TextBox();
			this.lab_PerimeterUnits = new System.Windows.Forms.Label();
			this.cmb_PerimeterUnits = new System.Windows.Forms.ComboBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.tabControl_Place.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.tab_Biotope.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.tab_UDD.SuspendLayout();
			this.group_Area.SuspendLayout();
			this.SuspendLayout();
			// tabControl_Place
			this.tabControl_Place.Controls.Add(this.tab_General);
			this.tabControl_Place.Controls.Add(this.tab_Biotope);
			this.tabControl_Place.Controls.Add(this.tab_Notes);
			this.tabControl_Place.Controls.Add(this.tab_Files);
			this.tabControl_Place.Controls.Add(this.tab_UDD);
			this.tabControl_Place.Location = new System.Drawing.Point(8, 8);
			this.tabControl_Place.Name = "tabControl_Place";
			this.tabControl_Place.Size = new System.Drawing.Size(704, 536);
			this.tabControl_Place.TabIndex = 0;
			// tab_General
			this.tab_General.Controls.Add(this.lab_Name);
			this.tab_General.Controls.Add(this.txt_Name);
			this.tab_General.Controls.Add(this.lab_Owners);
			this.tab_General.Controls.Add(this.group_Area);
			this.tab_General.Name = "tab_General";
			this.tab_General.TabIndex = 0;
			this.tab_General.Text = "General";
			// tab_Biotope
			this.tab_Biotope.Controls.Add(this.ctrl_Biotope);
			this.tab_Biotope.Name = "tab_Biotope";
			this.tab_Biotope.TabIndex = 1;
			this.tab_Biotope.Text = "Biotope";
			// tab_Notes
			this.tab_Notes.Controls.Add(this.ctrl_Notes);
			this.tab_Notes.Name = "tab_Notes";
			this.tab_Notes.TabIndex = 2;
			this.tab_Notes.Text = "Notes";
			// tab_Files
			this.tab_Files.Controls.Add(this.ctrl_Files);
			this.tab_Files.Name = "tab_Files";
			this.tab_Files.TabIndex = 3;
			this.tab_Files.Text = "Files";
			// tab_UDD
			this.tab_UDD.Controls.Add(this.ctrl_UDD);
			this.tab_UDD.Name = "tab_UDD";
			this.tab_UDD.TabIndex = 4;
			this.tab_UDD.Text = "Additional";
			// ctrl_Notes
			this.ctrl_Notes.Name = "ctrl_Notes";
			this.ctrl_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrl_Notes.TabIndex = 0;
			// ctrl_Files
			this.ctrl_Files.Name = "ctrl_Files";
			this.ctrl_Files.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrl_Files.TabIndex = 0;
			// ctrl_UDD
			this.ctrl_UDD.Name = "ctrl_UDD";
			this.ctrl_UDD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrl_UDD.TabIndex = 0;
			// ctrl_Biotope
			this.ctrl_Biotope.Name = "ctrl_Biotope";
			this.ctrl_Biotope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrl_Biotope.TabIndex = 0;
			// lab_Name
			this.lab_Name.Location = new System.Drawing.Point(8, 19);
			this.lab_Name.Name = "lab_Name";
			this.lab_Name.Size = new System.Drawing.Size(112, 16);
			this.lab_Name.Text = "Name:";
			// txt_Name
			this.txt_Name.Location = new System.Drawing.Point(128, 16);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new System.Drawing.Size(544, 20);
			this.txt_Name.TabIndex = 0;
			this.txt_Name.TextChanged += new System.EventHandler(this.Changed);
			// lab_Owners
			this.lab_Owners.Location = new System.Drawing.Point(8, 56);
			this.lab_Owners.Name = "lab_Owners";
			this.lab_Owners.Size = new System.Drawing.Size(400, 16);
			this.lab_Owners.Text = "Belongs to:";
			// group_Area
			this.group_Area.Controls.Add(this.lab_Square);
			this.group_Area.Controls.Add(this.txt_Square);
			this.group_Area.Controls.Add(this.lab_SquareUnits);
			this.group_Area.Controls.Add(this.cmb_SquareUnits);
			this.group_Area.Controls.Add(this.lab_Perimeter);
			this.group_Area.Controls.Add(this.txt_Perimeter);
			this.group_Area.Controls.Add(this.lab_PerimeterUnits);
			this.group_Area.Controls.Add(this.cmb_PerimeterUnits);
			this.group_Area.Location = new System.Drawing.Point(8, 160);
			this.group_Area.Name = "group_Area";
			this.group_Area.Size = new System.Drawing.Size(680, 85);
			this.group_Area.TabIndex = 1;
			this.group_Area.Text = "Area";
			// lab_Square
			this.lab_Square.Location = new System.Drawing.Point(8, 24);
			this.lab_Square.Name = "lab_Square";
			this.lab_Square.Size = new System.Drawing.Size(112, 16);
			this.lab_Square.Text = "Square:";
			// txt_Square
			this.txt_Square.Location = new System.Drawing.Point(128, 21);
			this.txt_Square.Name = "txt_Square";
			this.txt_Square.Size = new System.Drawing.Size(72, 20);
			this.txt_Square.TabIndex = 0;
			this.txt_Square.TextChanged += new System.EventHandler(this.Changed);
			// lab_SquareUnits
			this.lab_SquareUnits.Location = new System.Drawing.Point(208, 24);
			this.lab_SquareUnits.Name = "lab_SquareUnits";
			this.lab_SquareUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_SquareUnits.Text = "Units:";
			// cmb_SquareUnits
			this.cmb_SquareUnits.Location = new System.Drawing.Point(296, 21);
			this.cmb_SquareUnits.Name = "cmb_SquareUnits";
			this.cmb_SquareUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_SquareUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_SquareUnits.TabIndex = 1;
			this.cmb_SquareUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Perimeter
			this.lab_Perimeter.Location = new System.Drawing.Point(8, 52);
			this.lab_Perimeter.Name = "lab_Perimeter";
			this.lab_Perimeter.Size = new System.Drawing.Size(112, 16);
			this.lab_Perimeter.Text = "Perimeter:";
			// txt_Perimeter
			this.txt_Perimeter.Location = new System.Drawing.Point(128, 49);
			this.txt_Perimeter.Name = "txt_Perimeter";
			this.txt_Perimeter.Size = new System.Drawing.Size(72, 20);
			this.txt_Perimeter.TabIndex = 2;
			this.txt_Perimeter.TextChanged += new System.EventHandler(this.Changed);
			// lab_PerimeterUnits
			this.lab_PerimeterUnits.Location = new System.Drawing.Point(208, 52);
			this.lab_PerimeterUnits.Name = "lab_PerimeterUnits";
			this.lab_PerimeterUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_PerimeterUnits.Text = "Units:";
			// cmb_PerimeterUnits
			this.cmb_PerimeterUnits.Location = new System.Drawing.Point(296, 49);
			this.cmb_PerimeterUnits.Name = "cmb_PerimeterUnits";
			this.cmb_PerimeterUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_PerimeterUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_PerimeterUnits.TabIndex = 3;
			this.cmb_PerimeterUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// btn_Save
			this.btn_Save.Location = new System.Drawing.Point(8, 552);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(96, 28);
			this.btn_Save.TabIndex = 1;
			this.btn_Save.Text = "Save";
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// btn_Close
			this.btn_Close.Location = new System.Drawing.Point(528, 552);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(88, 28);
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Close.TabIndex = 2;
			this.btn_Close.Text = "OK";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// btn_Escape
			this.btn_Escape.Location = new System.Drawing.Point(624, 552);
			this.btn_Escape.Name = "btn_Escape";
			this.btn_Escape.Size = new System.Drawing.Size(88, 28);
			this.btn_Escape.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Escape.TabIndex = 3;
			this.btn_Escape.Text = "Cancel";
			// FormArea
			this.AcceptButton = this.btn_Close;
			this.CancelButton = this.btn_Escape;
			this.ClientSize = new System.Drawing.Size(720, 590);
			this.Controls.Add(this.tabControl_Place);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Escape);
			this.Name = "FormArea";
			this.Text = "Area";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.tabControl_Place.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.tab_Biotope.ResumeLayout(false);
			this.tab_Notes.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.tab_UDD.ResumeLayout(false);
			this.group_Area.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shared by all text boxes and unit lists, so every keystroke or selection is passed to
		/// UpdateManager for the sender's binding.
		/// </summary>
		private void Changed(object sender, EventArgs e)
		{
			UpdateManager.UpdateBindObject(sender);
		}

		private void rtf_Format(object sender, ConvertEventArgs e)
		{
			// Null becomes an empty byte array, so the notes control always receives bytes.
			if (e.Value == null) e.Value = new byte[] { };
			else
			{
				try
				{
					// The bytes are loaded straight into the control. If that throws, including
					// when the value is not a byte array, the bound value becomes empty instead.
					ctrl_Notes.RTFText = (byte[])e.Value;
				}
				catch
				{
					e.Value = new byte[] { };
				}
			}
		}

		private bool SaveData()
		{
			// The notes control is not wired to Changed, so its binding is flushed by hand before
			// saving.
			UpdateManager.UpdateBindObject(ctrl_Notes);
			// Short-circuit order: the biotope is saved only if the area save succeeds, and extra
			// data only if both succeed. The extra-data result is not checked.
			if (area.SaveArea() && ctrl_Biotope.Save())
			{
				ctrl_UDD.Save();
				was_created = true;
				return true;
			}
			return false;
		}

		private void btn_Save_Click(object sender, EventArgs e)
		{
			if (SaveData()) ShowMessage.SimpleInfo(LocalManager.GetString("DataSaved"));
			else ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			// btn_Close carries DialogResult.OK, so the form closes after this handler. On a
			// failed save, resetting the result to None keeps the dialog open with the user's
			// edits.
			if (!SaveData())
			{
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
				DialogResult = DialogResult.None;
			}
		}

		private void Form_Closed(object sender, EventArgs e)
		{
			// Runs on every close, including Cancel, and passes the file list's view and sort
			// settings to ObjectState.
			ObjectState.SaveListViewState(ctrl_Files.LisViewClassName, ctrl_Files.ViewState, ctrl_Files.SortType);
		}
	}
}
