/*
 * Stores and reads an owner's attached files in tbl_files through the AbstractDAL execute helpers.
 * SaveFile adjusts the content flags, then SetParameters builds a PR_SAVE_USER_FILE call in which
 * BitmapIntoMemory, using the encoder found by GetEncoderInfo, turns both icon bitmaps into PNG
 * byte arrays. GetFile, GetFileContent, DeleteFile and GetList run parameterised SQL keyed by a
 * file or owner GUID. Each public method logs any exception through the shared ErrorHandler and
 * rethrows it.
 */
using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;
using System.Drawing;
using System.Drawing.Imaging;

namespace DBLibrary
{
	public class UserFilesDAL:AbstractDAL
	{
		private static ErrorHandler _error=new ErrorHandler();

		public UserFilesDAL()
		{
		}

		//*******************************************************
		//Metodos DAL que no pertenecen a una interfaz definida:
		//*******************************************************
		#region General private methods

		private FbCommand SetParameters(Guid file_guid, Guid owner_guid, DateTime file_creation_date, DateTime file_attaching_date, 
			string file_path, string display_name, bool only_path, float file_size, Byte[] file_content, string file_extension,
			Bitmap file_little_icon, Bitmap file_large_icon, Byte[] file_description, string file_type, string file_preview_type, bool save_content)
		{
			// Builds one stored-procedure call from all file fields; GUIDs are sent as strings and
			// the two booleans as 1 or 0.
			FbCommand fbCom=new FbCommand();
			fbCom.CommandType = CommandType.StoredProcedure;
			fbCom.CommandText = "PR_SAVE_USER_FILE";
			
			FbParameter param=new FbParameter("@file_guid", FbDbType.VarChar, 40);
			param.Value = file_guid.ToString();
			fbCom.Parameters.Add(param);

			param=new FbParameter("@owner_guid", FbDbType.VarChar, 40);
			param.Value = owner_guid.ToString();
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_creation_date", FbDbType.TimeStamp);
			param.Value = file_creation_date;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_attaching_date", FbDbType.TimeStamp);
			param.Value = file_attaching_date;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_path", FbDbType.VarChar, 3000);
			param.Value = file_path;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@display_name", FbDbType.VarChar, 1000);
			param.Value = display_name;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@only_path", FbDbType.SmallInt);
			param.Value = only_path ? 1 : 0;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_size", FbDbType.Float);
			param.Value = file_size;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_content", FbDbType.Binary);
			// When only the path is kept, the content is sent as null even if bytes were passed
			// in.
			if (only_path)
				param.Value = null;
			else
				param.Value = file_content;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_extension", FbDbType.VarChar, 50);
			param.Value = file_extension;
			fbCom.Parameters.Add(param);

			//file_little_icon
			Byte[] bytImage=null;
			// The little icon is encoded into this stream; the large icon gets a new stream, and
			// only that second stream is closed at the end.
			MemoryStream memStream=new MemoryStream();
			param=new FbParameter("@file_little_icon", FbDbType.Binary);
			try
			{
				BitmapIntoMemory(file_little_icon, memStream);
				bytImage = memStream.ToArray();
			}
			catch (Exception e)
			{
				string s=e.Message;

			}
			// If encoding throws, for example because the bitmap is null, bytImage stays null and
			// the parameter is sent as null.
			param.Value=bytImage;
			fbCom.Parameters.Add(param);

			//file_large_icon
			param=new FbParameter("@file_large_icon", FbDbType.Binary);
			bytImage=null;
			try
			{
				// A new stream is needed here; reusing the first one would append the large icon
				// after the little one.
				memStream=new MemoryStream();
				BitmapIntoMemory(file_large_icon, memStream);
				bytImage = memStream.ToArray();
			}
			catch (Exception e)
			{
				string s=e.Message;

			}
			param.Value=bytImage;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_description", FbDbType.Binary);
			param.Value = file_description;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_type", FbDbType.VarChar, 500);
			param.Value = file_type;
			fbCom.Parameters.Add(param);

			param=new FbParameter("@file_preview_type", FbDbType.VarChar, 50);
			param.Value = file_preview_type;
			fbCom.Parameters.Add(param);
			

			param=new FbParameter("@save_content", FbDbType.SmallInt);
			param.Value = save_content ? 1 : 0;
			fbCom.Parameters.Add(param);

			memStream.Close();
			return fbCom;
		}
		/// <summary>
		/// Walks the installed GDI+ encoders and returns the first one whose MIME type matches
		/// exactly, or null when none does.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; ++j)
			{
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}
		private void BitmapIntoMemory(Bitmap bmp, MemoryStream mem)
		{
			// Each icon is saved as PNG with a single ColorDepth encoder parameter of 32.
			ImageCodecInfo covCodecInfo = GetEncoderInfo("image/png");
			EncoderParameters encodParms = new EncoderParameters(1);
			System.Drawing.Imaging.Encoder encoder= System.Drawing.Imaging.Encoder.ColorDepth;
			EncoderParameter encodParm = new EncoderParameter(encoder, 32L);
			encodParms.Param[0] = encodParm;
			bmp.Save(mem, covCodecInfo, encodParms);

		}

		#endregion

		//*************************
		// Metodos DAL publicos
		//*************************
		#region Public methods


		public bool SaveFile(Guid file_guid, Guid owner_guid, DateTime file_creation_date, DateTime file_attaching_date, 
							string file_path, string display_name, bool only_path, float file_size, Byte[] file_content, string file_extension,
							Bitmap file_little_icon, Bitmap file_large_icon, Byte[] file_description, string file_type, string file_preview_type, 
							bool save_content, out short error_code)
		{
			//_only_path=TRUE  - _file_content=NULL
			//_only_path=FALSE - _file_content=IS NOT NULL

			error_code=0;
			// Content that should be saved but is null or empty makes the save fall back to path
			// only. For example, only_path false, save_content true and a zero-length file_content
			// give only_path true and error_code 1, and the record is still saved.
			if (!only_path)
			{
				if (save_content)
					if (file_content==null || file_content.Length==0)
					{
						error_code=1;//el parametro only_path=false y no se pudo convertir el archivo a tipo byte[]
						only_path=true;
					}
			}

			FbCommand fbCom=SetParameters(file_guid, owner_guid, file_creation_date, file_attaching_date, file_path, display_name,
											only_path, file_size, file_content,file_extension, 
											file_little_icon, file_large_icon, file_description, file_type, file_preview_type, save_content);

			int reval=0;
			try
			{
				// The procedure's single returned value is cast to int; SaveFile returns true only
				// when it is 1.
				reval=(int)ExecuteReturnObject(fbCom, CommandType.StoredProcedure);
			}
			catch(Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				throw;
			}
			return reval==1;
		}

		public DataTable GetFile(Guid file_guid)
		{
			//File info
			string sql="select owner_guid, file_creation_date, file_attaching_date, file_full_path, file_display_name, " +
						"file_save_only_path, file_size, file_extension, file_icon_little, file_icon_large, file_description, file_type, " +
						"file_preview_type from tbl_files where file_guid = @file_guid";

			FbCommand fbCom=new FbCommand();
			fbCom.CommandType = CommandType.Text;
			fbCom.CommandText = sql;

			FbParameter param=new FbParameter("@file_guid", FbDbType.VarChar, 40);
			param.Value = file_guid.ToString();
			fbCom.Parameters.Add(param);

			DataTable table;
			try
			{
				// The table is renamed FileInfo; an unknown GUID gives a table with no rows.
				table=ExecuteReturnTable(fbCom, CommandType.Text);
				table.TableName="FileInfo";
			}
			catch(Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				throw;
			}
			return table;
		}

		public byte[] GetFileContent(Guid file_guid)
		{
			string sql="select file_content from tbl_Files where file_guid = @file_guid";

			FbCommand fbCom=new FbCommand();
			fbCom.CommandType = CommandType.Text;
			fbCom.CommandText = sql;

			FbParameter param=new FbParameter("@file_guid", FbDbType.VarChar, 40);
			param.Value = file_guid.ToString();
			fbCom.Parameters.Add(param);

			Byte[] file_content = null;
			try
			{
				// The file_content value of the first row is passed to DBValue.GetData, which
				// fills the byte array by reference.
				DBValue.GetData(ExecuteReturnObject(fbCom, CommandType.Text), ref file_content);
			}
			catch(Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				throw;
			}

			return file_content;
		}



		public bool DeleteFile(Guid FileGuid)
		{
			bool retval=false;
			FbCommand fbCom=new FbCommand();
			fbCom.CommandType = CommandType.Text;
			fbCom.CommandText = "delete from tbl_files where file_guid = @file_guid";

			FbParameter param=new FbParameter("@file_guid", FbDbType.VarChar, 40);
			param.Value = FileGuid.ToString();
			fbCom.Parameters.Add(param);

			int result=0;
			try
			{
				// ExecuteReturnVoid returns the affected row count through result.
				ExecuteReturnVoid(fbCom, out result, CommandType.Text);
			}
			catch(Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				throw;
			}
			// True only when exactly one row was deleted, so a GUID with no matching row gives
			// false.
			return result==1;
		}

		public DataTable GetList(Guid owner_guid, SortBy sort_by)
		{
			string sql="select file_guid, " +
				"file_creation_date, file_attaching_date, file_full_path, file_display_name, file_save_only_path, " +
				"file_size, file_extension, file_icon_little, file_icon_large, file_type " +
				"from tbl_files where owner_guid = @owner_guid order by ";

			// sort_by chooses the column appended after "order by"; for example SortBy.Size
			// produces "order by file_size", which sorts in ascending order because no direction
			// is given.
			string order="";
			if (sort_by==SortBy.AttachDate)
				order = "file_attaching_date";
			else if (sort_by==SortBy.CreationDate)
				order = "file_creation_date";
			else if (sort_by==SortBy.FileName)
				order = "file_display_name";
			else if (sort_by==SortBy.Size)
				order = "file_size";
			else if (sort_by==SortBy.Type)
				order = "file_extension";

			sql+=order;

			FbCommand fbCom=new FbCommand();
			fbCom.CommandType = CommandType.Text;
			fbCom.CommandText = sql;

			FbParameter param=new FbParameter("@owner_guid", FbDbType.VarChar, 40);
			param.Value = owner_guid.ToString();
			fbCom.Parameters.Add(param);

			DataTable table;
			try
			{
				table=ExecuteReturnTable(fbCom, CommandType.Text);
				// The result table is renamed FileList.
				table.TableName="FileList";
			}
			catch(Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				throw;
			}
			return table;

		}

		#endregion

	}//fin de clase UserFilesDAL
}
