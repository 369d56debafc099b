/*
 * Holds one area record in memory and moves it to and from a static AreaDAL shared by every
 * instance. GetArea builds a new Area and lets the DAL fill its private fields through out
 * parameters, keeping the object only when the DAL reports 1. SaveArea sends those fields back,
 * except location_name, which only loading or the setter fills. GetAllAreasByOwnerForTree turns
 * the owner's TableItem list into TreeItems tagged with the Area type, and DeleteArea passes the
 * type name along with the guid.
 */
using System;
using System.Collections;

using CommonLibrary;

namespace FieldDiaryData
{
	public class Area
	{
        private Guid area_guid = Guid.Empty;
        private String area_name = "";
        private Guid owner_guid = Guid.Empty;
        private String owner_type = "";
        private float square = 0;
        private String square_units = "";
        private float perimeter_length = 0;
        private String perimeter_units = "";
        private int area_color = 0;
        private int background_color = 0;
        private String area_texture = "";
        private Guid biotope_guid = Guid.Empty;
        private byte[] area_notes = new byte[0];
        private String location_name = "";

        /// <summary>
        /// Static and shared by every Area instance and by the static methods, so all areas go
        /// through the same DAL object.
        /// </summary>
        private static DBLibrary.AreaDAL dal = new DBLibrary.AreaDAL();

		public Area()
		{
			// Each new area gets a fresh identity and its own fresh biotope guid. GetArea
			// overwrites both after construction.
			area_guid = System.Guid.NewGuid();
			biotope_guid = System.Guid.NewGuid();
		}

		public Area( Guid AreaGuid )
		{
			// Guid.Empty is treated as "no id given" and replaced by a newly generated guid, so
			// this constructor never leaves area_guid empty.
			if( AreaGuid == Guid.Empty )
				area_guid = System.Guid.NewGuid();
			else
				area_guid = AreaGuid;
			biotope_guid = System.Guid.NewGuid();
		}


		public Guid AreaGuid
		{
			get{ return area_guid; }
			set{ area_guid = value; }
		}


		public string AreaName
		{
			get{ return area_name; }
			set{ area_name = value; }
		}


		public Guid OwnerGuid
		{
			get{ return owner_guid; }
			set{ owner_guid = value; }
		}


		public string OwnerType
		{
			get{ return owner_type; }
			set{ owner_type = value; }
		}


		public float Square
		{
			get{ return square; }
			set{ square = value; }
		}


		public string SquareUnits
		{
			get{ return square_units; }
			set{ square_units = value; }
		}


		public float PerimeterLength
		{
			get{ return perimeter_length; }
			set{ perimeter_length = value; }
		}


		public string PerimeterUnits
		{
			get{ return perimeter_units; }
			set{ perimeter_units = value; }
		}


		public int AreaColor
		{
			get{ return area_color; }
			set{ area_color = value; }
		}


		public int BackgroundColor
		{
			get{ return background_color; }
			set{ background_color = value; }
		}


		public string AreaTexture
		{
			get{ return area_texture; }
			set{ area_texture = value; }
		}


		public Guid BiotopeGuid
		{
			get{ return biotope_guid; }
			set{ biotope_guid = value; }
		}


		public byte[] AreaNotes
		{
			get{ return area_notes; }
			set{ area_notes = value; }
		}


		public string LocationName
		{
			get{ return location_name; }
			set{ location_name = value; }
		}

		/// <summary>
		/// Returns the DAL's success flag unchanged. location_name is not part of the save, so
		/// changes to LocationName are not written by this call.
		/// </summary>
		public bool SaveArea()
		{
			return dal.SaveArea( area_guid, area_name, owner_guid, owner_type, square, 
				square_units, perimeter_length, perimeter_units, area_color, background_color, 
				area_texture, biotope_guid, area_notes );
		}



		/// <summary>
		/// Method returns the area by its Guid from the store.
		/// </summary>
		public static Area GetArea( Guid AreaGuid )
		{
			// The default constructor's generated guids are temporary. area_guid is replaced on
			// the next line, and biotope_guid is overwritten by its out parameter.
			Area Area = new Area();
			Area.area_guid = AreaGuid;
			// C# requires the DAL to assign every out parameter before it returns normally. Only a
			// result of exactly 1 yields the object, and any other count returns null even though
			// the fields were written.
			if( dal.GetArea( Area.area_guid, out Area.area_name, out Area.owner_guid, out Area.owner_type, 
				out Area.square, out Area.square_units, out Area.perimeter_length, out Area.perimeter_units,
				out Area.area_color, out Area.background_color, out Area.area_texture, out Area.biotope_guid, out Area.area_notes, out Area.location_name ) == 1 )
				return Area;
			else
				return null;
		}



		/// <summary>
		/// Returns null when the DAL returns null. An empty DAL list gives an empty ArrayList, so
		/// callers can tell "no data source result" from "no areas".
		/// </summary>
		public static ArrayList GetAllAreasByOwnerForTree( Guid AreaOwnerGuid )
		{
			ArrayList TableList = dal.GetAllAreasByOwner( AreaOwnerGuid );
			if( TableList == null )
				return null;
			ArrayList TreeItemsAreaList = new ArrayList();
			TreeItem AreaItem;
			for( int i = 0; i < TableList.Count; i++ )
			{
				AreaItem = new TreeItem();
				// Every element is cast to TableItem, and an element of any other type throws
				// InvalidCastException.
				AreaItem.ItemText = ((TableItem)TableList[i]).ItemText;
				AreaItem.ItemTag.ItemGuid = ((TableItem)TableList[i]).ItemGuid;
				// The tag carries the row's guid together with typeof(Area), which ties the tree
				// node to the Area type.
				AreaItem.ItemTag.ItemType = typeof( Area );
				TreeItemsAreaList.Add( AreaItem );
			}
			return TreeItemsAreaList;
		}


		public static bool DeleteArea( Guid area_guid )
		{
		   // The type name string "Area" goes to the DAL with the guid. The method returns true
		   // only when the DAL reports exactly 1.
		   return dal.DeleteArea( area_guid, typeof( Area ).Name ) == 1; 
		}
    }
}
