/*
 * Rebuilds a ListView of one owner's files whenever the sort order changes or a file is removed.
 * FillList reads rows from UserFile and turns each row into an item with display columns and a
 * FileShortInfo in Tag. It also collects the icons into fresh small and large image lists. The
 * sort methods store the order and refill. RemoveItem refills only when the deletion succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CommonLibrary;
using FieldDiaryData.EntryElements;

namespace ControlsLibrary
{
	/// <summary>
	/// Заполняет список файлов владельца owner_guid в заданном порядке сортировки.
	/// В Tag каждого элемента лежит FileShortInfo.
	/// </summary>
	public class FileListController
	{
		private ListView list;
		private Guid owner_guid;
		private SortBy sort_type = SortBy.NotSet;

		public FileListController(ListView List, Guid OwnerGuid)
		{
			list = List;
			owner_guid = OwnerGuid;
		}

		public SortBy SortType
		{
			get {return sort_type;}
			set {sort_type = value;}
		}

		/// <summary>
		/// Перечитать список из базы. Порядок NotSet читается как порядок прикрепления.
		/// </summary>
		public void FillList()
		{
			list.Items.Clear();
			// NotSet is never sent to UserFile; it is replaced by AttachDate here, while SortType
			// still reports NotSet.
			DataTable table = UserFile.GetFileList(owner_guid, sort_type == SortBy.NotSet ? SortBy.AttachDate : sort_type);
			// A null table leaves the list empty, because the items are already cleared and the
			// old image lists stay attached.
			if(table == null) return;
			ImageList small_icons = new ImageList();
			small_icons.ColorDepth = ColorDepth.Depth32Bit;
			ImageList large_icons = new ImageList();
			large_icons.ColorDepth = ColorDepth.Depth32Bit;
			large_icons.ImageSize = new Size(32, 32);
			foreach(DataRow row in table.Rows)
			{
				FileShortInfo info = new FileShortInfo();
				// The stored flag is a short, and only the value 1 sets OnlyPath.
				short only_path = 0;
				string name = "", type = "";
				DateTime attached = DateTime.MinValue, created = DateTime.MinValue;
				DBValue.GetData(row["file_guid"], ref info.FileGuid);
				DBValue.GetData(row["file_size"], ref info.FileSize);
				DBValue.GetData(row["file_full_path"], ref info.FullPath);
				DBValue.GetData(row["file_save_only_path"], ref only_path);
				info.OnlyPath = only_path == 1;
				DBValue.GetData(row["file_display_name"], ref name);
				DBValue.GetData(row["file_type"], ref type);
				DBValue.GetData(row["file_attaching_date"], ref attached);
				DBValue.GetData(row["file_creation_date"], ref created);

				// The columns are, in order: name, type, size, attach date and creation date. The
				// size is FileSize divided by 1000, formatted with "N" and followed by " K".
				ListViewItem item = new ListViewItem(new string[] {name, type,
					(info.FileSize / 1000).ToString("N") + " K", attached.ToString(), created.ToString()});
				item.Tag = info;
				// Значки файла: маленький и большой, с одним индексом в обоих списках
				Image little = GetImage(row["file_icon_little"]), large = GetImage(row["file_icon_large"]);
				if(little != null && large != null)
				{
					// The count is read before Add, so it equals the index the new image will get.
					// Both lists always receive an image together, so the same index fits both.
					// Items missing either icon keep the ListViewItem default of no image.
					item.ImageIndex = small_icons.Images.Count;
					small_icons.Images.Add(little);
					large_icons.Images.Add(large);
				}
				list.Items.Add(item);
			}
			// These are assigned after the loop, so every refill replaces the previous image lists
			// with new ones.
			list.SmallImageList = small_icons;
			list.LargeImageList = large_icons;
		}

		/// <summary>
		/// Удалить файл из базы и обновить список
		/// </summary>
		public void RemoveItem(Guid FileGuid)
		{
			if(UserFile.RemoveFile(FileGuid)) FillList();
		}

		public void SortByName() {Sort(SortBy.FileName);}
		public void SortBySize() {Sort(SortBy.Size);}
		public void SortByType() {Sort(SortBy.Type);}
		public void SortByAttachingDate() {Sort(SortBy.AttachDate);}
		public void SortByCreationDate() {Sort(SortBy.CreationDate);}

		private void Sort(SortBy sort_by)
		{
			sort_type = sort_by;
			FillList();
		}

		/// <summary>
		/// Builds a Bitmap from a stored byte array. Null, empty or undecodable data makes the
		/// construction throw, and the method then returns null, so the item is shown without an
		/// icon.
		/// </summary>
		private static Image GetImage(object value)
		{
			byte[] bytes = null;
			DBValue.GetData(value, ref bytes);
			try
			{
				return new Bitmap(new MemoryStream(bytes));
			}
			catch(Exception)
			{
				return null;
			}
		}
	}
}
