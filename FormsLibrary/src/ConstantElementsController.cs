/*
 * Keeps a Windows Forms TreeView in step with the FieldDiaryData store. Locations sit at the root,
 * and each node is expanded recursively into its points, areas and routes, with every node's Tag
 * holding the item's Guid and type. Edit and Delete dispatch on the selected node's item type to
 * per-type methods, which open a modal form and then refresh, rename or remove the affected node.
 * The selected_guid field carries the selection across a full rebuild, so FillLocationsTree and
 * FormBranch can reselect the node with that Guid. CreateObjectChain and CreateLinks turn a node's
 * ancestor path into link labels for those forms, and their click handlers open the linked item's
 * form with the rest of the chain.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using CommonLibrary;
using FieldDiaryData;

namespace FormsLibrary
{
	/// <summary>
	/// Contains class involved in main view operations;
	/// </summary>
	public class ConstantElementsController
	{
		#region Поля

		/// <summary>
		/// Set once in the constructor; every operation reads the current selection from its
		/// SelectedNode.
		/// </summary>
		private System.Windows.Forms.TreeView locations_tree;
		/// <summary>
		/// Guid of the item to reselect after the tree is rebuilt; FillConstantTree sets it
		/// directly, and FillLocationsTree overwrites it from the current selection when there is
		/// one.
		/// </summary>
		private System.Guid selected_guid;

		#endregion Поля

		#region Конструктор

		public ConstantElementsController
			(System.Windows.Forms.TreeView LocationsTree)
		{
			// Changes the UI culture of the whole constructing thread, not just this class, so any
			// culture-dependent UI work on that thread is affected from here on.
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			this.locations_tree = LocationsTree;
		}

		#endregion Конструктор

		public void FillConstantTree(Guid SelectedGuid)
		{
			// Stored before the rebuild so that whichever new node carries this Guid can be
			// selected and expanded.
			selected_guid = SelectedGuid;
			FillLocationsTree();
		}

		#region Универсальные операция с задачами

		/// <summary>
		/// Начинает редактирование элемента дерева, выделенного в данный момент
		/// </summary>
		public void Edit()
		{
			bool exists = false;
			// With no selection nothing happens, and an item type outside the four listed falls
			// through silently; each called method re-checks the selection itself.
			if (locations_tree.SelectedNode != null)
			{
				// Every node's Tag is a Tag object attached in FillLocationsTree or FormBranch,
				// and its ItemType picks the editor.
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Location))
				{
					EditLocation();
				}
				else if (type == typeof(SinglePoint))
				{
					EditPoint();
				}
				else if (type == typeof(Area))
				{
					EditArea();
				}
				else if (type == typeof(Route))
				{
					EditRoute();
				}
			}
			return;
		}

		/// <summary>
		/// Начинает удаление элемента дерева, выделенного в данный момент. 
		/// </summary>
		public void Delete()
		{
			// Same type dispatch as Edit; each per-type delete method asks for confirmation before
			// touching data.
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Location))
				{
					DeleteLocation();
				}
				else if (type == typeof(SinglePoint))
				{
					DeletePoint();
				}
				else if (type == typeof(Area))
				{
					DeleteArea();
				}
				else if (type == typeof(Route))
				{
					DeleteRoute();
				}
			}
			return;
		}

		#endregion Универсальные операция с задачами

		#region Операции с площадками

		/// <summary>
		/// Вызывает форму для создания новой площадки. 
		/// </summary>
		public void NewLocation()
		{
			// With Settings.do_shoi set, creation is refused through ShowMessage.CheckReg once one
			// location already exists, so only the first location can be created here.
			if (Settings.do_shoi)
			{
				ArrayList items_list = Location.GetAllLocations();
				if (items_list.Count > 0)
				{
					ShowMessage.CheckReg();
					return;
				}
			}

			FormLocation location_form = new FormLocation();
			// Passes Guid.Empty because no existing location is being edited.
			location_form.LoadData(Guid.Empty);
			location_form.ShowDialog();
			// The tree is rebuilt only when the form reports WasCreated; otherwise it is left as
			// it was.
			if (location_form.WasCreated)
			{
				FillLocationsTree();
			}
		}

		/// <summary>
		/// Вызывает форму редактирования выбранной площадки. 
		/// </summary>
		public bool EditLocation()
		{
			// Only root nodes, those with no Parent, are locations in this tree, so selecting any
			// child shows the SelectLocation warning instead.
			if ((locations_tree.SelectedNode != null)
				&& (locations_tree.SelectedNode.Parent == null))
			{
				FormLocation location_form = new FormLocation();
				Tag location_tag = (Tag)locations_tree.SelectedNode.Tag;
				location_form.LoadData(location_tag.ItemGuid);
				location_form.ShowDialog();
				// The node text is copied from the form whether or not WasCreated is true.
				locations_tree.SelectedNode.Text = location_form.LocationName;
				return location_form.WasCreated;
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocation"));
				return false;
			}
		}

		/// <summary>
		/// Вызывает форму удаления выбранной площадки. 
		/// </summary>
		public void DeleteLocation()
		{
			if ((locations_tree.SelectedNode != null)
				&& (locations_tree.SelectedNode.Parent == null))
			{
				// Button2 makes No the default answer; No returns with nothing deleted.
				if (ShowMessage.Warning
					(
					String.Format(LocalManager.GetString("SureToDeleteLocation"), locations_tree.SelectedNode.Text),
					MessageBoxButtons.YesNo,
					MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}

				string message = "";
				Guid location_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
				// Success rebuilds the whole tree from the store rather than removing a single
				// node; failure shows UnknownError and leaves the tree untouched.
				if (Location.Delete(location_guid))
				{
					message = LocalManager.GetString("LocationDeleted");
					ShowMessage.SimpleInfo(message);
					FillLocationsTree();
				}
				else
				{
					message = LocalManager.GetString("UnknownError");
					ShowMessage.SimpleError(message);
				}
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocation"));
			}
		}

		/// <summary>
		/// Refills one node's children from the store and expands it; a null node is ignored.
		/// </summary>
		private void UpdateNode(System.Windows.Forms.TreeNode node)
		{
			if (node != null)
			{
				FillNode(node);
				node.Expand();
			}
		}

		/// <summary>
		/// Rebuilds the tree from scratch: clears all nodes, then adds one root per location with
		/// image index 0 and fills each root recursively through FillNode.
		/// </summary>
		public void FillLocationsTree()
		{
			locations_tree.Nodes.Clear();
			ArrayList locations_collection = Location.GetAllLocations();
			// With no locations the tree stays empty and selected_guid keeps its previous value.
			if (locations_collection.Count > 0)
			{
				// Captures the current selection's Guid so the same item can be reselected once
				// its new node exists.
				if (locations_tree.SelectedNode != null)
				{
					TreeNode selected_node = locations_tree.SelectedNode;
					selected_guid = ((Tag)selected_node.Tag).ItemGuid;
				}
				System.Windows.Forms.TreeNode tn;
				try
				{
					foreach (TreeItem item in locations_collection)
					{
						tn = new System.Windows.Forms.TreeNode(item.ItemText, 0, 0);
						Type new_type = typeof(Location);
						// Marks the item as a Location before its tag is attached, so later type
						// checks treat every root as a location.
						item.InitType(new_type);
						tn.Tag = item.ItemTag;
						locations_tree.Nodes.Add(tn);
						// Children are filled, and any matching descendant is selected by
						// FormBranch, before this root itself is checked.
						FillNode(tn);
						// A match selects and expands this root, keeping the user's place across
						// rebuilds.
						if (selected_guid == item.ItemTag.ItemGuid)
						{
							locations_tree.SelectedNode = tn;
							tn.Expand();
						}
					}
				}
				catch (Exception ex)
				{
					string message = ex.Message;
				}
			}
		}

		/// <summary>
		/// Заполняет узел дерева точкой, или несколькими точками, входящими в множество для родительского узла
		/// а так же прокладываемыми и обрабатываемыми трассами и площадями. 
		/// </summary>
		private void FillNode(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			// Clears existing children first, so calling it again on the same node refreshes the
			// node instead of duplicating its children.
			node.Nodes.Clear();
			// Points are looked up with this node's Guid as owner for every node type. FormBranch
			// calls back into FillNode for each child it adds, which makes the fill recursive.
			ArrayList cur_node_list = SinglePoint.GetAllPointsByOwnerForTree(((Tag)node.Tag).ItemGuid);
			// Image indexes are 1 for points, 2 for areas and 3 for routes; the field
			// selected_guid is passed so that a matching child gets selected.
			FormBranch(cur_node_list, node, selected_guid, 1);
			// Areas are attached only under locations.
			if (((Tag)node.Tag).ItemType == typeof(Location))
			{
				ArrayList areas_list
					= Area.GetAllAreasByOwnerForTree(((Tag)node.Tag).ItemGuid);
				if (areas_list != null)
				{
					FormBranch(areas_list, node, selected_guid, 2);
				}
			}
			// Routes hang under locations and areas. For location L holding area A with route R, L
			// gets its points, then A (whose own fill adds A's points and R), then L's own routes.
			if (((Tag)node.Tag).ItemType == typeof(Location)
				|| ((Tag)node.Tag).ItemType == typeof(Area))
			{
				ArrayList routes_list
					= Route.GetAllRoutesByOwnerForTree(((Tag)node.Tag).ItemGuid);
				if (routes_list != null)
				{
					FormBranch(routes_list, node, selected_guid, 3);
				}
			}
		}

		/// <summary>
		/// Заполняет узел дерева объектами, входящими в данное множество. 
		/// Объекты не обязательно однотипны. 
		/// </summary>
		/// <param name="items_list"> Массив - множество элементов: TreeItem </param>
		/// <param name="pict_number"> Номер изображения для узлов </param>
		/// <param name="source_node"> Страший из участвующих в обмене узлом </param>
		private void FormBranch(ArrayList items_list, TreeNode source_node, Guid selected_guid, int pict_number)
		{
			TreeNode tn;
			// Each child is added to source_node before FillNode recurses into it, so the subtree
			// is built depth-first. The selected_guid parameter shadows the field of the same
			// name.
			foreach (TreeItem item in items_list)
			{
				tn = new System.Windows.Forms.TreeNode(item.ItemText, pict_number, pict_number);
				tn.Tag = item.ItemTag;
				source_node.Nodes.Add(tn);
				FillNode(tn);
				// Selects through the TreeView itself and expands the node so its children show.
				if (selected_guid == item.ItemTag.ItemGuid)
				{
					locations_tree.SelectedNode = tn;
					locations_tree.SelectedNode.Expand();
				}
			}
		}

		#endregion Операции с площадками

		#region Операции с точками

		/// <summary>
		/// Вызывает форму для создания новой точки. 
		/// </summary>
		public void NewPoint()
		{
			// A selected point is replaced by its parent, so the new point gets the same owner as
			// its sibling; a location, area or route selection becomes the owner directly.
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				Guid item_guid = Guid.Empty;
				string item_type_name = "";
				FormPoint point_form = new FormPoint();

				if (type == typeof(SinglePoint))
				{
					// This also moves the visible selection, and the later FillNode refreshes this
					// owner node.
					locations_tree.SelectedNode = locations_tree.SelectedNode.Parent;
				}

				item_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
				item_type_name = ((Tag)locations_tree.SelectedNode.Tag).ItemType.Name;

				// With Settings.do_shoi set, an owner that already has a point blocks creation
				// through CheckReg.
				if (Settings.do_shoi)
				{
					ArrayList items_list = SinglePoint.GetAllPointsByOwnerForTree(item_guid);
					if (items_list.Count > 0)
					{
						ShowMessage.CheckReg();
						return;
					}
				}

				// The owner type travels as a type name string, for example "Area" for
				// typeof(Area).Name.
				point_form.LoadData(Guid.Empty, item_guid, item_type_name);
				// CreateObjectChain(false) starts at the selected node, which is now the owner, so
				// the form gets links for the owner and each ancestor up to the root.
				LinkLabel[] links = CreateLinks(CreateObjectChain(false));
				point_form.InitChain(links);
				point_form.ShowDialog();

				if (point_form.WasCreated)
				{
					// Only the owner node is refilled, not the whole tree.
					FillNode(locations_tree.SelectedNode);
					locations_tree.SelectedNode.Expand();
				}
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocationForNewPoint"));
			}
		}

		/// <summary>
		/// Вызывает форму редактирования выбранной точки. 
		/// </summary>
		public bool EditPoint()
		{
			bool exists = false;
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				// A non-point selection returns false without any warning; the warning appears
				// only when nothing is selected.
				if (type == typeof(SinglePoint))
				{
					FormPoint point_form = new FormPoint();
					// Owner Guid and type name come from the parent node. Points are only added by
					// FormBranch under other nodes, so a point node here has a parent.
					Guid owner_guide = ((Tag)locations_tree.SelectedNode.Parent.Tag).ItemGuid;
					string owner_type_name = ((Tag)locations_tree.SelectedNode.Parent.Tag).ItemType.Name;
					point_form.LoadData
						(((Tag)locations_tree.SelectedNode.Tag).ItemGuid,
						owner_guide,
						owner_type_name);
					// CreateObjectChain(true) starts at the parent, so the point being edited is
					// not among its own links.
					LinkLabel[] links = CreateLinks(CreateObjectChain(true));
					point_form.InitChain(links);
					point_form.ShowDialog();
					exists = point_form.WasCreated;
					// The node is renamed only when WasCreated is true, while EditLocation,
					// EditArea and EditRoute copy the name in every case.
					if (exists)
					{
						locations_tree.SelectedNode.Text = point_form.PointName;
					}
				}
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectPoint"));
			}
			return exists;
		}

		/// <summary>
		/// Вызывает форму удаления выбранной точки. 
		/// </summary>
		public void DeletePoint()
		{
			// No selection or a non-point selection falls through to the SelectPoint warning at
			// the end.
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(SinglePoint))
				{
					if (ShowMessage.Warning(
						String.Format(LocalManager.GetString("SureToDeletePoint"), locations_tree.SelectedNode.Text),
						MessageBoxButtons.YesNo,
						MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					{
						return;
					}

					string message = "";
					Guid point_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
					if (SinglePoint.DeletePoint(point_guid))
					{
						message = LocalManager.GetString("PointDeleted");
						ShowMessage.SimpleInfo(message);
						// Removes just this node and its subtree from the view; the tree is not
						// reloaded from the store.
						locations_tree.SelectedNode.Remove();
					}
					else
					{
						message = LocalManager.GetString("UnknownError");
						ShowMessage.SimpleError(message);
					}
					return;
				}
			}
			ShowMessage.SimpleWarning(LocalManager.GetString("SelectPoint"));
		}

		#endregion Операции с точками



		#region Операции с трассой

		public void NewRoute()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				Guid item_guid = Guid.Empty;
				string item_type_name = "";
				FormRoute route_form = new FormRoute();

				// A selected route is replaced by its parent, which FillNode only ever makes a
				// location or an area.
				if (type == typeof(Route))
				{
					locations_tree.SelectedNode = locations_tree.SelectedNode.Parent;
				}

				// The type is read again because the selection may have moved to the parent, so at
				// this point only a point selection fails the owner check.
				type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if ((type == typeof(Area))
					|| (type == typeof(Location)))
				{
					item_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
					item_type_name = type.Name;
				}
				else
				{
					ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocationOrAreaForNewRoute"));
					return;
				}
				// With Settings.do_shoi set, an owner that already has a route blocks creation.
				if (Settings.do_shoi)
				{
					ArrayList items_list = Route.GetAllRoutesByOwnerForTree(item_guid);
					if (items_list.Count > 0)
					{
						ShowMessage.CheckReg();
						return;
					}
				}

				route_form.LoadData(Guid.Empty, item_guid, item_type_name);
				LinkLabel[] links = CreateLinks(CreateObjectChain(false));
				route_form.InitChain(links);
				route_form.ShowDialog();

				if (route_form.WasCreated)
				{
					FillNode(locations_tree.SelectedNode);
					locations_tree.SelectedNode.Expand();
				}
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocationOrAreaForNewRoute"));
			}
		}

		public bool EditRoute()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Route))
				{
					FormRoute route_form = new FormRoute();
					Tag tag = (Tag)locations_tree.SelectedNode.Tag;
					// Only the route's Guid is passed, with Guid.Empty and an empty type name for
					// the owner.
					route_form.LoadData(tag.ItemGuid, Guid.Empty, "");
					LinkLabel[] links = CreateLinks(CreateObjectChain(true));
					route_form.InitChain(links);
					route_form.ShowDialog();
					// The node text is refreshed from the form even if the dialog reported
					// nothing.
					locations_tree.SelectedNode.Text = route_form.RouteName;
					return route_form.WasCreated;

				}
			}
			// An empty or non-route selection reaches this warning and returns false.
			ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocation"));
			return false;
		}

		public void DeleteRoute()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Route))
				{
					if (ShowMessage.Warning(
						String.Format(LocalManager.GetString("SureToDeleteRoute"), locations_tree.SelectedNode.Text),
						MessageBoxButtons.YesNo,
						MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					{
						return;
					}

					string message = "";
					Guid route_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
					if (Route.DeleteRoute(route_guid))
					{
						message = LocalManager.GetString("RouteDeleted");
						ShowMessage.SimpleInfo(message);
						locations_tree.SelectedNode.Remove();
					}
					else
					{
						message = LocalManager.GetString("UnknownError");
						ShowMessage.SimpleError(message);
					}
					return;
				}
			}
			ShowMessage.SimpleWarning(LocalManager.GetString("SelectPoint"));
		}

		#endregion Операции с трассой

		#region Операции с площадью

		/// <summary>
		/// Вызывает форму для создания новых площадей на основе учаcтка площадки. 
		/// </summary>
		public void NewArea()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				Guid item_guid = Guid.Empty;
				string item_type_name = "";
				FormArea area_form = new FormArea();

				// Only location or area selections are accepted. Since areas are added only under
				// locations, an area's parent is a location, so new areas always get a location
				// owner.
				if ((type != typeof(Area))
					&& (type != typeof(Location)))
				{
					ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocationForNewArea"));
					return;
				}
				else
				{
					if (type == typeof(Area))
					{
						locations_tree.SelectedNode = locations_tree.SelectedNode.Parent;
					}

					item_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
					item_type_name = ((Tag)locations_tree.SelectedNode.Tag).ItemType.Name;
					// With Settings.do_shoi set, an owner that already has an area blocks
					// creation.
					if (Settings.do_shoi)
					{
						ArrayList items_list = Area.GetAllAreasByOwnerForTree(item_guid);
						if (items_list.Count > 0)
						{
							ShowMessage.CheckReg();
							return;
						}
					}

					area_form.LoadData(Guid.Empty, item_guid, item_type_name);
					LinkLabel[] links = CreateLinks(CreateObjectChain(false));
					area_form.InitChain(links);
					area_form.ShowDialog();

					if (area_form.WasCreated)
					{
						FillNode(locations_tree.SelectedNode);
						locations_tree.SelectedNode.Expand();
					}
				}
			}
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocationForNewArea"));
			}
		}

		/// <summary>
		/// Вызывает форму редактирования выбранной площади. 
		/// </summary>
		public bool EditArea()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Area))
				{
					FormArea area_form = new FormArea();
					Tag tag = (Tag)locations_tree.SelectedNode.Tag;
					// Loads by area Guid alone, as EditRoute does; the chain starts at the area's
					// parent.
					area_form.LoadData(tag.ItemGuid, Guid.Empty, "");
					LinkLabel[] links = CreateLinks(CreateObjectChain(true));
					area_form.InitChain(links);
					area_form.ShowDialog();
					locations_tree.SelectedNode.Text = area_form.AreaName;
					return area_form.WasCreated;

				}
			}
			ShowMessage.SimpleWarning(LocalManager.GetString("SelectLocation"));
			return false;
		}

		/// <summary>
		/// Вызывает форму удаления выбранной площади. 
		/// </summary>
		public void DeleteArea()
		{
			if (locations_tree.SelectedNode != null)
			{
				Type type = ((Tag)locations_tree.SelectedNode.Tag).ItemType;
				if (type == typeof(Area))
				{
					if (ShowMessage.Warning(
						String.Format(LocalManager.GetString("SureToDeleteArea"), locations_tree.SelectedNode.Text),
						MessageBoxButtons.YesNo,
						MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					{
						return;
					}

					string message = "";
					Guid area_guid = ((Tag)locations_tree.SelectedNode.Tag).ItemGuid;
					// A confirmed delete removes only the area node and its subtree from the view.
					if (Area.DeleteArea(area_guid))
					{
						message = LocalManager.GetString("AreaDeleted");
						ShowMessage.SimpleInfo(message);
						locations_tree.SelectedNode.Remove();
					}
					else
					{
						message = LocalManager.GetString("UnknownError");
						ShowMessage.SimpleError(message);
					}
					return;
				}
			}
			ShowMessage.SimpleWarning(LocalManager.GetString("SelectPoint"));
		}

		#endregion Операции с площадью

		#region связывание

		/// <summary>
		/// Создает массив - описание цепочки родительских объектов для дальнейшей связывающей 
		/// информации. Объекты не обязательно однотипны
		/// </summary>
		public ArrayList CreateObjectChain(bool edit)
		{
			ArrayList object_chain = new ArrayList();
			TreeNode curr_node = null;
			// edit=false starts at the selected node, which will own a new item; edit=true starts
			// at the parent, so the item being edited is excluded.
			if (!edit)
				curr_node = this.locations_tree.SelectedNode;
			else
				curr_node = this.locations_tree.SelectedNode.Parent;

			// Editing a root location gives a null parent, so the result is null, and CreateLinks
			// then returns null as well.
			if (curr_node == null)
				return null;

			// The chain is ordered nearest first: for route R under area A under location L, with
			// R selected and edit=true, the chain is [A, L].
			while (curr_node != null)
			{
				TreeItem chain_item = new TreeItem();
				chain_item.ItemText = curr_node.Text;
				chain_item.ItemTag = (Tag)curr_node.Tag;
				object_chain.Add(chain_item);
				if (curr_node.Parent != null)
				{
					curr_node = curr_node.Parent;
				}
				else
				{
					curr_node = null;
				}
			}
			return object_chain;
		}

		/// <summary>
		/// Создает массив - описание цепочки родительских объектов для дальнейшей связывающей 
		/// информации. Объекты не обязательно однотипны
		/// </summary>
		public ArrayList CreateObjectChain(Guid object_guid)
		{
			ArrayList object_chain = new ArrayList();
			// Builds the chain from the store instead of the tree, in whatever order
			// GetPlacesChain returns.
			ArrayList temp_chain = FieldDiaryData.Entry.GetPlacesChain(object_guid);
			for (int i = 0; i < temp_chain.Count; i++)
			{
				TreeItem chain_item = new TreeItem();
				chain_item.ItemText = ((TreeTempItem)temp_chain[i]).ItemText;
				chain_item.ItemTag.ItemGuid = ((TreeTempItem)temp_chain[i]).ItemTagGuid;
				// Resolves the type by name from the FieldDiaryData assembly; a TypeTagName of
				// "Area" gives "FieldDiaryData.Area, FieldDiaryData". Type.GetType returns null
				// for a name it cannot find.
				string type_string = "FieldDiaryData." +
					((TreeTempItem)temp_chain[i]).TypeTagName +
					", FieldDiaryData";
				Type new_type = Type.GetType(type_string);
				chain_item.InitType(new_type);
				object_chain.Add(chain_item);
			}
			return object_chain;
		}

		/// <summary>
		/// Создает метки, привязанные к родительским объектам для дальнейшей связывающей 
		/// информации.
		/// </summary>
		public LinkLabel[] CreateLinks(ArrayList chain)
		{
			// A null chain yields null rather than an empty array.
			if (chain == null)
				return null;
			LinkLabel[] links = null;
			try
			{
				// One label per chain item, stacked 24 pixels apart from y=80 at x=16; the third
				// label (i=2) sits at (16, 128).
				links = new LinkLabel[chain.Count];
				for (int i = 0; i < chain.Count; i++)
				{
					links[i] = new LinkLabel();
					links[i].Width = 530;
					links[i].Height = 16;
					links[i].ForeColor = Color.FromName("SlateBlue");
					links[i].Location = new Point(16, 80 + i * 24);
					Tag item = ((TreeItem)chain[i]).ItemTag;
					// Label text is the localized string with key "<TypeName>Type" plus the item
					// text, for example key "AreaType" for an area.
					string item_type_text = LocalManager.GetString(item.ItemType.Name + "Type");
					links[i].Text = item_type_text + ": " +
						((TreeItem)chain[i]).ItemText;
					links[i].Visible = true;
					// Each label's Tag holds the chain from its own item to the end. With chain
					// [A, L], the A label gets [A, L] and the L label gets [L]; click handlers
					// treat element 0 as their target.
					ArrayList chain_path_part = new ArrayList();
					for (int j = i; j < chain.Count; j++)
						chain_path_part.Add(chain[j]);
					links[i].Tag = chain_path_part;
					Type item_type = ((TreeItem)chain[i]).ItemTag.ItemType;
					// An item whose type is not one of the four gets a label with no click
					// handler.
					if (item_type == typeof(Location))
					{
						links[i].LinkClicked += new LinkLabelLinkClickedEventHandler(Location_LinkClicked);
					}
					else if (item_type == typeof(Area))
					{
						links[i].LinkClicked += new LinkLabelLinkClickedEventHandler(Area_LinkClicked);
					}
					else if (item_type == typeof(Route))
					{
						links[i].LinkClicked += new LinkLabelLinkClickedEventHandler(Route_LinkClicked);
					}
					else if (item_type == typeof(SinglePoint))
					{
						links[i].LinkClicked += new LinkLabelLinkClickedEventHandler(Point_LinkClicked);
					}
				}
			}
			catch
			{
				// Any exception while building discards the labels made so far and returns an
				// empty array.
				links = new LinkLabel[0];
			}
			return links;
		}

		/// <summary>
		/// Описывает действие, вызываемое при активировании ссылки-метки на площадку
		/// </summary>
		private void Location_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Element 0 is the linked location itself, and no further chain is passed to
			// FormLocation.
			ArrayList chain = (ArrayList)((Control)sender).Tag;
			Guid item_guid = ((TreeItem)chain[0]).ItemTag.ItemGuid;
			Type item_type = ((TreeItem)chain[0]).ItemTag.ItemType;

			FormLocation location_form = new FormLocation();
			location_form.LoadData(item_guid);
			location_form.ShowDialog();
			// After the dialog closes, the label is rewritten with the form's current location
			// name.
			string item_type_text = LocalManager.GetString(item_type.Name + "Type");
			((LinkLabel)sender).Text = item_type_text + ": " + location_form.LocationName;
		}

		/// <summary>
		/// Описывает действие, вызываемое при активировании ссылки-метки на площадь
		/// </summary>
		private void Area_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ArrayList chain = (ArrayList)((Control)sender).Tag;
			Guid item_guid = ((TreeItem)chain[0]).ItemTag.ItemGuid;
			Type item_type = ((TreeItem)chain[0]).ItemTag.ItemType;
			FormArea area_form = new FormArea();
			area_form.LoadData(item_guid, Guid.Empty, "");
			// Drops element 0 so that the area form's own links start at the area's parent; a Tag
			// of [A, L] gives a link for L only.
			ArrayList new_chain = new ArrayList();
			for (int i = 1; i < chain.Count; i++)
				new_chain.Add(chain[i]);
			area_form.InitChain(CreateLinks(new_chain));
			area_form.ShowDialog();
			string item_type_text = LocalManager.GetString(item_type.Name + "Type");
			((LinkLabel)sender).Text = item_type_text + ": " +
				area_form.AreaName;
		}

		/// <summary>
		/// Описывает действие, вызываемое при активировании ссылки-метки на трассу
		/// </summary>
		private void Route_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ArrayList chain = (ArrayList)((Control)sender).Tag;
			Guid item_guid = ((TreeItem)chain[0]).ItemTag.ItemGuid;
			Type item_type = ((TreeItem)chain[0]).ItemTag.ItemType;
			FormRoute route_form = new FormRoute();
			route_form.LoadData(item_guid, Guid.Empty, "");
			// Same trimming as for areas: the route form gets links for the route's ancestors
			// only.
			ArrayList new_chain = new ArrayList();
			for (int i = 1; i < chain.Count; i++)
				new_chain.Add(chain[i]);
			route_form.InitChain(CreateLinks(new_chain));
			route_form.ShowDialog();
			string item_type_text = LocalManager.GetString(item_type.Name + "Type");
			((LinkLabel)sender).Text = item_type_text + ": " +
				route_form.RouteName;
		}

		/// <summary>
		/// Описывает действие, вызываемое при активировании ссылки-метки на объект
		/// </summary>
		private void Point_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ArrayList chain = (ArrayList)((Control)sender).Tag;
			Guid item_guid = ((TreeItem)chain[0]).ItemTag.ItemGuid;
			Type item_type = ((TreeItem)chain[0]).ItemTag.ItemType;
			FormPoint point_form = new FormPoint();
			point_form.LoadData(item_guid, Guid.Empty, "");
			// Same trimming: the point form's links start after the point itself.
			ArrayList new_chain = new ArrayList();
			for (int i = 1; i < chain.Count; i++)
				new_chain.Add(chain[i]);
			point_form.InitChain(CreateLinks(new_chain));
			point_form.ShowDialog();
			// The label is rewritten with the point's current name once the dialog closes.
			string item_type_text = LocalManager.GetString(item_type.Name + "Type");
			((LinkLabel)sender).Text = item_type_text + ": " +
				point_form.PointName;
		}

		#endregion связывание
	}
}
