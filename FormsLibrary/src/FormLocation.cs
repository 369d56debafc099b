/*
 * Edits one location in a tabbed dialog. LoadData fetches or creates the Location, binds its name,
 * state, land, nearest city, altitude, country, altitude units and notes, then loads files and
 * extra data by its guid. Change handlers hand each edited control to UpdateManager, so the bound
 * Location is the only state the tabs share. Save and OK both call SaveData, which flushes the
 * notes binding and then saves the location and its extra data. LoadData must run exactly once
 * before showing, since each call adds the bindings again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Площадка: название, страна, область, окрестности, высота.
	/// </summary>
	public class FormLocation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl_Place;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.TabPage tab_Notes;
		private System.Windows.Forms.TabPage tab_Files;
		private System.Windows.Forms.TabPage tab_UDD;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private ControlFiles.Control_Files ctrl_Files;
		private UserDDControl.UDDControl ctrl_UDD;
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.TextBox txt_Name;
		private System.Windows.Forms.GroupBox group_Location;
		private System.Windows.Forms.Label lab_Country;
		private System.Windows.Forms.ComboBox cmb_Country;
		private System.Windows.Forms.Label lab_State;
		private System.Windows.Forms.TextBox txt_State;
		private System.Windows.Forms.Label lab_Land;
		private System.Windows.Forms.TextBox txt_Land;
		private System.Windows.Forms.Label lab_City;
		private System.Windows.Forms.TextBox txt_City;
		private System.Windows.Forms.Label lab_Altitude;
		private System.Windows.Forms.TextBox txt_Altitude;
		private System.Windows.Forms.Label lab_AltitudeUnits;
		private System.Windows.Forms.ComboBox cmb_AltitudeUnits;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Escape;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Placeholder so LocationName can be read before LoadData, which replaces it.
		/// </summary>
		private FieldDiaryData.Location location = new FieldDiaryData.Location();
		/// <summary>
		/// Becomes true only after a successful save and is never reset.
		/// </summary>
		private bool was_created = false;

		public FormLocation()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Открыть площадку; Guid.Empty - новая площадка.
		/// </summary>
		public void LoadData(Guid LocationGuid)
		{
			location = FieldDiaryData.Location.GetByGuid(LocationGuid);
			// A miss and Guid.Empty both give a fresh Location. The requested guid is copied only
			// when it is not empty, so an unknown guid G yields a new location keyed G. Guid.Empty
			// leaves whatever guid the new Location sets itself.
			if (location == null || LocationGuid == Guid.Empty)
			{
				location = new FieldDiaryData.Location();
				if (LocationGuid != Guid.Empty) location.Guid = LocationGuid;
			}
			InitializeData();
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
		public string LocationName
		{
			get { return location.Name; }
		}

		/// <summary>
		/// Привязки полей к месту.
		/// </summary>
		private void InitializeData()
		{
			txt_Name.DataBindings.Add("Text", location, "Name");
			txt_State.DataBindings.Add("Text", location, "StateName");
			txt_Land.DataBindings.Add("Text", location, "LandName");
			txt_City.DataBindings.Add("Text", location, "NearestCityName");
			txt_Altitude.DataBindings.Add("Text", location, "Altitude");
			// Пустая строка - страна не выбрана, как в таблицах единиц.
			DataTable countries = FieldDiaryData.Location.GetAllCountries();
			// The blank row is appended to the fetched table before binding, so the list can show
			// and store no country.
			countries.Rows.Add(new object[] { "", "", "" });
			FormSpecies.BindUnits(cmb_Country, countries, "COUNTRY_NAME", "COUNTRY_CODE", location, "CountryCode");
			// Altitude units come from the size-unit table, not the interval units.
			FormSpecies.BindUnits(cmb_AltitudeUnits, CommonData.FillSizesUnits(), "size_name", "Unit", location, "AltitudeUnits");
			// The Format handler lets null or unreadable note bytes fall back to an empty array.
			Binding b = new Binding("RTFText", location, "Notes");
			b.Format += new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
			// For a new location this is the guid settled in LoadData.
			ctrl_Files.LoadData(location.Guid);
			ctrl_UDD.LoadData("Location", location.Guid);
		}

		private void InitializeComponent()
		{
			// Свойства заданы здесь же, без файла ресурсов
			this.tabControl_Place = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.tab_Notes = new System.Windows.Forms.TabPage();
			this.tab_Files = new System.Windows.Forms.TabPage();
			this.tab_UDD = new System.Windows.Forms.TabPage();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.ctrl_Files = new ControlFiles.Control_Files();
			this.ctrl_UDD = new UserDDControl.UDDControl();
			this.lab_Name = new System.Windows.Forms.Label();
			this.txt_Name = new System.Windows.Forms.TextBox();
			this.group_Location = new System.Windows.Forms.GroupBox();
			this.lab_Country = new System.Windows.Forms.Label();
			this.cmb_Country = new System.Windows.Forms.ComboBox();
			this.lab_State = new System.Windows.Forms.Label();
			this.txt_State = new System.Windows.Forms.TextBox();
			this.lab_Land = new System.Windows.Forms.Label();
			this.txt_Land = new System.Windows.Forms.TextBox();
			this.lab_City = new System.Windows.Forms.Label();
			this.txt_City = new System.Windows.Forms.TextBox();
			this.lab_Altitude = new System.Windows.Forms.Label();
			this.txt_Altitude = new System.Windows.Forms.TextBox();
			this.lab_AltitudeUnits = new System.Windows.Forms.Label();
			this.cmb_AltitudeUnits = new System.Windows.Forms.ComboBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.tabControl_Place.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.tab_UDD.SuspendLayout();
			this.group_Location.SuspendLayout();
			this.SuspendLayout();
			// tabControl_Place
			this.tabControl_Place.Controls.Add(this.tab_General);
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
			this.tab_General.Controls.Add(this.group_Location);
			this.tab_General.Name = "tab_General";
			this.tab_General.TabIndex = 0;
			this.tab_General.Text = "General";
			// tab_Notes
			this.tab_Notes.Controls.Add(this.ctrl_Notes);
			this.tab_Notes.Name = "tab_Notes";
			this.tab_Notes.TabIndex = 1;
			this.tab_Notes.Text = "Notes";
			// tab_Files
			this.tab_Files.Controls.Add(this.ctrl_Files);
			this.tab_Files.Name = "tab_Files";
			this.tab_Files.TabIndex = 2;
			this.tab_Files.Text = "Files";
			// tab_UDD
			this.tab_UDD.Controls.Add(this.ctrl_UDD);
			this.tab_UDD.Name = "tab_UDD";
			this.tab_UDD.TabIndex = 3;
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
			// group_Location
			this.group_Location.Controls.Add(this.lab_Country);
			this.group_Location.Controls.Add(this.cmb_Country);
			this.group_Location.Controls.Add(this.lab_State);
			this.group_Location.Controls.Add(this.txt_State);
			this.group_Location.Controls.Add(this.lab_Land);
			this.group_Location.Controls.Add(this.txt_Land);
			this.group_Location.Controls.Add(this.lab_City);
			this.group_Location.Controls.Add(this.txt_City);
			this.group_Location.Controls.Add(this.lab_Altitude);
			this.group_Location.Controls.Add(this.txt_Altitude);
			this.group_Location.Controls.Add(this.lab_AltitudeUnits);
			this.group_Location.Controls.Add(this.cmb_AltitudeUnits);
			this.group_Location.Location = new System.Drawing.Point(8, 48);
			this.group_Location.Name = "group_Location";
			this.group_Location.Size = new System.Drawing.Size(680, 169);
			this.group_Location.TabIndex = 1;
			this.group_Location.Text = "Location";
			// lab_Country
			this.lab_Country.Location = new System.Drawing.Point(8, 24);
			this.lab_Country.Name = "lab_Country";
			this.lab_Country.Size = new System.Drawing.Size(112, 16);
			this.lab_Country.Text = "Country:";
			// cmb_Country
			this.cmb_Country.Location = new System.Drawing.Point(128, 21);
			this.cmb_Country.Name = "cmb_Country";
			this.cmb_Country.Size = new System.Drawing.Size(300, 20);
			this.cmb_Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Country.TabIndex = 0;
			this.cmb_Country.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_State
			this.lab_State.Location = new System.Drawing.Point(8, 52);
			this.lab_State.Name = "lab_State";
			this.lab_State.Size = new System.Drawing.Size(112, 16);
			this.lab_State.Text = "State:";
			// txt_State
			this.txt_State.Location = new System.Drawing.Point(128, 49);
			this.txt_State.Name = "txt_State";
			this.txt_State.Size = new System.Drawing.Size(544, 20);
			this.txt_State.TabIndex = 1;
			this.txt_State.TextChanged += new System.EventHandler(this.Changed);
			// lab_Land
			this.lab_Land.Location = new System.Drawing.Point(8, 80);
			this.lab_Land.Name = "lab_Land";
			this.lab_Land.Size = new System.Drawing.Size(112, 16);
			this.lab_Land.Text = "Land:";
			// txt_Land
			this.txt_Land.Location = new System.Drawing.Point(128, 77);
			this.txt_Land.Name = "txt_Land";
			this.txt_Land.Size = new System.Drawing.Size(544, 20);
			this.txt_Land.TabIndex = 2;
			this.txt_Land.TextChanged += new System.EventHandler(this.Changed);
			// lab_City
			this.lab_City.Location = new System.Drawing.Point(8, 108);
			this.lab_City.Name = "lab_City";
			this.lab_City.Size = new System.Drawing.Size(112, 16);
			this.lab_City.Text = "Nearest city:";
			// txt_City
			this.txt_City.Location = new System.Drawing.Point(128, 105);
			this.txt_City.Name = "txt_City";
			this.txt_City.Size = new System.Drawing.Size(544, 20);
			this.txt_City.TabIndex = 3;
			this.txt_City.TextChanged += new System.EventHandler(this.Changed);
			// lab_Altitude
			this.lab_Altitude.Location = new System.Drawing.Point(8, 136);
			this.lab_Altitude.Name = "lab_Altitude";
			this.lab_Altitude.Size = new System.Drawing.Size(112, 16);
			this.lab_Altitude.Text = "Altitude:";
			// txt_Altitude
			this.txt_Altitude.Location = new System.Drawing.Point(128, 133);
			this.txt_Altitude.Name = "txt_Altitude";
			this.txt_Altitude.Size = new System.Drawing.Size(72, 20);
			this.txt_Altitude.TabIndex = 4;
			this.txt_Altitude.TextChanged += new System.EventHandler(this.Changed);
			// lab_AltitudeUnits
			this.lab_AltitudeUnits.Location = new System.Drawing.Point(208, 136);
			this.lab_AltitudeUnits.Name = "lab_AltitudeUnits";
			this.lab_AltitudeUnits.Size = new System.Drawing.Size(80, 16);
			this.lab_AltitudeUnits.Text = "Units:";
			// cmb_AltitudeUnits
			this.cmb_AltitudeUnits.Location = new System.Drawing.Point(296, 133);
			this.cmb_AltitudeUnits.Name = "cmb_AltitudeUnits";
			this.cmb_AltitudeUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_AltitudeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_AltitudeUnits.TabIndex = 5;
			this.cmb_AltitudeUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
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
			// FormLocation
			this.AcceptButton = this.btn_Close;
			this.CancelButton = this.btn_Escape;
			this.ClientSize = new System.Drawing.Size(720, 590);
			this.Controls.Add(this.tabControl_Place);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Escape);
			this.Name = "FormLocation";
			this.Text = "Location";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.tabControl_Place.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.tab_Notes.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.tab_UDD.ResumeLayout(false);
			this.group_Location.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shared by all text boxes and combo boxes, so every keystroke or selection is passed to
		/// UpdateManager for the sender's binding.
		/// </summary>
		private void Changed(object sender, EventArgs e)
		{
			UpdateManager.UpdateBindObject(sender);
		}

		private void rtf_Format(object sender, ConvertEventArgs e)
		{
			// Null becomes an empty array, so the notes control always receives bytes.
			if (e.Value == null) e.Value = new byte[] { };
			else
			{
				try
				{
					// Any failure here, including a value that is not a byte array, turns the
					// bound value into an empty array.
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
			// The notes control is not wired to Changed, so its binding is flushed before saving.
			UpdateManager.UpdateBindObject(ctrl_Notes);
			// Extra data is saved only after the location save succeeds, and its own result is not
			// checked. Files are not saved in this method.
			if (location.Save())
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
			// btn_Close has DialogResult.OK. Resetting the result to None on failure keeps the
			// dialog open with the user's edits.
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
