/*
 * Holds a location's name, notes, country code, region names and altitude, and persists them
 * through a static LocationDAL. GetByGuid loads a stored location into a new instance through out
 * parameters and returns null unless the DAL reports 1; Save writes every field back. Both Delete
 * overloads pass the type name "Location" with the guid. The static lists of locations and
 * countries come straight from the DAL.
 */
using System;
using System.Data;
using System.Collections;

using CommonLibrary;

namespace FieldDiaryData
{
	public class Location
	{
		private Guid guid;
		private string name = "";
		private byte[] notes = new byte[0];
		private string country_code = "";
		private string state_name = "";
		private string land_name = "";
		private string nearest_city_name = "";
		private float altitude = 0;
		private string altitude_units = "";

		/// <summary>
		/// A single DAL object is shared by every Location and by the static methods.
		/// </summary>
		private static DBLibrary.LocationDAL dal = new DBLibrary.LocationDAL();

		public Location()
		{
			// Each new location gets a fresh guid. GetByGuid replaces it with the requested one.
			guid = System.Guid.NewGuid();
		}


		#region Свойства
		public System.Guid Guid
		{
			get{ return guid; }
			set{ guid = value; }
		}


		public string Name
		{
			get{ return name; }
			set{ name = value; }
		}


		public byte[] Notes
		{
			get{ return notes; }
			set{ notes = value; }
		}


		public string CountryCode
		{
			get{ return country_code; }
			set{ country_code = value; }
		}


		public string StateName
		{
			get{ return state_name; }
			set{ state_name = value; }
		}


		public string LandName
		{
			get{ return land_name; }
			set{ land_name = value; }
		}


		public string NearestCityName
		{
			get{ return nearest_city_name; }
			set{ nearest_city_name = value; }
		}


		public float Altitude
		{
			get{ return altitude; }
			set{ altitude = value; }
		}


		public string AltitudeUnits
		{
			get{ return altitude_units; }
			set{ altitude_units = value; }
		}
		#endregion Свойства


		public bool Save()
		{
			return dal.SaveLocation( guid, name, notes, country_code, state_name, land_name,
				nearest_city_name, altitude, altitude_units );
		}


		public static Location GetByGuid( Guid LocationGuid )
		{
			Location Location = new Location();
			// The guid is set through the property before loading, because the DAL call returns
			// every field except the guid.
			Location.Guid = LocationGuid;
			if( dal.GetByGuid( LocationGuid, out Location.name, out Location.notes, out Location.country_code, out Location.state_name,
				out Location.land_name, out Location.nearest_city_name, out Location.altitude, out Location.altitude_units ) == 1 ) 
				return Location;
			else
				return null;
		}

		/// <summary>
		/// The instance overload discards the DAL's result. The static overload returns true only
		/// when the DAL reports exactly 1.
		/// </summary>
		public void Delete()
		{
		   dal.DeleteLocation( guid, typeof( Location ).Name ); 
		}

		public static bool Delete( Guid LocationGuid )
		{
		   return dal.DeleteLocation( LocationGuid, typeof( Location ).Name ) == 1; 
		}


		public static ArrayList GetAllLocations()
		{
			return dal.GetAllLocations();
		}


		public static DataTable GetAllCountries()
		{
			return dal.GetAllCountries();
		}
	}
}
