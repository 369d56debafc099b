/*
 * Represents a file attached to an owner record: metadata, optional raw content, two icons, a
 * description and a preview type, persisted through a static UserFilesDAL. GetFile fills the
 * instance from the first row the DAL returns for file_guid. It converts the stored short flag to
 * a bool, icon bytes to Bitmaps, and the preview type text to SupposedType. SaveFile sends the
 * same fields back, writing the preview type as its enum name, plus a flag that says whether
 * content is included. The static helpers fetch content by guid, showing an SL_ProgressBar for
 * sizes above 10,000,000, and GetTmpFileFromDB writes that content into the temp folder. The list
 * and delete helpers log exceptions through a shared ErrorHandler instead of letting them
 * propagate.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using CommonLibrary;
using DBLibrary;

namespace FieldDiaryData.EntryElements
{
	public class UserFile : IDisposable
	{
        private Guid file_guid;
        private Guid owner_guid;
        private DateTime file_creation_date;
        private DateTime file_attaching_date;
        private string file_full_path;
        private string file_display_name;
        /// <summary>
        /// Held in the store as a short. GetFile maps only the value 1 to true.
        /// </summary>
        private bool file_save_only_path;
        /// <summary>
        /// Compared against 10,000,000 by the content helpers to decide whether to show a progress
        /// bar.
        /// </summary>
        private float file_size;
        private byte[] file_content;
        private string file_extension;
        private Bitmap file_icon_little;
        private Bitmap file_icon_large;
        private byte[] file_description;
        private string file_type;
        /// <summary>
        /// Stored as the enum member's name, written by SaveFile through ToString and read back by
        /// GetFile through Enum.Parse.
        /// </summary>
        private SupposedType file_preview_type;

		private static DBLibrary.UserFilesDAL dal = new DBLibrary.UserFilesDAL();

		/// <summary>
		/// Shared by all instances. GetFileList and RemoveFile use it to log caught exceptions with
		/// the current time.
		/// </summary>
		private static ErrorHandler err = new ErrorHandler();


		#region Конструктор
		/// <summary>
		/// Only the guid is set here. Strings, arrays and Bitmaps stay null and dates stay at their
		/// default until GetFile or the setters assign them.
		/// </summary>
		public UserFile( Guid fileGuid )
		{
			file_guid = fileGuid;
		}
		#endregion Конструктор


		#region Properties
		public Guid FileGuid
		{
			get{ return file_guid; }
			set{ file_guid = value; }
		}


		public Guid OwnerGuid
		{
			get{ return owner_guid; }
			set{ owner_guid = value; }
		}


		public DateTime FileCreationDate
		{
			get{ return file_creation_date; }
			set{ file_creation_date = value; }
		}


		public DateTime FileAttachingDate
		{
			get{ return file_attaching_date; }
			set{ file_attaching_date = value; }
		}


		public string FileFullPath
		{
			get{ return file_full_path; }
			set{ file_full_path = value; }
		}


		public string FileDisplayName
		{
			get{ return file_display_name; }
			set{ file_display_name = value; }
		}


		public bool FileSaveOnlyPath
		{
			get{ return file_save_only_path; }
			set{ file_save_only_path = value; }
		}


		public SupposedType FilePreview
		{
			get{ return file_preview_type; }
			set{ file_preview_type = value; }
		}


		public float FileSize
		{
			get{ return file_size; }
			set{ file_size = value; }
		}


		public byte[] FileContent
		{
			get{ return file_content; }
			set{ file_content = value; }
		}


		public string FileExtension
		{
			get{ return file_extension; }
			set{ file_extension = value; }
		}


		public Bitmap FileIconLittle
		{
			get{ return file_icon_little; }
			set{ file_icon_little = value; }
		}


		public Bitmap FileIconLarge
		{
			get{ return file_icon_large; }
			set{ file_icon_large = value; }
		}


		public byte[] FileDescription
		{
			get{ return file_description; }
			set{ file_description = value; }
		}


		public string FileType
		{
			get{ return file_type; }
			set{ file_type = value; }
		}
		#endregion Properties

		/// <summary>
		/// Method gets data about the user file from the data store
		/// </summary>
		public void GetFile()
		{
			// When the DAL returns null or an empty table, the method returns without changing any
			// field or reporting anything.
			DataTable FileTable = dal.GetFile( file_guid );
			if( FileTable != null && FileTable.Rows.Count > 0 )
			{
				// The flag is read into a short first. Any value other than 1, including 0,
				// becomes false.
				short save_only_path = 0;
				DBValue.GetData( FileTable.Rows[0]["owner_guid"], ref owner_guid );
				DBValue.GetData( FileTable.Rows[0]["file_creation_date"], ref file_creation_date );
				DBValue.GetData( FileTable.Rows[0]["file_attaching_date"], ref file_attaching_date );
				DBValue.GetData( FileTable.Rows[0]["file_full_path"], ref file_full_path );
				DBValue.GetData( FileTable.Rows[0]["file_display_name"], ref file_display_name );
				DBValue.GetData( FileTable.Rows[0]["file_save_only_path"], ref save_only_path );
				file_save_only_path = save_only_path == 1 ? true : false;
				// One buffer serves both icon columns. Each non-null result is decoded by
				// GetBitmap, which returns null for bytes it cannot decode.
				byte[] Bytes = null;
				DBValue.GetData( FileTable.Rows[0]["file_size"], ref file_size );
				DBValue.GetData( FileTable.Rows[0]["file_extension"], ref file_extension );
				DBValue.GetData( FileTable.Rows[0]["file_icon_little"], ref Bytes );
				if( Bytes != null )
					file_icon_little = GetBitmap( Bytes );
				DBValue.GetData( FileTable.Rows[0]["file_icon_large"], ref Bytes );
				if( Bytes != null )
					file_icon_large = GetBitmap( Bytes );
				DBValue.GetData( FileTable.Rows[0]["file_description"], ref file_description );
				DBValue.GetData( FileTable.Rows[0]["file_type"], ref file_type );
				string preview_type = null;
				DBValue.GetData( FileTable.Rows[0]["file_preview_type"], ref preview_type );
				// Only the empty string maps to Unknown. Any other text goes to Enum.Parse, which
				// is case-sensitive and throws for a name SupposedType does not define.
				if( preview_type == "" )
					file_preview_type = SupposedType.Unknown;
				else
					file_preview_type = (SupposedType)Enum.Parse( typeof( SupposedType ), preview_type );
			}
		}


		public bool SaveFile( out short err_code, bool save_content )
		{
			// The preview type goes out as its name, for example SupposedType.Unknown is saved as
			// "Unknown", which GetFile parses back. save_content and err_code are passed straight
			// through to the DAL.
			bool Result = dal.SaveFile( file_guid, owner_guid, file_creation_date, file_attaching_date, file_full_path, file_display_name,
					file_save_only_path, file_size, file_content, file_extension, file_icon_little, file_icon_large,
					file_description, file_type, file_preview_type.ToString(), save_content, out err_code );
			return Result;
		}


		public static byte[] GetFileContent( Guid file_guid )
		{
			// Plain fetch with no progress display. Whatever the DAL returns for the guid,
			// including null, is passed back.
			return dal.GetFileContent( file_guid );
		}


		public static byte[] GetFileContent( Guid FileGuid, float FileSize, string ProgressLabel )
		{
			SL_ProgressBar ProgressBar = null;
			// A progress bar appears only above 10,000,000. The cast binds before the division, so
			// 25,000,000 gives (int)25000000 / 100000 = 250 as the bar's range.
			if( FileSize > 10000000 )
			{
				ProgressBar = new SL_ProgressBar();
				ProgressBar.Init( ProgressLabel, (int)FileSize/100000 );
				ProgressBar.Run();
			}
			byte[] Content = dal.GetFileContent( FileGuid );
			if( ProgressBar != null )
				ProgressBar.Stop();
			return Content;
		}


		/// <summary>
		/// Extract all data from the database into the temp file.
		/// If error was occured it return null else path to the temp file
		/// </summary>
		public static string GetTmpFileFromDB( Guid FileGuid, string FullName, float FileSize )
		{
			// Only the file name part of FullName is kept and placed in the temp folder.
			// FileMode.Create below overwrites an existing temp file of that name.
			string FullPath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName( FullName );
			SL_ProgressBar ProgressBar = null;
			if( FileSize > 10000000 )
			{
				ProgressBar = new SL_ProgressBar();
				ProgressBar.Init( LocalManager.GetString("FileLoading"), (int)FileSize/100000 );
				ProgressBar.Run();
			}
			byte[] FileContent = dal.GetFileContent( FileGuid );
			if( ProgressBar != null )
				ProgressBar.Stop();
			// Null or empty content returns null without creating a temp file.
			if( FileContent != null && FileContent.Length > 0 )
			{
				FileStream TempFile = null;
				try
				{
					TempFile = new FileStream( FullPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite );
					// A second progress phase covers the write when the content itself exceeds
					// 10,000,000 bytes. It reuses the bar from the fetch when there is one and
					// reinitialises it with the content length.
					if( FileContent.Length > 10000000 )
					{
						if( ProgressBar == null )
							ProgressBar = new SL_ProgressBar();
						ProgressBar.Init( LocalManager.GetString("SaveIntoTmpFile"), FileContent.Length / 100000 );
						ProgressBar.Run();
					}
					TempFile.Write( FileContent, 0, FileContent.Length );
					if( ProgressBar != null )
						ProgressBar.Stop();
				}
				catch( Exception e )
				{
					// Any exception while creating or writing the file shows a localized error and
					// returns null. The finally block still closes the stream.
					ShowMessage.Error( LocalManager.GetString("UnknownError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
					return null;
				}
				finally
				{
					if( TempFile != null )
						TempFile.Close();
					// Runs on both success and failure: it closes the stream, drops the local
					// reference to the content buffer and forces a garbage collection.
					FileContent = null;
					GC.Collect();
				}
				// Reached only after the write finished. The path returned is the temp file just
				// written.
				return FullPath;
			}
			return null;
		}


		public static DataTable GetFileList( Guid owner_guid, SortBy sort_by )
		{
			DataTable Result = null;
			try
			{
				// A null result means either that the DAL call threw, in which case the exception
				// is logged, or that the DAL itself returned null.
				Result = dal.GetList( owner_guid, sort_by );
			}
			catch( Exception exc )
			{
				err.LogWrite( exc, DateTime.Now );
			}

			return Result;
		}


		public static bool RemoveFile( Guid file_guid )
		{
			bool Result = false;
			try
			{
				// Returns false both when the DAL reports failure and when it throws. In the
				// second case the exception is logged.
				Result = dal.DeleteFile( file_guid );
			}
			catch( Exception exc )
			{
				err.LogWrite( exc, DateTime.Now );
			}
			return Result;
		}


		private System.Drawing.Bitmap GetBitmap( byte[] byte_array )
		{
			// The stream is not closed here. A Bitmap built from a stream needs that stream to
			// stay open for the image's lifetime.
			MemoryStream ms = new MemoryStream();
			Bitmap bitmap = null;
			ms.Write( byte_array, 0, byte_array.Length );
			try
			{
				// A decoding failure is swallowed and the method returns null, which leaves the
				// caller's icon field null.
				bitmap = new Bitmap( ms );
			}
			catch( Exception exc )
			{
			}
			return bitmap;
		}


		private System.Drawing.Icon GetIcon( byte[] byte_array )
		{
			MemoryStream ms = new MemoryStream();
			Icon icon = null;
			ms.Write( byte_array, 0, byte_array.Length );
			try
			{
				// Same pattern as GetBitmap: bytes that cannot be read as an icon give null. The
				// exception message is only copied into a local.
				icon = new Icon( ms );
			}
			catch( Exception exc )
			{
				string s = exc.Message;
			}
			return icon;
		}


		public void Dispose()
		{
			// Clears the references to both icons and the description, then forces a garbage
			// collection. The other fields, including file_content, keep their values.
			file_icon_little = null;
			file_icon_large = null;
			file_description = null;
			GC.Collect();
		}
	}
}
