/*
 * Holds a biotope's descriptive fields and links them to a static BiotopeDAL. GetByGuid loads a
 * stored biotope into a new instance through out parameters and returns null unless the DAL
 * reports 1; Save writes the same fields back. GetAllPlants, DeletePlant and MovePlant all pass
 * this instance's biotope guid to the DAL. BiotopeName is the only property that raises
 * TextChanged, and it does so on every assignment. GetCloneBiotope copies a stored biotope's
 * values into this instance while keeping its own guid. The static ClonePlantUnits copies each
 * plant record of one owner into a new record under another owner.
 */
using System;
using System.Data;

namespace FieldDiaryData
{
	public class Biotope
	{
        private Guid biotope_guid;
        private string biotope_name = "";
        private string biotope_type = "";
        private float biotope_lux = 0;
        private float biotope_altitude = 0;
        private string ground = "";
        private bool on_slope = false;
        private string height_units = "";
        private float slope_height = 0;
        private float slope_max_height  = 0;
        private float slope_min_height  = 0;
        private string slope_direction = "";
        private string landscape_description = "";
        private byte[] biotope_notes = new byte[0];


		/// <summary>
		/// A single DAL object is shared by all instances and by the static methods.
		/// </summary>
		private static DBLibrary.BiotopeDAL dal = new DBLibrary.BiotopeDAL();


        /// <summary>
        /// Raised only from the BiotopeName setter, and therefore also during GetCloneBiotope,
        /// which assigns the name through that property.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Forwards to the virtual overload with EventArgs.Empty, so derived classes only need to
        /// override one method.
        /// </summary>
        protected void OnTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
        }


        protected virtual void OnTextChanged(EventArgs e)
        {
            // The null check skips raising the event when nothing is subscribed, which would
            // otherwise throw NullReferenceException.
            if (TextChanged != null)
                TextChanged(this, e);
        }


		public Biotope()
		{
			biotope_guid = System.Guid.NewGuid();
		}


		#region Свойства
		public System.Guid BiotopeGuid
		{
			get{ return biotope_guid; }
			set{ biotope_guid = value; }
		}


		public string BiotopeName
		{
			get
            {
                // A null field reads as an empty string. The setter below compares against this
                // getter, so a null field and "" count as equal there.
                return biotope_name != null ? biotope_name : string.Empty;
            }

			set
            {
                // Example: with the field null, setting "" compares "" with "" and leaves the
                // field null. With the field "", setting null stores null.
                if (value != this.BiotopeName)
                {
                    this.biotope_name = value;
                }
                // Sits outside the if, so subscribers are notified even when the assigned value
                // matches the current one.
                OnTextChanged();
            }
		}


		public string BiotopeType
		{
			get{ return biotope_type; }
			set{ biotope_type = value; }
		}


		public float BiotopeLux
		{
			get{ return biotope_lux; }
			set{ biotope_lux = value; }
		}


		public float BiotopeAltitude
		{
			get{ return biotope_altitude; }
			set{ biotope_altitude = value; }
		}


		public string Ground
		{
			get{ return ground; }
			set{ ground = value; }
		}


		public bool OnSlope
		{
			get{ return on_slope; }
			set{ on_slope = value; }
		}


		public string HeightUnits
		{
			get{ return height_units; }
			set{ height_units = value; }
		}


		public float SlopeHeight
		{
			get{ return slope_height; }
			set{ slope_height = value; }
		}


		public float SlopeMaxHeight
		{
			get{ return slope_max_height; }
			set{ slope_max_height = value; }
		}


		public float SlopeMinHeight
		{
			get{ return slope_min_height; }
			set{ slope_min_height = value; }
		}


		public string SlopeDirection
		{
			get{ return slope_direction; }
			set{ slope_direction = value; }
		}


		public string LandscapeDescription
		{
			get{ return landscape_description; }
			set{ landscape_description = value; }
		}


		public byte[] BiotopeNotes
		{
			get{ return biotope_notes; }
			set{ biotope_notes = value; }
		}
		#endregion Свойства



		public static Biotope GetByGuid( Guid BiotopeGuid )
		{
			// The constructor's generated guid is replaced by the requested one before loading, so
			// the DAL is queried with BiotopeGuid.
			Biotope Biotope = new Biotope();
			Biotope.biotope_guid = BiotopeGuid;
			if( dal.GetByGuid( Biotope.biotope_guid, out Biotope.biotope_name, out Biotope.biotope_type, 
				out Biotope.biotope_lux, out Biotope.biotope_altitude, out Biotope.ground,
				out Biotope.on_slope, out Biotope.height_units, out Biotope.slope_height,
				out Biotope.slope_max_height, out Biotope.slope_min_height, out Biotope.slope_direction,
				out Biotope.landscape_description, out Biotope.biotope_notes ) == 1 )
				return Biotope;
			else
				return null;
		}


		public bool Save()
		{
			return dal.SaveBiotope( biotope_guid, biotope_name, biotope_type, 
				biotope_lux, biotope_altitude, ground, on_slope, height_units, 
				slope_height, slope_max_height, slope_min_height, slope_direction,
				landscape_description, biotope_notes );
		}


		/// <summary>
		/// Returns the plant rows whose owner is this biotope, looked up by biotope_guid.
		/// </summary>
		public DataTable GetAllPlants()
		{
			return dal.GetAllPlants( biotope_guid );
		}


		public bool DeletePlant( Guid PlantGuid, int PlantNumber )
		{
			// The plant is identified by its guid, by this biotope's guid and by its number
			// together.
			return dal.DeletePlant( PlantGuid, biotope_guid, PlantNumber );
		}


		public bool MovePlant( int PlantNumber, char Direction )
		{
			return dal.MovePlant( biotope_guid, PlantNumber, Direction );
		}


		/// <summary>
		/// Uses no instance state: it returns the DAL's full biotope table, whatever biotope this
		/// object holds.
		/// </summary>
		public DataTable GetAllBiotopeUnits()
		{
			return dal.GetAllBiotopes();
		}


		public void GetCloneBiotope( Guid SourceBiotopeGuid )
		{
			// When the source biotope is not found, the method returns and this instance keeps all
			// its current values.
			Biotope CloneBiotope = GetByGuid( SourceBiotopeGuid );
			if( CloneBiotope == null )
				return;
			// The name goes through the property, so TextChanged fires. The remaining fields are
			// assigned directly and raise no event.
			this.BiotopeName = CloneBiotope.biotope_name;
			this.biotope_type = CloneBiotope.biotope_type;
			this.biotope_lux = CloneBiotope.biotope_lux;
			this.biotope_altitude = CloneBiotope.biotope_altitude;
			this.ground = CloneBiotope.ground;
			this.on_slope = CloneBiotope.on_slope;
			this.height_units = CloneBiotope.height_units;
			slope_height = CloneBiotope.slope_height;
			slope_max_height = CloneBiotope.slope_max_height;
			slope_min_height = CloneBiotope.slope_min_height;
			slope_direction = CloneBiotope.slope_direction;
			landscape_description = CloneBiotope.landscape_description;
			// Array assignment copies the reference, so this instance now holds the same notes
			// array object the loaded biotope had. biotope_guid is not copied, so this object
			// keeps its own identity.
			biotope_notes = CloneBiotope.biotope_notes;
		}


		/// <summary>
		/// For each plant row owned by FromOwnerGuid, the full PlantUnit is loaded, given a new
		/// guid and ToOwnerGuid as its owner, and saved. Its plant number and other values are
		/// kept.
		/// </summary>
		public static void ClonePlantUnits( Guid FromOwnerGuid, Guid ToOwnerGuid )
		{
			DataTable PlantGuids = dal.GetAllPlants( FromOwnerGuid );
			for( int i = 0; i < PlantGuids.Rows.Count; i++ )
			{
				// The plant_guid column is converted through its string form, so the value must be
				// in a format the Guid constructor accepts, or a FormatException is thrown.
				Guid PlantGuid = new Guid( PlantGuids.Rows[i]["plant_guid"].ToString() );
				PlantUnit PlantUnit = PlantUnit.GetByGuid( PlantGuid );
				// The copy is saved with a fresh guid, so it carries an identity separate from the
				// source plant.
				PlantUnit.PlantGuid = System.Guid.NewGuid();
				PlantUnit.OwnerGuid = ToOwnerGuid;
				PlantUnit.SavePlant();
			}
		}
    }
}
