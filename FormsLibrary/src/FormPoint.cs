/*
 * Edits one point in a modal dialog: its name, number, latitude, longitude, two azimuth and
 * distance pairs, altitude, biotope, notes, attached files and user-defined data. The caller may
 * add owner links with InitChain, then calls LoadData, which fetches or creates a SinglePoint,
 * binds the fields to it and loads the sub-controls by the point's guids. Every text or selection
 * change passes the edited control to UpdateManager.UpdateBindObject. Save and OK both run
 * SaveData, which writes the point, then the biotope, then the user-defined data. OK keeps the
 * dialog open if saving fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Точка площадки, площади или трассы: номер, координаты, азимуты, биотоп.
	/// </summary>
	public class FormPoint : System.Windows.Forms.Form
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
		private System.Windows.Forms.GroupBox group_Point;
		private System.Windows.Forms.Label lab_Number;
		private System.Windows.Forms.TextBox txt_Number;
		private System.Windows.Forms.Label lab_Latitude;
		private System.Windows.Forms.TextBox txt_LatDeg;
		private System.Windows.Forms.TextBox txt_LatMin;
		private System.Windows.Forms.TextBox txt_LatSec;
		private System.Windows.Forms.ComboBox cmb_LatDir;
		private System.Windows.Forms.Label lab_Longitude;
		private System.Windows.Forms.TextBox txt_LongDeg;
		private System.Windows.Forms.TextBox txt_LongMin;
		private System.Windows.Forms.TextBox txt_LongSec;
		private System.Windows.Forms.ComboBox cmb_LongDir;
		private System.Windows.Forms.Label lab_AzimuthA;
		private System.Windows.Forms.TextBox txt_AzADeg;
		private System.Windows.Forms.TextBox txt_AzAMin;
		private System.Windows.Forms.TextBox txt_AzASec;
		private System.Windows.Forms.Label lab_DistanceA;
		private System.Windows.Forms.TextBox txt_DistanceA;
		private System.Windows.Forms.Label lab_AzimuthB;
		private System.Windows.Forms.TextBox txt_AzBDeg;
		private System.Windows.Forms.TextBox txt_AzBMin;
		private System.Windows.Forms.TextBox txt_AzBSec;
		private System.Windows.Forms.Label lab_DistanceB;
		private System.Windows.Forms.TextBox txt_DistanceB;
		private System.Windows.Forms.Label lab_DistanceUnits;
		private System.Windows.Forms.ComboBox cmb_DistanceUnits;
		private System.Windows.Forms.Label lab_Altitude;
		private System.Windows.Forms.TextBox txt_Altitude;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Escape;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts as an empty point so PointName works before LoadData; LoadData replaces it, and
		/// all bindings point at the replacing instance.
		/// </summary>
		private SinglePoint point = new SinglePoint();
		/// <summary>
		/// Set only by a successful SaveData and never cleared, so WasCreated stays true even if
		/// the user later cancels.
		/// </summary>
		private bool was_created = false;

		public FormPoint()
		{
			// Set before InitializeComponent so the controls are built under the application's
			// chosen UI culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Открыть точку; Guid.Empty - новая точка владельца OwnerGuid типа OwnerType.
		/// </summary>
		public void LoadData(Guid PointGuid, Guid OwnerGuid, string OwnerType)
		{
			// LoadData adds data bindings each time it runs, so it is meant to be called once per
			// form; a second call would bind the same properties again.
			point = SinglePoint.GetByGuid(PointGuid);
			if (point == null || PointGuid == Guid.Empty)
			{
				point = new SinglePoint();
				// A guid that was not found is kept, so the new point is created under the guid
				// the caller asked for.
				if (PointGuid != Guid.Empty) point.PointGuid = PointGuid;
				point.OwnerGuid = OwnerGuid;
				point.OwnerType = OwnerType;
				// Новая точка - следующая по номеру у владельца.
				point.PointNumber = SinglePoint.GetAllPointsByOwnerForTable(OwnerGuid).Count + 1;
			}
			InitializeData();
			// Runs after the bindings are set, using the biotope guid of the loaded or new point.
			ctrl_Biotope.LoadData(point.BiotopeGuid);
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
		public string PointName
		{
			get { return point.Name; }
		}

		/// <summary>
		/// Ссылки на места, которым принадлежит это место (от ConstantElementsController).
		/// </summary>
		public void InitChain(LinkLabel[] links)
		{
			// A null array is ignored; the links are added to the General tab as they are, so the
			// caller sets their positions.
			if (links != null)
				tab_General.Controls.AddRange(links);
		}

		/// <summary>
		/// Привязки полей к месту.
		/// </summary>
		private void InitializeData()
		{
			txt_Name.DataBindings.Add("Text", point, "Name");
			txt_Number.DataBindings.Add("Text", point, "PointNumber");
			txt_LatDeg.DataBindings.Add("Text", point, "LatitudeDegrees");
			txt_LatMin.DataBindings.Add("Text", point, "LatitudeMinutes");
			txt_LatSec.DataBindings.Add("Text", point, "LatitudeSeconds");
			txt_LongDeg.DataBindings.Add("Text", point, "LongitudeDegrees");
			txt_LongMin.DataBindings.Add("Text", point, "LongitudeMinutes");
			txt_LongSec.DataBindings.Add("Text", point, "LongitudeSeconds");
			txt_AzADeg.DataBindings.Add("Text", point, "AzimuthDegrees_A");
			txt_AzAMin.DataBindings.Add("Text", point, "AzimuthMinutes_A");
			txt_AzASec.DataBindings.Add("Text", point, "AzimuthSeconds_A");
			txt_DistanceA.DataBindings.Add("Text", point, "Distance_A");
			txt_AzBDeg.DataBindings.Add("Text", point, "AzimuthDegrees_B");
			txt_AzBMin.DataBindings.Add("Text", point, "AzimuthMinutes_B");
			txt_AzBSec.DataBindings.Add("Text", point, "AzimuthSeconds_B");
			txt_DistanceB.DataBindings.Add("Text", point, "Distance_B");
			txt_Altitude.DataBindings.Add("Text", point, "Altitude");
			// Широта - север или юг, долгота - запад или восток (одна буква).
			FormSpecies.BindUnits(cmb_LatDir, new DataView(CommonData.FillWorldParts(), "Unit in ('N', 'S', '')", "", DataViewRowState.CurrentRows), "world_name", "Unit", point, "LatitudeDirection");
			FormSpecies.BindUnits(cmb_LongDir, new DataView(CommonData.FillWorldParts(), "Unit in ('W', 'E', '')", "", DataViewRowState.CurrentRows), "world_name", "Unit", point, "LongitudeDirection");
			FormSpecies.BindUnits(cmb_DistanceUnits, CommonData.FillIntervalUnits(), "Unit_name", "Unit", point, "DistanceUnits");
			// Notes are bound to RTFText as bytes, and rtf_Format turns null or unreadable values
			// into an empty array.
			Binding b = new Binding("RTFText", point, "Notes");
			b.Format += new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
			ctrl_Files.LoadData(point.PointGuid);
			ctrl_UDD.LoadData("SinglePoint", point.PointGuid);
		}

		/// <summary>
		/// Each editable text box and combo box calls Changed. OK is the AcceptButton with
		/// DialogResult OK, and Cancel is the CancelButton, which does not save.
		/// </summary>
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
			this.group_Point = new System.Windows.Forms.GroupBox();
			this.lab_Number = new System.Windows.Forms.Label();
			this.txt_Number = new System.Windows.Forms.TextBox();
			this.lab_Latitude = new System.Windows.Forms.Label();
			this.txt_LatDeg = new System.Windows.Forms.TextBox();
			this.txt_LatMin = new System.Windows.Forms.TextBox();
			this.txt_LatSec = new System.Windows.Forms.TextBox();
			this.cmb_LatDir = new System.Windows.Forms.ComboBox();
			this.lab_Longitude = new System.Windows.Forms.Label();
			this.txt_LongDeg = new System.Windows.Forms.TextBox();
			this.txt_LongMin = new System.Windows.Forms.TextBox();
			this.txt_LongSec = new System.Windows.Forms.TextBox();
			this.cmb_LongDir = new System.Windows.Forms.ComboBox();
			this.lab_AzimuthA = new System.Windows.Forms.Label();
			this.txt_AzADeg = new System.Windows.Forms.TextBox();
			this.txt_AzAMin = new System.Windows.Forms.TextBox();
			this.txt_AzASec = new System.Windows.Forms.TextBox();
			this.lab_DistanceA = new System.Windows.Forms.Label();
			this.txt_DistanceA = new System.Windows.Forms.TextBox();
			this.lab_AzimuthB = new System.Windows.Forms.Label();
			this.txt_AzBDeg = new System.Windows.Forms.TextBox();
			this.txt_AzBMin = new System.Windows.Forms.TextBox();
			this.txt_AzBSec = new System.Windows.Forms.TextBox();
			this.lab_DistanceB = new System.Windows.Forms.Label();
			this.txt_DistanceB = new System.Windows.Forms.TextBox();
			this.lab_DistanceUnits = new System.Windows.Forms.Label();
			this.cmb_DistanceUnits = new System.Windows.Forms.ComboBox();
			this.lab_Altitude = new System.Windows.Forms.Label();
			this.txt_Altitude = new System.Windows.Forms.TextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.tabControl_Place.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.tab_Biotope.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.tab_UDD.SuspendLayout();
			this.group_Point.SuspendLayout();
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
			this.tab_General.Controls.Add(this.group_Point);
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
			// group_Point
			this.group_Point.Controls.Add(this.lab_Number);
			this.group_Point.Controls.Add(this.txt_Number);
			this.group_Point.Controls.Add(this.lab_Latitude);
			this.group_Point.Controls.Add(this.txt_LatDeg);
			this.group_Point.Controls.Add(this.txt_LatMin);
			this.group_Point.Controls.Add(this.txt_LatSec);
			this.group_Point.Controls.Add(this.cmb_LatDir);
			this.group_Point.Controls.Add(this.lab_Longitude);
			this.group_Point.Controls.Add(this.txt_LongDeg);
			this.group_Point.Controls.Add(this.txt_LongMin);
			this.group_Point.Controls.Add(this.txt_LongSec);
			this.group_Point.Controls.Add(this.cmb_LongDir);
			this.group_Point.Controls.Add(this.lab_AzimuthA);
			this.group_Point.Controls.Add(this.txt_AzADeg);
			this.group_Point.Controls.Add(this.txt_AzAMin);
			this.group_Point.Controls.Add(this.txt_AzASec);
			this.group_Point.Controls.Add(this.lab_DistanceA);
			this.group_Point.Controls.Add(this.txt_DistanceA);
			this.group_Point.Controls.Add(this.lab_AzimuthB);
			this.group_Point.Controls.Add(this.txt_AzBDeg);
			this.group_Point.Controls.Add(this.txt_AzBMin);
			this.group_Point.Controls.Add(this.txt_AzBSec);
			this.group_Point.Controls.Add(this.lab_DistanceB);
			this.group_Point.Controls.Add(this.txt_DistanceB);
			this.group_Point.Controls.Add(this.lab_DistanceUnits);
			this.group_Point.Controls.Add(this.cmb_DistanceUnits);
			this.group_Point.Controls.Add(this.lab_Altitude);
			this.group_Point.Controls.Add(this.txt_Altitude);
			this.group_Point.Location = new System.Drawing.Point(8, 160);
			this.group_Point.Name = "group_Point";
			this.group_Point.Size = new System.Drawing.Size(680, 197);
			this.group_Point.TabIndex = 1;
			this.group_Point.Text = "Coordinates";
			// lab_Number
			this.lab_Number.Location = new System.Drawing.Point(8, 24);
			this.lab_Number.Name = "lab_Number";
			this.lab_Number.Size = new System.Drawing.Size(112, 16);
			this.lab_Number.Text = "Number:";
			// txt_Number
			this.txt_Number.Location = new System.Drawing.Point(128, 21);
			this.txt_Number.Name = "txt_Number";
			this.txt_Number.Size = new System.Drawing.Size(48, 20);
			this.txt_Number.TabIndex = 0;
			this.txt_Number.TextChanged += new System.EventHandler(this.Changed);
			// lab_Latitude
			this.lab_Latitude.Location = new System.Drawing.Point(8, 52);
			this.lab_Latitude.Name = "lab_Latitude";
			this.lab_Latitude.Size = new System.Drawing.Size(112, 16);
			this.lab_Latitude.Text = "Latitude:";
			// txt_LatDeg
			this.txt_LatDeg.Location = new System.Drawing.Point(128, 49);
			this.txt_LatDeg.Name = "txt_LatDeg";
			this.txt_LatDeg.Size = new System.Drawing.Size(48, 20);
			this.txt_LatDeg.TabIndex = 1;
			this.txt_LatDeg.TextChanged += new System.EventHandler(this.Changed);
			// txt_LatMin
			this.txt_LatMin.Location = new System.Drawing.Point(184, 49);
			this.txt_LatMin.Name = "txt_LatMin";
			this.txt_LatMin.Size = new System.Drawing.Size(48, 20);
			this.txt_LatMin.TabIndex = 2;
			this.txt_LatMin.TextChanged += new System.EventHandler(this.Changed);
			// txt_LatSec
			this.txt_LatSec.Location = new System.Drawing.Point(240, 49);
			this.txt_LatSec.Name = "txt_LatSec";
			this.txt_LatSec.Size = new System.Drawing.Size(56, 20);
			this.txt_LatSec.TabIndex = 3;
			this.txt_LatSec.TextChanged += new System.EventHandler(this.Changed);
			// cmb_LatDir
			this.cmb_LatDir.Location = new System.Drawing.Point(312, 49);
			this.cmb_LatDir.Name = "cmb_LatDir";
			this.cmb_LatDir.Size = new System.Drawing.Size(120, 21);
			this.cmb_LatDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_LatDir.TabIndex = 4;
			this.cmb_LatDir.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Longitude
			this.lab_Longitude.Location = new System.Drawing.Point(8, 80);
			this.lab_Longitude.Name = "lab_Longitude";
			this.lab_Longitude.Size = new System.Drawing.Size(112, 16);
			this.lab_Longitude.Text = "Longitude:";
			// txt_LongDeg
			this.txt_LongDeg.Location = new System.Drawing.Point(128, 77);
			this.txt_LongDeg.Name = "txt_LongDeg";
			this.txt_LongDeg.Size = new System.Drawing.Size(48, 20);
			this.txt_LongDeg.TabIndex = 5;
			this.txt_LongDeg.TextChanged += new System.EventHandler(this.Changed);
			// txt_LongMin
			this.txt_LongMin.Location = new System.Drawing.Point(184, 77);
			this.txt_LongMin.Name = "txt_LongMin";
			this.txt_LongMin.Size = new System.Drawing.Size(48, 20);
			this.txt_LongMin.TabIndex = 6;
			this.txt_LongMin.TextChanged += new System.EventHandler(this.Changed);
			// txt_LongSec
			this.txt_LongSec.Location = new System.Drawing.Point(240, 77);
			this.txt_LongSec.Name = "txt_LongSec";
			this.txt_LongSec.Size = new System.Drawing.Size(56, 20);
			this.txt_LongSec.TabIndex = 7;
			this.txt_LongSec.TextChanged += new System.EventHandler(this.Changed);
			// cmb_LongDir
			this.cmb_LongDir.Location = new System.Drawing.Point(312, 77);
			this.cmb_LongDir.Name = "cmb_LongDir";
			this.cmb_LongDir.Size = new System.Drawing.Size(120, 21);
			this.cmb_LongDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_LongDir.TabIndex = 8;
			this.cmb_LongDir.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_AzimuthA
			this.lab_AzimuthA.Location = new System.Drawing.Point(8, 108);
			this.lab_AzimuthA.Name = "lab_AzimuthA";
			this.lab_AzimuthA.Size = new System.Drawing.Size(112, 16);
			this.lab_AzimuthA.Text = "Azimuth A:";
			// txt_AzADeg
			this.txt_AzADeg.Location = new System.Drawing.Point(128, 105);
			this.txt_AzADeg.Name = "txt_AzADeg";
			this.txt_AzADeg.Size = new System.Drawing.Size(48, 20);
			this.txt_AzADeg.TabIndex = 9;
			this.txt_AzADeg.TextChanged += new System.EventHandler(this.Changed);
			// txt_AzAMin
			this.txt_AzAMin.Location = new System.Drawing.Point(184, 105);
			this.txt_AzAMin.Name = "txt_AzAMin";
			this.txt_AzAMin.Size = new System.Drawing.Size(48, 20);
			this.txt_AzAMin.TabIndex = 10;
			this.txt_AzAMin.TextChanged += new System.EventHandler(this.Changed);
			// txt_AzASec
			this.txt_AzASec.Location = new System.Drawing.Point(240, 105);
			this.txt_AzASec.Name = "txt_AzASec";
			this.txt_AzASec.Size = new System.Drawing.Size(56, 20);
			this.txt_AzASec.TabIndex = 11;
			this.txt_AzASec.TextChanged += new System.EventHandler(this.Changed);
			// lab_DistanceA
			this.lab_DistanceA.Location = new System.Drawing.Point(312, 108);
			this.lab_DistanceA.Name = "lab_DistanceA";
			this.lab_DistanceA.Size = new System.Drawing.Size(72, 16);
			this.lab_DistanceA.Text = "Distance:";
			// txt_DistanceA
			this.txt_DistanceA.Location = new System.Drawing.Point(392, 105);
			this.txt_DistanceA.Name = "txt_DistanceA";
			this.txt_DistanceA.Size = new System.Drawing.Size(72, 20);
			this.txt_DistanceA.TabIndex = 12;
			this.txt_DistanceA.TextChanged += new System.EventHandler(this.Changed);
			// lab_AzimuthB
			this.lab_AzimuthB.Location = new System.Drawing.Point(8, 136);
			this.lab_AzimuthB.Name = "lab_AzimuthB";
			this.lab_AzimuthB.Size = new System.Drawing.Size(112, 16);
			this.lab_AzimuthB.Text = "Azimuth B:";
			// txt_AzBDeg
			this.txt_AzBDeg.Location = new System.Drawing.Point(128, 133);
			this.txt_AzBDeg.Name = "txt_AzBDeg";
			this.txt_AzBDeg.Size = new System.Drawing.Size(48, 20);
			this.txt_AzBDeg.TabIndex = 13;
			this.txt_AzBDeg.TextChanged += new System.EventHandler(this.Changed);
			// txt_AzBMin
			this.txt_AzBMin.Location = new System.Drawing.Point(184, 133);
			this.txt_AzBMin.Name = "txt_AzBMin";
			this.txt_AzBMin.Size = new System.Drawing.Size(48, 20);
			this.txt_AzBMin.TabIndex = 14;
			this.txt_AzBMin.TextChanged += new System.EventHandler(this.Changed);
			// txt_AzBSec
			this.txt_AzBSec.Location = new System.Drawing.Point(240, 133);
			this.txt_AzBSec.Name = "txt_AzBSec";
			this.txt_AzBSec.Size = new System.Drawing.Size(56, 20);
			this.txt_AzBSec.TabIndex = 15;
			this.txt_AzBSec.TextChanged += new System.EventHandler(this.Changed);
			// lab_DistanceB
			this.lab_DistanceB.Location = new System.Drawing.Point(312, 136);
			this.lab_DistanceB.Name = "lab_DistanceB";
			this.lab_DistanceB.Size = new System.Drawing.Size(72, 16);
			this.lab_DistanceB.Text = "Distance:";
			// txt_DistanceB
			this.txt_DistanceB.Location = new System.Drawing.Point(392, 133);
			this.txt_DistanceB.Name = "txt_DistanceB";
			this.txt_DistanceB.Size = new System.Drawing.Size(72, 20);
			this.txt_DistanceB.TabIndex = 16;
			this.txt_DistanceB.TextChanged += new System.EventHandler(this.Changed);
			// lab_DistanceUnits
			this.lab_DistanceUnits.Location = new System.Drawing.Point(8, 164);
			this.lab_DistanceUnits.Name = "lab_DistanceUnits";
			this.lab_DistanceUnits.Size = new System.Drawing.Size(112, 16);
			this.lab_DistanceUnits.Text = "Distance units:";
			// cmb_DistanceUnits
			this.cmb_DistanceUnits.Location = new System.Drawing.Point(128, 161);
			this.cmb_DistanceUnits.Name = "cmb_DistanceUnits";
			this.cmb_DistanceUnits.Size = new System.Drawing.Size(160, 20);
			this.cmb_DistanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_DistanceUnits.TabIndex = 17;
			this.cmb_DistanceUnits.SelectedValueChanged += new System.EventHandler(this.Changed);
			// lab_Altitude
			this.lab_Altitude.Location = new System.Drawing.Point(336, 164);
			this.lab_Altitude.Name = "lab_Altitude";
			this.lab_Altitude.Size = new System.Drawing.Size(112, 16);
			this.lab_Altitude.Text = "Altitude:";
			// txt_Altitude
			this.txt_Altitude.Location = new System.Drawing.Point(456, 161);
			this.txt_Altitude.Name = "txt_Altitude";
			this.txt_Altitude.Size = new System.Drawing.Size(72, 20);
			this.txt_Altitude.TabIndex = 18;
			this.txt_Altitude.TextChanged += new System.EventHandler(this.Changed);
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
			// FormPoint
			this.AcceptButton = this.btn_Close;
			this.CancelButton = this.btn_Escape;
			this.ClientSize = new System.Drawing.Size(720, 590);
			this.Controls.Add(this.tabControl_Place);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Escape);
			this.Name = "FormPoint";
			this.Text = "Point";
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
			this.group_Point.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void Changed(object sender, EventArgs e)
		{
			UpdateManager.UpdateBindObject(sender);
		}

		private void rtf_Format(object sender, ConvertEventArgs e)
		{
			// If the cast or the assignment throws, for example on a value that is not a byte
			// array, the notes show an empty document instead of failing the binding.
			if (e.Value == null) e.Value = new byte[] { };
			else
			{
				try
				{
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
			// The notes control has no Changed handler, so its binding is pushed here before the
			// point is written.
			UpdateManager.UpdateBindObject(ctrl_Notes);
			// The && means the biotope is saved only after the point succeeds. The user-defined
			// data is saved last, and its result does not affect the return value.
			if (point.SavePoint() && ctrl_Biotope.Save())
			{
				ctrl_UDD.Save();
				was_created = true;
				return true;
			}
			return false;
		}

		private void btn_Save_Click(object sender, EventArgs e)
		{
			// The form stays open; only a message reports the outcome.
			if (SaveData()) ShowMessage.SimpleInfo(LocalManager.GetString("DataSaved"));
			else ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			// The click runs before the form closes with DialogResult OK. Resetting it to None on
			// failure keeps the dialog open, so unsaved edits are not lost.
			if (!SaveData())
			{
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
				DialogResult = DialogResult.None;
			}
		}

		private void Form_Closed(object sender, EventArgs e)
		{
			// Runs on every close, whether by OK or Cancel, and stores the files list's view and
			// sort settings.
			ObjectState.SaveListViewState(ctrl_Files.LisViewClassName, ctrl_Files.ViewState, ctrl_Files.SortType);
		}
	}
}
