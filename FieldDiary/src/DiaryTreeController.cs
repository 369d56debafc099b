/*
 * Keeps a diary TreeView and an objects DataGrid in step. Diary nodes sit at the top level with
 * their entry nodes below them, and every node's Tag is a Tag carrying an ItemType and an
 * ItemGuid. Edit and Delete read the ItemType and pass the call on to the diary, entry or sighting
 * method. FillDiaryTree rebuilds the whole tree, and RefreshEntryTable loads the grid with the
 * selected entry's objects. RefreshEntryTable also records that entry in entry_guid, the shared
 * state that AddObject and EditObject need to be set before they do anything.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Threading;
using System.Drawing;
using CommonLibrary;
using FieldDiaryData;
using FormsLibrary;

namespace FieldDiary
{
	/// <summary>
	/// Класс управления деревом, таблицей и ссылками
	/// </summary>
	public class DiaryTreeController
	{
        #region Поля и конструктор
        /// <summary>
        /// Top-level nodes are diaries with image 0 and their children are entries with image 1;
        /// every method casts SelectedNode.Tag to Tag without a type check.
        /// </summary>
        private TreeView diary_tree;
        private DataGrid entry_grid;
        private ImageList images;
        /// <summary>
        /// Set by RefreshEntryTable, RefreshEntry and EditEntry(Guid); AddObject and EditObject
        /// return at once while it is Guid.Empty.
        /// </summary>
        private Guid entry_guid = Guid.Empty; // Id записи, с которой работаем
        private ArrayList unreg_array = new ArrayList();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="DiaryTree"></param>
        /// <param name="EntryTable"></param>
        /// <param name="Images"></param>
        /// <param name="link"></param>
        public DiaryTreeController(
            TreeView DiaryTree, DataGrid EntryTable, ImageList Images, 
            LinkLabel link)
        {
            // The UI culture is set on the calling thread so that resource lookups made later on
            // this thread use LocalManager.CurrentCulture.
            Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;

            diary_tree  = DiaryTree;
            entry_grid = EntryTable;
            images = Images;
            // PrepareTable reads images and creates the col_* fields that RefreshSizes uses, so it
            // must run after the assignments above and before SizeChanged is subscribed.
            PrepareTable();
            entry_grid.SizeChanged += new EventHandler(entry_grid_SizeChanged);
            entry_grid.DoubleClick+=new EventHandler(entry_grid_DoubleClick);

            // EditEntry writes the edited entry's name into this label.
            link_entry = link;
        }
        #endregion
        #region Процедуры управления элементами (дневники, записи, наблюдения) с помощью
        // общих кнопок - вызываются кнопками панели или контекстным меню
        #region Edit
        /// <summary>
        /// Редактирование в зависимости от типа выделенного элемента
        /// </summary>
        public void Edit()
        {
            // With no selected node nothing happens; the three checks are independent ifs, and a
            // tag matches at most one of them.
            if (diary_tree.SelectedNode!=null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                if (item_type == typeof (Diary))
                {
                    EditDiary();
                }
                if (item_type== typeof(Entry))
                {	
                    EditEntry();
                }
                if (item_type== typeof(Sighting))
                {	
                    EditSighting();
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Удаление в зависимости от типа выделенного элемента
        /// </summary>
        public bool Delete()
        {	
            // Only the entry branch can change the result, so a diary or sighting delete, or no
            // selection at all, returns true.
            bool res=true; // для совместимости с DeleteEntry
            if (diary_tree.SelectedNode!=null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                if ( item_type == typeof(Diary) )
                {	
                    DeleteDiary();
                }
                if ( item_type == typeof(Entry) )
                {	
                    res=DeleteEntry();
                }
                if ( item_type == typeof(Sighting) )
                {	
                    DeleteSighting();
                }
            }
            return res;
        }
        #endregion
        #endregion

        // ДНЕВНИКИ
        #region Процедуры управления дневниками
        #region Редактирование дневника
        /// <summary>
        /// Редактирование текущего дневника
        /// </summary>
        public void EditDiary()
        {
            if (diary_tree.SelectedNode != null)
            {
                FormDiary newdiary = new FormDiary();
                Tag tag = (Tag) diary_tree.SelectedNode.Tag;
                // The selected node's Guid is passed, so the dialog works on an existing diary
                // rather than a new one.
                newdiary.LoadData( tag.ItemGuid );
                newdiary.ShowDialog();
                // The tree is rebuilt only when the dialog reports a creation or a change.
                if (newdiary.WasCreated || newdiary.WasChanged)
                    FillDiaryTree();
            }
            else
                ShowMessage.SimpleWarning(LocalManager.GetString("SelectDiary"));
        }
        #endregion
        #region Создание нового дневника
        /// <summary>
        /// Создание нового дневника
        /// </summary>
        public void NewDiary()
        {
            // проверка вставки дневников
            // не вставляем дневники сверх лимита
            if (Settings.do_shoi)
            {
                // With Settings.do_shoi set, a diary can be created only while no visible diary
                // exists: with 0 diaries the check passes, with 1 ShowMessage.CheckReg is shown
                // and nothing is created.
                ArrayList ar = Diary.GetAllVisibleDiaries();
                if (ar.Count > 0)
                {
                    // добираемся до реги
                    ShowMessage.CheckReg();
                    return;
                }
            }
            FormDiary newdiary = new FormDiary();
            // Here Guid.Empty takes the place of an existing diary's Guid, because this is the
            // creation path.
            newdiary.LoadData( Guid.Empty );
            newdiary.ShowDialog();
            if (newdiary.WasCreated)
                FillDiaryTree();
        }
        #endregion
        #region Удаление дневника
        /// <summary>
        /// Удаление дневника
        /// </summary>
        public void DeleteDiary()
        {
            // Parent == null holds only for top-level diary nodes, so a selected entry node falls
            // to the SelectDiary warning.
            if (diary_tree.SelectedNode!=null && diary_tree.SelectedNode.Parent==null)
            {
                // Button2 (No) is the default, so pressing Enter cancels the deletion.
                if ( ShowMessage.Warning(string.Format(LocalManager.GetString("SureToDeleteDiary"), diary_tree.SelectedNode.Text),
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No )
                    return;
                string str="";
                Guid diary_Guid=(Guid)((Tag)diary_tree.SelectedNode.Tag).ItemGuid;
                if (Diary.Delete(diary_Guid))
                {
                    str=LocalManager.GetString("DiaryDeleted");
                    ShowMessage.SimpleInfo(str);
                    // After a successful delete the whole tree is rebuilt from the remaining
                    // visible diaries.
                    FillDiaryTree();
                }
                else
                {
                    str=LocalManager.GetString("UnknownError");
                    ShowMessage.SimpleError(str);
                }
            }
            else
            {
                ShowMessage.SimpleWarning(LocalManager.GetString("SelectDiary"));
            }
        }
        #endregion
        #region Заполнение дерева дневников
        /// <summary>
        /// Заполняет дерево дневников
        /// </summary>
        public void FillDiaryTree()
        {
            // The grid's data source is replaced by GetAllObjects for Guid.Empty on every rebuild,
            // whichever node was selected before.
            DataTable ObjectTable = Entry.GetAllObjects(Guid.Empty);
            // Objects are added from the menu, not in the grid; without AllowNew an empty grid is
            // not put into editing when it gets the focus (Mono's DataGrid then fails on the empty row list).
            ObjectTable.DefaultView.AllowNew = false;
            entry_grid.DataSource = ObjectTable;

            // Clearing removes every diary and entry node, and the loop below re-creates them from
            // the database.
            diary_tree.Nodes.Clear();
            ArrayList diaries=Diary.GetAllVisibleDiaries();
            if (diaries.Count>0)
            {
                Guid selected_diary_guid = Guid.Empty;
                TreeNode selected_node;
                // If a node is still reported as selected, its Guid is compared below with each
                // diary's Guid, and the matching new diary node is selected; an entry node's Guid
                // matches no diary.
                if (diary_tree.SelectedNode!=null)
                {
                    selected_node = diary_tree.SelectedNode;
                    selected_diary_guid = ((Tag)selected_node.Tag).ItemGuid;
                }

                TreeNode tn;
                Type item_type=typeof(Diary);
                try
                {
                    foreach (TreeItem ti in diaries)
                    {
                        tn = new TreeNode(ti.ItemText, 0, 0);
                        item_type = typeof(Diary);
                        // InitType is called with typeof(Diary) before ItemTag is attached, and
                        // Edit and Delete dispatch on the attached tag's ItemType.
                        ti.InitType(item_type);
                        tn.Tag = ti.ItemTag;
                        diary_tree.Nodes.Add(tn);
                        // Entry nodes are filled in as each diary is added, so each diary costs
                        // one GetFullEntriesByFiary call.
                        FormEntriesNodes(tn, ti.ItemTag.ItemGuid);
                        if (selected_diary_guid ==ti.ItemTag.ItemGuid)
                        {
                            this.diary_tree.SelectedNode=tn;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string Msg=ex.Message;
                }
            }
        }

        private void FillTaxonTree()
        {
        }
        #endregion
        #region Формирование списка записей
        /// <summary>
        /// Формирует список записей с показом количества наблюдений для данной записи
        /// и выделением выбранной записи
        /// </summary>
        /// <param name="diary_node"></param>
        /// <param name="diary_guid"></param>
        private void FormEntriesNodes(TreeNode diary_node, Guid diary_guid)
        {
            diary_node.Nodes.Clear();
            // Each element is a TreeItem[] row, and only element 0 (the entry) is used; a null
            // result leaves the diary with no child nodes.
            ArrayList entries=Diary.GetFullEntriesByFiary(diary_guid);
            if (entries == null)
                return;
            Guid prev_entry_guid=Guid.Empty;
            TreeNode te=null;
            for(int i=0;i<entries.Count;i++)
            {
                TreeItem[] full_tags = (TreeItem[]) entries[i];
                // Only consecutive rows with the same entry Guid collapse into one node: rows
                // A,A,B give nodes A,B, but A,B,A would give three nodes.
                if (prev_entry_guid!=full_tags[0].ItemTag.ItemGuid)
                {
                    prev_entry_guid = full_tags[0].ItemTag.ItemGuid;
                    te= new TreeNode( full_tags[0].ItemText, 1, 1 );
                    Type item_type = typeof(Entry);
                    full_tags[0].InitType(item_type);
                    te.Tag = full_tags[0].ItemTag;
                    diary_node.Nodes.Add(te);
                }
            }
        }
        #endregion
        #endregion
        #region Управление записями
        #region Редактирование записи
        /// <summary>
        /// Редактирование записи
        /// </summary>
        public void EditEntry()
        {
            if (diary_tree.SelectedNode!=null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                // Only entry nodes are edited, and any other selection is ignored without a
                // message.
                if (item_type!=typeof(Entry))
                    return;
                Guid entry_sel_guid = Guid.Empty;
                FormEntry newentry = new FormEntry();
                entry_sel_guid = ((Tag) diary_tree.SelectedNode.Tag).ItemGuid;
                newentry.LoadData( entry_sel_guid, Guid.Empty );
                newentry.ShowDialog();
                // The node text and the link label take EntryName however the dialog was closed.
                diary_tree.SelectedNode.Text = newentry.EntryName;
                link_entry.Text=newentry.EntryName;
                RefreshEntryTable();
            }
        }
        /// <summary>
        /// Перегруженный вариант для открытия формы редактирования из формы поиска
        /// </summary>
        /// <param name="EntryGuid"></param>
        public void EditEntry(Guid EntryGuid)
        {
            //на форму передаем указание о том, что сейчас нужно  редактировать запись, а не создавать новую
            if (EntryGuid != Guid.Empty)
            {
                // entry_guid may now point to an entry that is not selected; AddObject and
                // EditObject work on it until RefreshEntryTable resets it.
                entry_guid = EntryGuid;
                FormEntry newentry = new FormEntry();
                newentry.LoadData( entry_guid, Guid.Empty );
                newentry.ShowDialog();
                // обновляем текст в дереве
                foreach (TreeNode diary_node in diary_tree.Nodes)
                    foreach (TreeNode entry_node in diary_node.Nodes)
                        if (((Tag)entry_node.Tag).ItemGuid == entry_guid)
                            entry_node.Text = newentry.EntryName;
                // и обновляем грид
                if (diary_tree.SelectedNode != null &&
                    ((Tag)diary_tree.SelectedNode.Tag).ItemGuid == entry_guid)
                    RefreshEntryTable();
            }
        }
        #endregion
        #region Создание новой записи
        /// <summary>
        /// Создание новой записи
        /// </summary>
        public void NewEntry()
        {
            if (diary_tree.SelectedNode != null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                // Only diary and entry nodes are accepted as the place for a new entry.
                if ((item_type != typeof(Diary))&&
                    (item_type != typeof(Entry)))
                {
                    ShowMessage.SimpleWarning(LocalManager.GetString("SelectDiaryForNewEntry"));
                    return;
                }
                else
                {
                    Guid entry_sel_guid = Guid.Empty;
                    FormEntry newentry = new FormEntry();
                    // Selecting an entry moves the tree selection to its parent diary before the
                    // dialog opens, so the new entry goes into that diary.
                    if (item_type == typeof(Entry)) // получен id записи, значит выбран не дневник
                        diary_tree.SelectedNode = diary_tree.SelectedNode.Parent;
                    entry_sel_guid = ((Tag) diary_tree.SelectedNode.Tag).ItemGuid;

                    if (Settings.do_shoi)
                    {
                        // With Settings.do_shoi set, creation stops as soon as the diary already
                        // has any row from GetFullEntriesByFiary.
                        ArrayList objects_list=Diary.GetFullEntriesByFiary(entry_sel_guid);
                        if (objects_list.Count > 0)
                        {
                            ShowMessage.CheckReg();
                            return;
                        }
                    }
                    // Guid.Empty stands for the new entry, and the diary's Guid is passed as the
                    // second argument.
                    newentry.LoadData( Guid.Empty, entry_sel_guid );
                    newentry.ShowDialog();
                    if (newentry.WasSaved)
                    {
                        // Only this diary's child nodes are rebuilt, and the diary is then
                        // expanded to show them.
                        FormEntriesNodes(diary_tree.SelectedNode, entry_sel_guid);
                        diary_tree.SelectedNode.Expand();
                        RefreshEntryTable();
                    }
                }
            }
            else
            {
                ShowMessage.SimpleWarning(LocalManager.GetString("SelectDiaryForNewEntry"));
            }
        }
        #endregion
        #region Удаление записи
        /// <summary>
        /// Удаление записи с наблюдениями
        /// </summary>
        public bool DeleteEntry()
        {
            if (diary_tree.SelectedNode!=null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                if ( item_type == typeof(Entry) )
                {
                    // Button2 (No) is the default here as well.
                    if ( ShowMessage.Warning(string.Format(LocalManager.GetString("SureToDeleteEntry"), diary_tree.SelectedNode.Text),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No )
                            return false;
                    string str="";
                    Guid entry_Guid=(Guid)((Tag)diary_tree.SelectedNode.Tag).ItemGuid;
                    // Returns true only after a confirmed and successful delete; a cancel, a
                    // failure, no selection or a non-entry node all return false.
                    if (Entry.DeleteEntry(entry_Guid))
                    {
                        str=LocalManager.GetString("EntryDeleted");
                        ShowMessage.SimpleInfo(str);
                        // On success only this node is removed, with no rebuild of the tree.
                        diary_tree.SelectedNode.Remove();
                        return true;
                    }
                    else
                    {
                        str=LocalManager.GetString("UnknownError");
                        ShowMessage.SimpleError(str);
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion
        #endregion
        #region Управление наблюдениями
        #region Отредактировать наблюдение
        public void EditSighting()
        {
        }
        #endregion
        #region Создать новое наблюдение
        public void NewSighting()
        {
        }
        #endregion
        #region Удаление выбранного наблюдения
        public void DeleteSighting()
        {
        }
        #endregion
        #endregion
        #region Процедуры для управления объектами текущего дневника
        #region Таблица с таблицей объектов текущего дневника
        /// <summary>
        /// Преобразует таблицу объектов в таблицу объектов для вывода в грид
        /// </summary>
        private void PrepareTable()
        {
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            // A DataGrid applies this style only to a bound DataTable whose TableName is
            // "TableObjects", so the tables from GetAllObjects must carry that name for these
            // columns to show.
            tableStyle.MappingName = "TableObjects";
            tableStyle.ReadOnly = true;
            // With sorting off, grid rows stay in DataTable.Rows order, which EditObject and
            // DeleteObject rely on when they index Rows by CurrentRowIndex.
            tableStyle.AllowSorting = false;
            tableStyle.SelectionBackColor = Color.SteelBlue;


            col_DateTime = new DataGridTextBoxColumn();
            col_DateTime.MappingName = "OBJECT_DATETIME";
            col_DateTime.HeaderText = LocalManager.GetString("EntryDateTime");
            col_DateTime.NullText = "";

            col_Type = new TypeColumn();
            // TypeColumn raises NeedBackground for each row, and col_Type_NeedBackground answers
            // with the row's object type so the column can draw from images.
            col_Type.NeedBackground += new TypeColumn.NeedBackgroundEventHandler(col_Type_NeedBackground);
            col_Type.MappingName = "OBJECT_TYPE";
            col_Type.HeaderText = LocalManager.GetString("EntryType");
            col_Type.NullText = "";
            // This fixed width is subtracted in RefreshSizes before the other columns are sized.
            col_Type.Width = 30;
            col_Type.ImagesList = images;
            col_Type.BackColor = Color.White;
            col_Type.ReadOnly = true;

            col_ObjectDescr = new DataGridTextBoxColumn();
            col_ObjectDescr.MappingName = "OBJECT_DESCR";
            col_ObjectDescr.HeaderText = LocalManager.GetString("EntryDescr");
            col_ObjectDescr.NullText = "";

            col_PlaceName = new DataGridTextBoxColumn();
            col_PlaceName.MappingName = "OBJECT_PLACE_NAME";
            col_PlaceName.HeaderText = LocalManager.GetString("EntryPlace");
            col_PlaceName.NullText = "";
            

            // The AddRange order fixes the column indices (date 0, type 1, description 2, place
            // 3), and col_Type_NeedBackground reads index 1.
            tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { col_DateTime,
                col_Type, col_ObjectDescr, col_PlaceName});
            entry_grid.TableStyles.Add(tableStyle);
        }

        private TypeColumn col_Type;
        private DataGridTextBoxColumn col_DateTime;
        private DataGridTextBoxColumn col_ObjectDescr;
        private DataGridTextBoxColumn col_PlaceName;

        /// <summary>
        /// Обновляет выбранную запись
        /// </summary>
        /// <param name="EntryGuid"></param>
        public void RefreshEntry(Guid EntryGuid)
        {
            // When an entry node is selected, RefreshEntryTable overwrites this value with that
            // node's Guid; otherwise the passed Guid is kept.
            entry_guid = EntryGuid;

            RefreshEntryTable();
        }

        /// <summary>
        /// Обновляет таблицу объектов текущей записи
        /// </summary>
        private void RefreshEntryTable()
        {
            if (diary_tree.SelectedNode!=null)
            {
                Type item_type = ((Tag) diary_tree.SelectedNode.Tag).ItemType;
                if ( item_type == typeof(Entry) )
                { 
                    // The recorded Guid always matches the entry whose objects are shown, so
                    // AddObject and EditObject act on the displayed entry.
                    entry_guid = ((Tag)diary_tree.SelectedNode.Tag).ItemGuid; 

                    DataTable table = Entry.GetAllObjects(entry_guid);
                    table.DefaultView.AllowNew = false;
                    entry_grid.DataSource = table;
                }
            }
        }
#endregion
        #region События

        private void col_Type_NeedBackground(object sender, TypeColumn.NeedBackgroundEventArgs e)
        {
            // Negative row numbers are skipped, and for those rows ObjectType is left as it came.
            if (e.RowNum > -1)
            {
                try
                {
                    // If reading the cell fails, the exception is dropped and ObjectType is left
                    // unchanged.
                    e.ObjectType =(string)entry_grid[e.RowNum,1];
                }
                catch
                {
                }
            }
        }
#endregion
        #endregion
        #region Управление объектами записи

            


        /// <summary>
        /// Добавление объекта к записи
        /// </summary>
        public void AddObject()
        {
            if (entry_guid == Guid.Empty)
                return;
            FormSelectObject select_object_form = new FormSelectObject();
			// The entry's Guid, date and time, place Guid and place type from GetShortInfo are
			// handed to the selection form.
			ShortEntryInfo sei=Entry.GetShortInfo(entry_guid);
			select_object_form.LoadData( sei.EntryGuid, sei.EntryDateTime, sei.EntryPlaceGuid, sei.EntryPlaceType );
            if (select_object_form.ShowDialog() == DialogResult.OK)
            {
                // The grid is reloaded only when the dialog returns OK and reports that an object
                // was created.
                if (select_object_form.WasCreated)
                    RefreshEntryTable();
            }
        }
                
        /// <summary>
        /// Редактироавние  объекта 
        /// </summary>
        public void EditObject()
        {
            if ((entry_grid.CurrentRowIndex == -1)||(entry_guid == Guid.Empty))
                return;
            DataRow row = ((DataTable)entry_grid.DataSource).Rows[entry_grid.CurrentRowIndex];
            // DataTable column lookup by name ignores case when no exact-case match exists, so
            // "object_type" finds OBJECT_TYPE.
            string object_type = (string)row["object_type"];
            Guid object_guid = new Guid((string)row["object_guid"]);

			ISightingForms selected_object_frm=null;

            // Any type other than these four leaves the form null, and no editor opens.
            switch(object_type)
            {
                case "Animal":
					selected_object_frm=new FormSpecies();
                    break;
                case "Nest":
					selected_object_frm=new FormNest();
                    break;
                case "Sign":
					selected_object_frm=new FormSign();
                    break;
                case "UserObject":
					selected_object_frm=new FormUserObject();
					break;
            }


			if (selected_object_frm!=null)
			{
				// The form gets the object's Guid, the current entry_guid, DateTime.Now,
				// Guid.Empty and an empty string.
				selected_object_frm.LoadData(object_guid,entry_guid,DateTime.Now,Guid.Empty,"");
				// The cast to Form means each of the four ISightingForms classes above must also
				// be a Form.
				if ( ((Form)selected_object_frm).ShowDialog() == DialogResult.OK )
					if ( selected_object_frm.WasCreated )
						RefreshEntryTable();
			}
		}
        #region Удаление объекта из записи
        public void DeleteObject()
        {
            if ((entry_grid.CurrentRowIndex == -1))
                return;
            try
            {   
                DataRow row = ((DataTable)entry_grid.DataSource).Rows[entry_grid.CurrentRowIndex];
                // A description such as Heron gives DeleteObject + "\"Heron\"" + " ?", while
                // DBNull or an empty description leaves the name out.
                string object_name = (row["OBJECT_DESCR"] == System.DBNull.Value || (string)row["OBJECT_DESCR"]=="") ? "" : "\"" + (string)row["OBJECT_DESCR"]+"\"";

                string msg = LocalManager.GetString("DeleteObject") + object_name + " ?";

                // Unlike diary and entry deletion, Button1 (Yes) is the default here.
                if (CommonLibrary.ShowMessage.Warning(msg, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)
                    == DialogResult.No)
                    return;
                
                Guid object_guid = new Guid((string)row["object_guid"]);
			    // The grid is reloaded only when the delete succeeds; a false result shows no
			    // message.
			    if (Entry.DeleteEntryObject(object_guid))
                    RefreshEntryTable();
            }
            catch (Exception)
            {
                // Any exception in the block, including a failed cast or a bad Guid string, ends
                // up in this UnknownError message.
                ShowMessage.Error(LocalManager.GetString("UnknownError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
        #endregion
        #region Простые события таблицы записей 
        private void entry_grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking opens the editor for the grid's current row.
            EditObject();
        }

        private void entry_grid_SizeChanged(object sender, EventArgs e)
        {
            RefreshSizes();
        }

        private void RefreshSizes()
        {
            // Example: with a grid 530 wide and col_Type 30, width is 500, giving columns of 110,
            // 275 and 95; the factors add up to 0.96, so 20 pixels are left unassigned.
            int width = entry_grid.Width - ((DataGridColumnStyle)col_Type).Width;
            col_DateTime.Width = (int)(width * 0.22);
            col_ObjectDescr.Width = (int) (width * 0.55);
            col_PlaceName.Width = (int) (width * 0.19);
        }
        #endregion

        /// <summary>
        /// Assigned in the constructor; EditEntry sets its Text to the edited entry's name.
        /// </summary>
        private LinkLabel link_entry;
    }
}
