using System;

namespace FieldDiaryData
{
	#region Sighting - Наблюдение

	/// <summary>
	/// This class only holds sighting data and has no save or load methods of its own.
	/// </summary>
	public class Sighting
	{
		#region Constructors

		/// <summary>
		/// No guid is generated here, so SightingGuid stays Guid.Empty until it is assigned.
		/// </summary>
		public Sighting()
		{
		}

		#endregion

		#region Properties

		public System.Guid SightingGuid
		{get {return sighting_guid;} set{sighting_guid = value;}}
		public System.Guid EntryGuid
		{get {return entry_guid;} set{entry_guid = value;}}
		public DateTime SightimgDateTime
		{get {return sightimg_datetime;} set{sightimg_datetime = value;}}
		public string SightingName
		{get {return sighting_name;} set{sighting_name = value;}}
		public string SightingDescr
		{get {return sighting_descr;} set{sighting_descr = value;}}
		public System.Guid WeatherGuid
		{get {return weather_guid;} set{weather_guid = value;}}
		public System.Guid PlaceGuid
		{get {return place_guid;} set{place_guid = value;}}
		public string PlaceType
		{get {return place_type;} set{place_type = value;}}
		public byte[] SightingNotes
		{get {return sighting_notes;} set{sighting_notes = value;}}
		
		#endregion

		#region Приватные поля

		private System.Guid sighting_guid = System.Guid.Empty;
		private System.Guid entry_guid = System.Guid.Empty;
		private DateTime sightimg_datetime = DateTime.Now;
		private string sighting_name = "";
		private string sighting_descr = "";
		private System.Guid weather_guid = System.Guid.Empty;
		private System.Guid place_guid = System.Guid.Empty;
		private string place_type = "";
		private byte[] sighting_notes = new byte[0];

		#endregion
	}
		
	#endregion Sighting	

	#region Weather - Погода

	/// <summary>
	/// Содержит информацию о погоде
	/// </summary>
	public class Weather
	{
		#region Constructors

		/// <summary>
		/// Конструктор
		/// </summary>
		public Weather()
		{
			// Each Weather gets a new guid. GetWeatherByGuid replaces it with the requested one
			// before reading.
			weather_guid = System.Guid.NewGuid();
		}

		#endregion

		#region Properties

		public System.Guid WeatherGuid
		{get {return weather_guid;} set{weather_guid = value;}}
		public string TemperatureUnits
		{get {return temperature_units;} set{temperature_units = value;}}
		public short Cloudiness
		{get {return cloudiness;} set{cloudiness = value;}}
		public string Precipitation
		{get {return precipitation;} set{precipitation = value;}}
		public string AddPrecipitation
		{get {return add_precipitation;} set{add_precipitation = value;}}
		public float AirTemperature
		{get {return air_temperature;} set{air_temperature = value;}}
		public short AirMoisture
		{get {return air_moisture;} set{air_moisture = value;}}
		public int Pressure
		{get {return pressure;} set{pressure = value;}}
		public short WindStrength
		{get {return wind_strength;} set{wind_strength = value;}}
		public float WindSpeed
		{get {return wind_speed;} set{wind_speed = value;}}
		public string WindSpeedUnits
		{get {return wind_speed_units;} set{wind_speed_units = value;}}
		public string WindDirection
		{get {return wind_direction;} set{wind_direction = value;}}
		public float WaterTemperature
		{get {return water_temperature;} set{water_temperature = value;}}
		public short WaterState
		{get {return water_state;} set{water_state = value;}}
		public float SnowCover
		{get {return snow_cover;} set{snow_cover = value;}}
		public string HeightUnits
		{get {return height_units;} set{height_units = value;}}
		public byte[] WeatherNotes
		{get {return weather_notes;} set{weather_notes = value;}}

		#endregion

		#region Methods

		/// <summary>
		/// Сохраняет в базе запись о погоде.
		/// </summary>
		/// <returns>IsSuccessfull</returns>
		public bool SaveWeather()
		{
			// All arguments are positional. Their order must match the DAL's parameter list
			// exactly, because several of them share a type and a swap would still compile.
			return dal.SaveWeather(weather_guid, temperature_units,
				cloudiness, precipitation, add_precipitation,
				air_temperature, air_moisture, pressure,
				wind_strength, wind_speed, wind_speed_units, wind_direction,
				water_temperature, water_state, snow_cover, height_units, weather_notes);
		}

		/// <summary>
		/// Возвращает объект Weather, который в таблице weather имеет указанный WeatherGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="WeatherGuid"></param>
		/// <returns></returns>
		public static Weather GetWeatherByGuid(Guid WeatherGuid)
		{
			Weather w = new Weather();
			// The guid is set before the call because it is the lookup key.
			w.weather_guid = WeatherGuid;

			// Returns null unless exactly one weather row was found.
			if(dal.GetWeatherByGuid(w.weather_guid, out w.temperature_units,
				out w.cloudiness, out w.precipitation, out w.add_precipitation,
				out w.air_temperature, out w.air_moisture, out w.pressure,
				out w.wind_strength, out w.wind_speed, out w.wind_speed_units, out w.wind_direction,
				out w.water_temperature, out w.water_state, out w.snow_cover, out w.height_units, out w.weather_notes) == 1)
				return w;
			else
				return null;
		}

		#endregion

		#region Private

		private static DBLibrary.WeatherDAL dal = new DBLibrary.WeatherDAL();

		// Идентификатор
		private System.Guid weather_guid = System.Guid.Empty;
		// Используемые единицы измерения температуры
		// fah - Fahrenheit by default
		// cel - Celsium
		// kel - Kelvin
		// ran - Rancken
		// rom - Romeur
		// lin - Linnei
		// new - Ньютоны
		private string temperature_units = "";
		// Облачность в %
		private short cloudiness = 0;
		// Код интенсивности осадков:
		//	0 - None (осадков нет)
		//	0.29 - Light (слабые)
		//	0.5 - Moderate (умеренные)
		//	1 - Heavy (сильные)
		private string precipitation = "";
		// Дополнительные коды специальных состояний для ряда осадков или облака
		private string add_precipitation = "";
		// Температура воздуха
		private float air_temperature = 0;
		// Влажность воздуха в %
		private short air_moisture = 0;
		// Атмосферное давление - в мм.рт.ст по умолчанию
		private int pressure = 0;
		// Интенсивность(сила) ветра (Beaufort Number) [0..12]
		private short wind_strength = 0;
		// Скорость ветра
		private float wind_speed = 0;
		// Используемые единицы измерения скорости ветра
		// ms (m/s meters per second), kmh (km/h), bft (force number)
		private string wind_speed_units = "";
		// Направление ветра
		private string wind_direction = "";
		// Температура воды
		private float water_temperature = 0;
		// состояние (сила волн)
		private short water_state = 0;
		// снега
		private float snow_cover = 0;
		// Используемые единици измерения высоты снега
		// m (meters), sm (santimeters)
		private string height_units = "";
		// Заметки к погоде
		private byte[] weather_notes = new byte[0];

		#endregion
	}	

	#endregion Weather
}
