/*
 * Holds a route's name, owner, length with units, color, line pattern, biotope link and notes,
 * stored through a static RouteDAL. GetRoute builds an instance from the given guid, lets the DAL
 * fill it through out parameters, and returns null unless the DAL reports 1. SaveRoute writes the
 * same fields back. location_name and area_name are filled only by their setters or by the private
 * GetRouteOwners, and neither is saved. GetAllRoutesByOwnerForTree turns the owner's TableItem
 * list into TreeItems tagged with the Route type.
 */
using System;
using System.Collections;
using System.Data;

using CommonLibrary;

namespace FieldDiaryData
{
	public class Route
	{
        private Guid route_guid = Guid.Empty;
        private String route_name = "";
        private Guid owner_guid = Guid.Empty;
        private String owner_type = "";
        private float route_length = 0;
        private String length_units = "";
        private int color = 0;
        private String line_pattern = "";
        private Guid biotope_guid = Guid.Empty;
        private byte[] route_notes = new byte[0];
        private String location_name = "";
        private String area_name = "";

        /// <summary>
        /// A single DAL object is shared by every Route and by the static methods.
        /// </summary>
        private static DBLibrary.RouteDAL dal = new DBLibrary.RouteDAL();

        public Route()
		{
			// A new route gets a fresh identity and its own fresh biotope guid. GetRoute
			// overwrites the biotope guid from the store.
			RouteGuid = System.Guid.NewGuid();
			biotope_guid = System.Guid.NewGuid();
		}

		public Route( Guid RouteGuid )
		{
			// Guid.Empty is replaced by a new guid. So GetRoute(Guid.Empty) asks the DAL for a
			// freshly generated guid rather than an empty one.
			if( RouteGuid == Guid.Empty )
				this.RouteGuid = System.Guid.NewGuid();
			else
				this.RouteGuid = RouteGuid;
			biotope_guid = System.Guid.NewGuid();
		}

		#region Свойства
		public Guid RouteGuid
		{
			get{ return route_guid; }
			set{ route_guid = value; }
		}


		public string RouteName
		{
			get{ return route_name; }
			set{ route_name = value; }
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


		public float RouteLength
		{
			get{ return route_length; }
			set{ route_length = value; }
		}


		public string LengthUnits
		{
			get{ return length_units; }
			set{ length_units = value; }
		}


		public int RouteColor
		{
			get{ return color; }
			set{ color = value; }
		}


		public string LinePattern
		{
			get{ return line_pattern; }
			set{ line_pattern = value; }
		}


		public Guid BiotopeGuid
		{
			get{ return biotope_guid; }
			set{ biotope_guid = value; }
		}


		public byte[] RouteNotes
		{
			get{ return route_notes; }
			set{ route_notes = value; }
		}


		public string LocationName
		{
			get{ return location_name; }
			set{ location_name = value; }
		}


		public string AreaName
		{
			get{ return area_name; }
			set{ area_name = value; }
		}
		#endregion Свойства


		public bool SaveRoute()
		{
			// location_name and area_name are not sent, so values set through LocationName or
			// AreaName are not written by this call.
			return dal.SaveRoute( route_guid, route_name, owner_guid, owner_type, route_length,
				length_units, color, line_pattern, biotope_guid, route_notes );
		}


		/// <summary>
		/// Method returns the route by its Guid from the store.
		/// </summary>
		public static Route GetRoute( Guid RouteGuid )
		{
			Route Route = new Route( RouteGuid );
			// Every out parameter is written by the DAL call. Only a result of exactly 1 returns
			// the route, and any other result gives null.
			if( dal.GetRoute( Route.route_guid, out Route.route_name, out Route.owner_guid, out Route.owner_type, 
				out Route.route_length, out Route.length_units, out Route.color, out Route.line_pattern, 
				out Route.biotope_guid, out Route.route_notes ) == 1 )
				return Route;
			else
				return null;
		}


		private void GetRouteOwners()
		{
			ArrayList RouteOwners = dal.GetRouteOwners( route_guid );
			// A non-empty list must hold at least two entries: the location name at index 0 and
			// the area name at index 1. With only one entry, index 1 throws
			// ArgumentOutOfRangeException.
			if( RouteOwners.Count > 0 )
			{
				DBValue.GetData( RouteOwners[0], ref location_name );
				DBValue.GetData( RouteOwners[1], ref area_name );
			}
		}


		public static ArrayList GetAllRoutesByOwnerForTree( Guid owner_guid )
		{
			// Returns null when the DAL returns null, and an empty list when the owner has no
			// routes.
			ArrayList TableList = dal.GetAllRoutesByOwner( owner_guid );
			if( TableList == null )
				return null;
			ArrayList TreeItemsRoutesList = new ArrayList();
			TreeItem RouteItem;
			for( int i = 0; i < TableList.Count; i++ )
			{
				RouteItem = new TreeItem();
				RouteItem.ItemText = ((TableItem)TableList[i]).ItemText;
				// Each tag carries the row's guid together with typeof(Route). Every element must
				// be a TableItem, or the cast throws.
				RouteItem.ItemTag.ItemGuid = ((TableItem)TableList[i]).ItemGuid;
				RouteItem.ItemTag.ItemType = typeof( Route );
				TreeItemsRoutesList.Add( RouteItem );
			}
			return TreeItemsRoutesList;
		}


		public static bool DeleteRoute( Guid route_guid )
		{
		   // The type name "Route" goes to the DAL with the guid. The method returns true only
		   // when the DAL reports exactly 1.
		   return dal.DeleteRoute( route_guid, typeof( Route ).Name ) == 1; 
		}
    }
}
