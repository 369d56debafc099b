/*
 * Holds one field point: its number, name, owner and notes; latitude and longitude as degree,
 * minute and second parts with a direction; two azimuth-and-distance readings, labelled A and B;
 * altitude, biotope link, color and icon bytes. Persistence goes through a static PointDAL.
 * SavePoint sends every stored field except the three owner names. GetByGuid fills a new instance
 * through out parameters and assigns the guid only after the DAL reports 1. The owner location,
 * route and area names are read-only from outside and are set only by the private GetPointOwners.
 * The tree helpers turn the owner's TableItem list into TreeItems tagged SinglePoint; the table
 * variant returns that list as is, and UpdatePointTree fetches a single TreeItem.
 */
using System;
using System.Collections;
using System.Data;

using CommonLibrary;

namespace FieldDiaryData
{
	public class SinglePoint
	{
        /// <summary>
        /// The initializer runs before the constructor body, which then replaces this guid with
        /// another new one.
        /// </summary>
        private Guid point_guid = Guid.NewGuid();
        private int point_number = 0;
        private String point_name = "";
        private Guid owner_guid = Guid.Empty;
        private String owner_type = "";
        private byte[] point_notes = new byte[0];
        /// <summary>
        /// A coordinate is kept as separate parts: 55°45'30" is held as 55, 45 and 30, with the
        /// direction in its own string.
        /// </summary>
        private float latitude_degrees = 0;
        private float latitude_minutes = 0;
        private float latitude_seconds = 0;
        private String latitude_direction = "";
        private float longitude_degrees = 0;
        private float longitude_minutes = 0;
        private float longitude_seconds = 0;
        private String longitude_direction = "";
        /// <summary>
        /// Reading A: an azimuth in degree, minute and second parts plus a distance. Reading B
        /// below has the same layout.
        /// </summary>
        private float azimuth_degrees_a = 0;
        private float azimuth_minutes_a = 0;
        private float azimuth_seconds_a = 0;
        private float distance_a = 0;
        private float azimuth_degrees_b = 0;
        private float azimuth_minutes_b = 0;
        private float azimuth_seconds_b = 0;
        private float distance_b = 0;
        /// <summary>
        /// Both distance_a and distance_b are expressed in this one unit string.
        /// </summary>
        private String distance_units = "";
        private float altitude = 0;
        private Guid biotope_guid = Guid.Empty;
        private int color = 0;
        private byte[] icon = new byte[0];
        /// <summary>
        /// The three owner names are filled only by GetPointOwners. No setter writes them and
        /// SavePoint does not send them.
        /// </summary>
        private String owner_location = "";
        private String owner_route = "";
        private String owner_area = "";

		private static DBLibrary.PointDAL dal = new DBLibrary.PointDAL();


		public SinglePoint()
		{
			point_guid = System.Guid.NewGuid();
			// A new point gets its own fresh biotope guid. GetByGuid overwrites it from the store.
			biotope_guid = System.Guid.NewGuid();
		}


		#region Свойства
		public System.Guid PointGuid
		{
			get{ return point_guid; }
			set{ point_guid = value; }
		}


		public int PointNumber
		{
			get{ return point_number; }
			set{ point_number = value; }
		}


		public string Name
		{
			get{ return point_name; }
			set{ point_name = value; }
		}


		public System.Guid OwnerGuid
		{
			get{ return owner_guid; }
			set{ owner_guid = value; }
		}


		public string OwnerType
		{
			get{ return owner_type; }
			set{ owner_type = value; }
		}


		public byte[] Notes
		{
			get{ return point_notes; }
			set{ point_notes = value; }
		}


		public float LatitudeDegrees
		{
			get{ return latitude_degrees; }
			set{ latitude_degrees = value; }
		}


		public float LatitudeMinutes
		{
			get{ return latitude_minutes; }
			set{ latitude_minutes = value; }
		}


		public float LatitudeSeconds
		{
			get{ return latitude_seconds; }
			set{ latitude_seconds = value; }
		}


		public string LatitudeDirection
		{
			get{ return latitude_direction; }
			set{ latitude_direction = value; }
		}


		public float LongitudeDegrees
		{
			get{ return longitude_degrees; }
			set{ longitude_degrees = value; }
		}


		public float LongitudeMinutes
		{
			get{ return longitude_minutes; }
			set{ longitude_minutes = value; }
		}


		public float LongitudeSeconds
		{
			get{ return longitude_seconds; }
			set{ longitude_seconds = value; }
		}


		public string LongitudeDirection
		{
			get{ return longitude_direction; }
			set{ longitude_direction = value; }
		}


		public float AzimuthDegrees_A
		{
			get{ return azimuth_degrees_a; }
			set{ azimuth_degrees_a = value; }
		}


		public float AzimuthMinutes_A
		{
			get{ return azimuth_minutes_a; }
			set{ azimuth_minutes_a = value; }
		}


		public float AzimuthSeconds_A
		{
			get{ return azimuth_seconds_a; }
			set{ azimuth_seconds_a = value; }
		}


		public float Distance_A
		{
			get{ return distance_a; }
			set{ distance_a = value; }
		}


		public float AzimuthDegrees_B
		{
			get{ return azimuth_degrees_b; }
			set{ azimuth_degrees_b = value; }
		}


		public float AzimuthMinutes_B
		{
			get{ return azimuth_minutes_b; }
			set{ azimuth_minutes_b = value; }
		}


		public float AzimuthSeconds_B
		{
			get{ return azimuth_seconds_b; }
			set{ azimuth_seconds_b = value; }
		}


		public float Distance_B
		{
			get{ return distance_b; }
			set{ distance_b = value; }
		}


		public string DistanceUnits
		{
			get{ return distance_units; }
			set{ distance_units = value; }
		}


		public float Altitude
		{
			get{ return altitude; }
			set{ altitude = value; }
		}


		public System.Guid BiotopeGuid
		{
			get{ return biotope_guid; }
			set{ biotope_guid = value; }
		}


		public int PointColor
		{
			get{ return color; }
			set{ color = value; }
		}


		public byte[] PointIcon
		{
			get{ return icon; }
			set{ icon = value; }
		}

		/// <summary>
		/// Get-only. Together with OwnerRoute and OwnerArea, it exposes values that only
		/// GetPointOwners assigns.
		/// </summary>
		public string OwnerLocation
		{
			get{ return owner_location; }
		}


		public string OwnerRoute
		{
			get{ return owner_route; }
		}


		public string OwnerArea
		{
			get{ return owner_area; }
		}
		#endregion Свойства


		public bool SavePoint()
		{
			// The owner names are omitted. All remaining fields, including the raw icon bytes, are
			// sent in the order the DAL call lists them.
			return dal.SavePoint( point_guid, point_number, point_name, owner_guid, owner_type,
				point_notes, latitude_degrees, latitude_minutes, latitude_seconds, latitude_direction,
				longitude_degrees, longitude_minutes, longitude_seconds, longitude_direction,
				azimuth_degrees_a, azimuth_minutes_a, azimuth_seconds_a, distance_a,
				azimuth_degrees_b, azimuth_minutes_b, azimuth_seconds_b, distance_b, distance_units, 
				altitude, biotope_guid, color, icon );
		}


		public static SinglePoint GetByGuid( Guid SinglePointGuid )
		{
			SinglePoint Point = new SinglePoint();
			// The DAL is queried with the argument, not with the new object's own guid. Every out
			// parameter lands directly in the new instance's fields.
			if( dal.GetByGuid( SinglePointGuid, out Point.point_number, out Point.point_name, 
				out Point.owner_guid, out Point.owner_type, out Point.point_notes, out Point.latitude_degrees, 
				out Point.latitude_minutes, out Point.latitude_seconds, out Point.latitude_direction,
				out Point.longitude_degrees, out Point.longitude_minutes, out Point.longitude_seconds, 
				out Point.longitude_direction, out Point.azimuth_degrees_a, out Point.azimuth_minutes_a, 
				out Point.azimuth_seconds_a, out Point.distance_a, out Point.azimuth_degrees_b, 
				out Point.azimuth_minutes_b, out Point.azimuth_seconds_b, out Point.distance_b, 
				out Point.distance_units, out Point.altitude, out Point.biotope_guid, 
				out Point.color, out Point.icon ) == 1 )
			{
				// The DAL does not return the guid, so it is copied in here, and only when the DAL
				// reported exactly 1. Any other result returns null.
				Point.point_guid = SinglePointGuid;
				return Point; 
			}
			else
				return null;
		}


		public static bool DeletePoint( Guid SinglePointGuid )
		{
		   // The type name "SinglePoint" goes to the DAL with the guid. The method returns true
		   // only when the DAL reports exactly 1.
		   return dal.DeletePoint( SinglePointGuid, typeof( SinglePoint ).Name ) == 1; 
		}


		public static ArrayList GetAllPointsByOwnerForTree( Guid PointOwnerGuid )
		{
			// The DAL list must not be null, since its Count is read without a check. An empty
			// list yields an empty result, and every element must be a TableItem.
			ArrayList TableList = dal.GetAllPointsByOwner( PointOwnerGuid );
			ArrayList TreeItemsPointsList = new ArrayList();
			TreeItem PointItem;
			for( int i = 0; i < TableList.Count; i++ )
			{
				PointItem = new TreeItem();
				PointItem.ItemText = ((TableItem)TableList[i]).ItemText;
				PointItem.ItemTag.ItemGuid = ((TableItem)TableList[i]).ItemGuid;
				PointItem.ItemTag.ItemType = typeof( SinglePoint );
				TreeItemsPointsList.Add( PointItem );
			}
			return TreeItemsPointsList;
		}


		public static ArrayList GetAllPointsByOwnerForTable( Guid PointOwnerGuid )
		{
			// Returns the same TableItem list the tree variant starts from, without conversion.
			return dal.GetAllPointsByOwner( PointOwnerGuid );
		}


		private void GetPointOwners()
		{
			ArrayList PointOwners = dal.GetPointOwners( point_guid );
			// A non-empty list must hold at least three entries: location at index 0, route at
			// index 1 and area at index 2. Fewer makes the indexing throw.
			if( PointOwners.Count > 0 )
			{
				DBValue.GetData( PointOwners[0], ref owner_location );
				DBValue.GetData( PointOwners[1], ref owner_route );
				DBValue.GetData( PointOwners[2], ref owner_area );
			}
		}


		public static TreeItem UpdatePointTree( Guid point_guid )
		{
			// Asks the DAL for one ready-made TreeItem for the point, instead of rebuilding it
			// from a TableItem as the list helper does.
			return dal.GetPointForTree( point_guid );
		}
	}
}
