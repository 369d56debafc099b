/*
 * Holds one plant entry tied to an owner guid: its number, common and Latin names, density with
 * area units, project cover, phenological stage, layer and notes. Storage goes through a static
 * PlantUnitDAL. GetByGuid fills a new instance through out parameters and returns null unless the
 * DAL reports 1. SavePlant sends every field with the current plant_guid, which
 * Biotope.ClonePlantUnits replaces, along with the owner, before saving a copy.
 */
using System;

namespace FieldDiaryData
{
	public class PlantUnit
	{
        private Guid plant_guid;
        private Guid owner_guid;
        private int plant_number;
        private string common_name = "";
        private string latin_name = "";
        private long density = 0;
        private string area_units = "";
        private short project_cover = 0;
        private string pheno_stage = "";
        private string layer = "";
        private byte[] plant_notes = new byte[0];

		/// <summary>
		/// A single DAL object is shared by every PlantUnit and by the static methods.
		/// </summary>
		private static DBLibrary.PlantUnitDAL dal = new DBLibrary.PlantUnitDAL();

		public PlantUnit()
		{
			// Each new plant gets a fresh guid. GetByGuid replaces it with the requested one.
			plant_guid = System.Guid.NewGuid();
		}


		#region Свойства
		public System.Guid PlantGuid
		{
			get{ return plant_guid; }
			set{ plant_guid = value; }
		}


		public System.Guid OwnerGuid
		{
			get{ return owner_guid; }
			set{ owner_guid = value; }
		}


		public int PlantNumber
		{
			get{ return plant_number; }
			set{ plant_number = value; }
		}


		public string CommonName
		{
			get{ return common_name; }
			set{ common_name = value; }
		}


		public string LatinName
		{
			get{ return latin_name; }
			set{ latin_name = value; }
		}


		public long Density
		{
			get{ return density; }
			set{ density = value; }
		}


		public string AreaUnits
		{
			get{ return area_units; }
			set{ area_units = value; }
		}


		public short ProjectCover
		{
			get{ return project_cover; }
			set{ project_cover = value; }
		}


		public string PhenoStage
		{
			get{ return pheno_stage; }
			set{ pheno_stage = value; }
		}


		public string Layer
		{
			get{ return layer; }
			set{ layer = value; }
		}


		public byte[] PlantNotes
		{
			get{ return plant_notes; }
			set{ plant_notes = value; }
		}

		#endregion Свойства



		public static PlantUnit GetByGuid( Guid PlantGuid )
		{
			PlantUnit Plant = new PlantUnit();
			// The guid is set before loading, because the DAL fills every other field but not the
			// guid.
			Plant.plant_guid = PlantGuid;
			if( dal.GetPlantByGuid( PlantGuid, out Plant.owner_guid, out Plant.plant_number, out Plant.common_name, 
				out Plant.latin_name, out Plant.density, out Plant.area_units, out Plant.project_cover, 
				out Plant.pheno_stage, out Plant.layer, out Plant.plant_notes ) == 1 )
				return Plant;
			else
				return null;
		}


		public bool SavePlant()
		{
			// Sends the current plant_guid, so changing PlantGuid before this call, as
			// ClonePlantUnits does, saves the data under the new guid.
			return dal.SavePlantUnit( plant_guid, owner_guid, plant_number, common_name, latin_name, density, 
				area_units, project_cover, pheno_stage, layer, plant_notes );
		}


		public static bool DeletePlant( Guid PlantGuid )
		{
			// Returns the DAL's bool directly, unlike the other classes' delete methods, which
			// compare a count with 1.
			return dal.DeletePlantUnit( PlantGuid );
		}
	}
}
