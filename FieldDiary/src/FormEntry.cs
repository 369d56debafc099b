/*
 * Edits one diary entry in a modal dialog with General, Weather and Notes tabs. LoadData must run
 * before the dialog is shown: it fetches or creates the entry and its weather record, fills the
 * unit lists and controls, and hosts an embedded form that binds the entry's date and place.
 * Pressing OK copies every control back into the two records and saves weather first, then the
 * entry. The dialog closes and WasSaved is set only when both saves succeed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;
using FormsLibrary;

namespace FieldDiary
{
	/// <summary>
	/// Создание и редактирование записи дневника: название, дата, место, погода, заметки
	/// </summary>
	public class FormEntry : System.Windows.Forms.Form
	{
		private TabControl tab_Control;
		private TabPage tab_General;
		private TabPage tab_Weather;
		private TabPage tab_Notes;
		private Label lab_Name;
		private TextBox txt_Name;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private Button btn_OK;
		private Button btn_Cancel;
		private TextBox txt_AirTemperature;
		private ComboBox cmb_TemperatureUnits;
		private NumericUpDown num_Cloudiness;
		private TextBox txt_Precipitation;
		private TextBox txt_AddPrecipitation;
		private NumericUpDown num_AirMoisture;
		private NumericUpDown num_Pressure;
		private NumericUpDown num_WindStrength;
		private TextBox txt_WindSpeed;
		private ComboBox cmb_WindSpeedUnits;
		private TextBox txt_WindDirection;
		private TextBox txt_WaterTemperature;
		private NumericUpDown num_WaterState;
		private TextBox txt_SnowCover;
		private ComboBox cmb_HeightUnits;

		/// <summary>
		/// Record under edit; it stays null until LoadData runs, so EntryName and the OK handler
		/// depend on LoadData having been called.
		/// </summary>
		private Entry entry;
		private Weather weather;
		private FormObjectEmbedded frm_emb;
		/// <summary>
		/// Becomes true only when both saves in the OK handler succeed; Cancel leaves it false.
		/// </summary>
		private bool was_saved = false;

		public FormEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Загрузить запись; EntryGuid = Guid.Empty - новая запись в дневнике DiaryGuid
		/// </summary>
		public void LoadData(Guid EntryGuid, Guid DiaryGuid)
		{
			// An empty Guid skips the lookup, so entry stays null and a new record is made; a
			// lookup that yields null ends the same way.
			if (EntryGuid != Guid.Empty)
				entry = Entry.GetEntry(EntryGuid);
			if (entry == null)
			{
				entry = new Entry();
				entry.DiaryGuid = DiaryGuid;
				entry.EntryDate = DateTime.Now;
			}
			// Weather is looked up by the entry's WeatherGuid; when none is found, the new record
			// takes that same Guid, so the entry's reference and the saved weather share one Guid.
			weather = Weather.GetWeatherByGuid(entry.WeatherGuid);
			if (weather == null)
			{
				weather = new Weather();
				weather.WeatherGuid = entry.WeatherGuid;
			}
			txt_Name.Text = entry.EntryName;
			ctrl_Notes.RTFText = entry.EntryNotes;

			cmb_TemperatureUnits.DataSource = CommonData.FillTemperatureUnits();
			cmb_TemperatureUnits.DisplayMember = CommonData.temp_unit_column_name;
			cmb_TemperatureUnits.ValueMember = CommonData.temp_unit_column;
			cmb_WindSpeedUnits.DataSource = CommonData.FillSpeedUnits();
			cmb_WindSpeedUnits.DisplayMember = CommonData.speed_unit_column_name_eng;
			cmb_WindSpeedUnits.ValueMember = CommonData.speed_unit_column;
			cmb_HeightUnits.Items.AddRange(new object[] { "m", "sm" });
			// Forcing handle creation lets the bound lists fill before SelectedValue is set below,
			// so stored units can be selected while the dialog is not yet shown.
			cmb_TemperatureUnits.CreateControl();
			cmb_WindSpeedUnits.CreateControl();
			// An empty stored unit leaves the list's default selection; height units fall back to
			// sm instead.
			if (weather.TemperatureUnits != "")
				cmb_TemperatureUnits.SelectedValue = weather.TemperatureUnits;
			if (weather.WindSpeedUnits != "")
				cmb_WindSpeedUnits.SelectedValue = weather.WindSpeedUnits;
			cmb_HeightUnits.SelectedItem = weather.HeightUnits == "" ? "sm" : weather.HeightUnits;
			txt_AirTemperature.Text = weather.AirTemperature.ToString();
			num_Cloudiness.Value = weather.Cloudiness;
			txt_Precipitation.Text = weather.Precipitation;
			txt_AddPrecipitation.Text = weather.AddPrecipitation;
			num_AirMoisture.Value = weather.AirMoisture;
			num_Pressure.Value = weather.Pressure;
			num_WindStrength.Value = weather.WindStrength;
			txt_WindSpeed.Text = weather.WindSpeed.ToString();
			txt_WindDirection.Text = weather.WindDirection;
			txt_WaterTemperature.Text = weather.WaterTemperature.ToString();
			num_WaterState.Value = weather.WaterState;
			txt_SnowCover.Text = weather.SnowCover.ToString();

			// The embedded form is not top-level, so it can sit inside the tab page at (8, 40),
			// below the name row.
			frm_emb = new FormObjectEmbedded();
			frm_emb.TopLevel = false;
			tab_General.Controls.Add(frm_emb);
			frm_emb.Location = new Point(8, 40);
			frm_emb.BindDateTime(entry, "EntryDate");
			frm_emb.BindPlace(entry, "PlaceGuid", "PlaceType");
			frm_emb.Show();
		}

		/// <summary>
		/// Название записи
		/// </summary>
		public string EntryName
		{
			get { return entry.EntryName; }
		}

		/// <summary>
		/// Запись сохранена
		/// </summary>
		public bool WasSaved
		{
			get { return was_saved; }
		}

		/// <summary>
		/// Builds the controls in code. The twelve weather rows are laid out by AddWeatherRow, and
		/// only Cancel carries a DialogResult, so OK closes the dialog only when its handler sets
		/// one.
		/// </summary>
		private void InitializeComponent()
		{
			this.tab_Control = new TabControl();
			this.tab_General = new TabPage();
			this.tab_Weather = new TabPage();
			this.tab_Notes = new TabPage();
			this.lab_Name = new Label();
			this.txt_Name = new TextBox();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.txt_AirTemperature = new TextBox();
			this.cmb_TemperatureUnits = new ComboBox();
			this.num_Cloudiness = new NumericUpDown();
			this.txt_Precipitation = new TextBox();
			this.txt_AddPrecipitation = new TextBox();
			this.num_AirMoisture = new NumericUpDown();
			this.num_Pressure = new NumericUpDown();
			this.num_WindStrength = new NumericUpDown();
			this.txt_WindSpeed = new TextBox();
			this.cmb_WindSpeedUnits = new ComboBox();
			this.txt_WindDirection = new TextBox();
			this.txt_WaterTemperature = new TextBox();
			this.num_WaterState = new NumericUpDown();
			this.txt_SnowCover = new TextBox();
			this.cmb_HeightUnits = new ComboBox();
			this.SuspendLayout();

			this.tab_Control.Location = new Point(8, 8);
			this.tab_Control.Size = new Size(560, 360);
			this.tab_Control.Controls.AddRange(new Control[] { this.tab_General, this.tab_Weather, this.tab_Notes });
			this.tab_General.Text = "General";
			this.tab_Weather.Text = "Weather";
			this.tab_Notes.Text = "Notes";

			this.lab_Name.Location = new Point(8, 11);
			this.lab_Name.Size = new Size(80, 20);
			this.lab_Name.Text = "Name:";
			this.txt_Name.Location = new Point(96, 8);
			this.txt_Name.Size = new Size(444, 20);
			this.txt_Name.MaxLength = 200;
			this.tab_General.Controls.AddRange(new Control[] { this.lab_Name, this.txt_Name });

			this.ctrl_Notes.Dock = DockStyle.Fill;
			this.tab_Notes.Controls.Add(this.ctrl_Notes);

			this.cmb_TemperatureUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_WindSpeedUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_HeightUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			this.num_Cloudiness.Maximum = 100;
			this.num_AirMoisture.Maximum = 100;
			this.num_Pressure.Maximum = 2000;
			this.num_WindStrength.Maximum = 12;
			this.num_WaterState.Maximum = 12;
			this.txt_Precipitation.MaxLength = 100;
			this.txt_AddPrecipitation.MaxLength = 100;
			this.txt_WindDirection.MaxLength = 10;
			AddWeatherRow(0, "Air temperature:", this.txt_AirTemperature, this.cmb_TemperatureUnits);
			AddWeatherRow(1, "Cloudiness, %:", this.num_Cloudiness, null);
			AddWeatherRow(2, "Precipitation:", this.txt_Precipitation, null);
			AddWeatherRow(3, "More precipitation:", this.txt_AddPrecipitation, null);
			AddWeatherRow(4, "Air moisture, %:", this.num_AirMoisture, null);
			AddWeatherRow(5, "Pressure, mm:", this.num_Pressure, null);
			AddWeatherRow(6, "Wind strength (0-12):", this.num_WindStrength, null);
			AddWeatherRow(7, "Wind speed:", this.txt_WindSpeed, this.cmb_WindSpeedUnits);
			AddWeatherRow(8, "Wind direction:", this.txt_WindDirection, null);
			AddWeatherRow(9, "Water temperature:", this.txt_WaterTemperature, null);
			AddWeatherRow(10, "Water state:", this.num_WaterState, null);
			AddWeatherRow(11, "Snow cover:", this.txt_SnowCover, this.cmb_HeightUnits);

			this.btn_OK.Location = new Point(412, 376);
			this.btn_OK.Size = new Size(75, 24);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(493, 376);
			this.btn_Cancel.Size = new Size(75, 24);
			this.btn_Cancel.Text = "Cancel";
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(576, 408);
			this.Controls.AddRange(new Control[] { this.tab_Control, this.btn_OK, this.btn_Cancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Entry";
			this.Load += new EventHandler(this.FormEntry_Load);
			this.ResumeLayout(false);
		}

		private void AddWeatherRow(int row, string text, Control value, Control units)
		{
			Label lab = new Label();
			lab.Location = new Point(8, 11 + row * 26);
			lab.Size = new Size(150, 20);
			lab.Text = text;
			value.Location = new Point(160, 8 + row * 26);
			value.Size = new Size(120, 20);
			// Rows 2, 3 and 8 are free text, so only the other text boxes get number validation.
			// For example, row 7 puts its label at y 193 and its box and units at y 190.
			if (value is TextBox && row != 2 && row != 3 && row != 8)
				value.Validating += new System.ComponentModel.CancelEventHandler(this.Float_Validating);
			this.tab_Weather.Controls.Add(lab);
			this.tab_Weather.Controls.Add(value);
			if (units != null)
			{
				units.Location = new Point(288, 8 + row * 26);
				units.Size = new Size(150, 20);
				this.tab_Weather.Controls.Add(units);
			}
		}

		private void FormEntry_Load(object sender, EventArgs e)
		{
			// Mono запрещает все открытые формы на время диалога, и встроенную тоже.
			frm_emb.Enabled = true;
		}

		private void Float_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FloatParse.Float_Validating(sender);
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			entry.EntryName = txt_Name.Text;
			entry.EntryNotes = ctrl_Notes.RTFText;
			entry.EntryDate = frm_emb.GetFullDateTime();

			weather.TemperatureUnits = Convert.ToString(cmb_TemperatureUnits.SelectedValue);
			weather.AirTemperature = ParseFloat(txt_AirTemperature);
			weather.Cloudiness = (short)num_Cloudiness.Value;
			weather.Precipitation = txt_Precipitation.Text;
			weather.AddPrecipitation = txt_AddPrecipitation.Text;
			weather.AirMoisture = (short)num_AirMoisture.Value;
			weather.Pressure = (int)num_Pressure.Value;
			weather.WindStrength = (short)num_WindStrength.Value;
			weather.WindSpeed = ParseFloat(txt_WindSpeed);
			weather.WindSpeedUnits = Convert.ToString(cmb_WindSpeedUnits.SelectedValue);
			weather.WindDirection = txt_WindDirection.Text;
			weather.WaterTemperature = ParseFloat(txt_WaterTemperature);
			weather.WaterState = (short)num_WaterState.Value;
			weather.SnowCover = ParseFloat(txt_SnowCover);
			weather.HeightUnits = Convert.ToString(cmb_HeightUnits.SelectedItem);

			// The && order saves weather first and skips the entry save if that fails; on any
			// failure the dialog stays open with the user's input.
			if (weather.SaveWeather() && entry.SaveEntry())
			{
				was_saved = true;
				DialogResult = DialogResult.OK;
			}
			else
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
		}

		private static float ParseFloat(TextBox box)
		{
			float f = 0;
			// Parses in the current culture, so a value like 1,5 reads as 1.5 only where the comma
			// is the decimal separator; text that does not parse, including an empty box, gives 0.
			float.TryParse(box.Text, System.Globalization.NumberStyles.Float, Application.CurrentCulture.NumberFormat, out f);
			return f;
		}
	}
}
