using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using System;
using System.IO;
using System.Windows.Forms;


namespace DBLibrary
{
	/// <summary>
	/// Clase utilizada para realizar backup y restore de la BASE DE DATOS en tiempo de ejecucion.
	/// </summary>
	public class Backup
	{
		static string report_name = "";
		static StreamWriter report = null;
		static SL_ProgressBar progress = null;
		static StringLib str = new StringLib();

		public Backup()
		{
		}
		/// <summary>
		/// Backs up the live database to a temp file and restores it in place over the original.
		/// Before that, a raw copy of the database file is taken. If the restore leaves the
		/// database unusable, RestoreFile puts that copy back. Every failure is swallowed.
		/// </summary>
		public static void ShadowBackup()
		{
			try
			{
				//doBackup
				string temp_copy=System.IO.Path.GetTempPath()+"FiDi.gbk";
				report_name="Shadow restore report "+string.Format("{0:dd_MM_yy}", DateTime.Today);
				report_name+=".txt";

				string source;
				string db_file_copy=CopyFile(out source);
				// The report must exist before DoBackup and DoRestore run, because the service
				// output is written to it.
				CreateReportFile();
				DoBackup(temp_copy);
				DoRestore(temp_copy);
				RestoreFile(db_file_copy, source);
				DeleteTmpFile(db_file_copy);
			}
			catch
			{
			}
			finally
			{
				// The report is still null when CopyFile failed before it was created.
				if (report!=null) report.Close();
			}
		}

		public static void ScheduleBackup(string bk_file, SL_ProgressBar progress_bar)
		{
			
			report_name="Shedule backup report "+string.Format("{0:dd_MM_yy}", DateTime.Today);
			report_name+=".txt";
			progress=progress_bar;
			try
			{
				CreateReportFile();
				DoBackup(bk_file);
			}
			finally
			{
				report.Close();
			}
			
		}

		public static bool ScheduleRestore(string bk_file, SL_ProgressBar progress_bar)
		{
			bool retval=false;
			report_name="Shedule restore report "+string.Format("{0:dd_MM_yy}", DateTime.Today);
			report_name+=".txt";

			progress=progress_bar;
				// "No" declines the restore and returns false.
				if (ShowMessage.Warning(LocalManager.GetString("SureToRestore"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)==DialogResult.No)
				return retval;

			try
			{
				progress_bar.Run();
				CreateReportFile();
				DoRestore(bk_file);
				
				//después de realizar el Restore es obligatorio hacer ClearPool y Desconectarse, 
				//para que la nueva seleccion de la base de datos tome los cambios.
				DBConnection.Connection=null;
				if (DBConnection.Connect())
				{
					DBConnection.Disconnect();
					FbConnection.ClearPool(DBConnection.Connection);
					DBConnection.Connection=null;
				}
				else 
					throw new Exception();

				retval=true;
			}
			catch(Exception)
			{
				retval=false;
				throw;
			}
			finally
			{
				report.Close();
			}
			return retval;
		}



		#region Metodos auxiliares
		/// <summary>
		/// This method creates the report file in the application folder.
		/// </summary>
		static void CreateReportFile()
		{
			// report_name gets the startup path as a prefix here. It must be reset before each
			// run, which the public entry points do.
			string app_path=Application.StartupPath + @"\";
			report_name=app_path+report_name;

			FileInfo reportFile=new FileInfo(report_name);
			report=reportFile.CreateText();
		}
		/// <summary>
		/// This method creates one copy of the database file name opened for use.
		/// </summary>
		/// <returns>Returns the path and name of the database file copy created.</returns>
		public static string CopyFile(out string source_file)
		{
			string db_file_copy="";

			// DbId from the live connection gives the database file path. The pool is then cleared
			// so that the file can be copied.
			DBConnection.Connect();
			FbDatabaseInfo info=new FbDatabaseInfo(DBConnection.Connection);

			string sourceFile=info.GetDbId();
			DBConnection.Disconnect();
			FbConnection.ClearPool(DBConnection.Connection);
			DBConnection.Connection=null;//se limpia la cadena de conexion para obtenerla cuando se retorne a la ConnectionString original

			//Jump the "localhost:" word
			int index=sourceFile.IndexOf(":", 0, sourceFile.Length);
			if (index>0)
				sourceFile=sourceFile.Substring(index+1, sourceFile.Length-(index+1));

			source_file=sourceFile;

			if (File.Exists(sourceFile))
			{
				try
				{
					db_file_copy=System.IO.Path.GetTempPath()+System.IO.Path.GetFileName(sourceFile);
					File.Copy(sourceFile, db_file_copy, true);
				}
				catch(Exception)
				{
					db_file_copy="";
				}
			}
			else source_file="";

			return db_file_copy;
		}

		/// <summary>
		/// This method deletes the tempory database file copy created by a backup operation previously done.
		/// </summary>
		/// <param name="db_file_copy">db_file_copy is a string with the path and file name of the database copy created for backup operation</param>
		public static void DeleteTmpFile(string db_file_copy)
		{
			try
			{
				if (File.Exists(db_file_copy))
					File.Delete(db_file_copy);
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// This method restore the database file copy created to use when a backup operation was done.
		/// </summary>
		/// <param name="db_file_copy">db_file_copy is a string with the path and file name of the database copy created for backup operation</param>
		/// <param name="source_file">source_file is a string with the path and file name of the data base file to restore</param>
		public static void RestoreFile(string db_file_copy, string source_file)
		{

			//prueba de conexion
			try
			{
				DBConnection.Connection=null;
				if (DBConnection.Connect())
				{
					DBConnection.Disconnect();
					FbConnection.ClearPool(DBConnection.Connection);
					DBConnection.Connection=null;
					return;
				}
			}
			catch(Exception)
			{
			}



			if (File.Exists(db_file_copy))
			{
				try
				{
					// The copy overwrites the damaged file if it is still present at source_file.
					File.Copy(db_file_copy, source_file, true);
				}
				catch(Exception)
				{
				}

				string message = "";

				//prueba de conexion
				if (DBConnection.Connect())
				{
					message = LocalManager.GetString("FileWasRestored");
					ShowMessage.Warning(message);
				}
				else
				{
					message = LocalManager.GetString("FileWasNotRestored");
					ShowMessage.Error(message);
				}
			}
		}

		/// <summary>
		/// Do a backup for current database catching all messages returned to document all operation performed.
		/// </summary>
		/// <param name="bk_file">String with path and file name where the backup file is written.</param>
		public static void DoBackup(string bk_file)
		{
			if (DBConnection.Connection!=null)
				FbConnection.ClearPool(DBConnection.Connection);


			FbBackup backupSvc=new FbBackup();
			backupSvc.ConnectionString=DBConnection.ConnectionString;

			// 2048 is passed to FbBackupFile along with the path.
			backupSvc.BackupFiles.Add(new FbBackupFile(bk_file, 2048));
			backupSvc.Verbose=true;
			// IgnoreLimbo lets the backup run even with limbo transactions in the database.
			backupSvc.Options=FbBackupFlags.IgnoreLimbo;
			backupSvc.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(ServiceOutput);

			if ((report!=null)) 
			{
				try
				{
					report.WriteLine("---------- BACKUP ------------");
				}
				catch (Exception)
				{}
			}

			backupSvc.Execute();
		}

		/// <summary>
		/// Every service message goes to the report and, when a progress bar is set, to its label.
		/// Write failures are ignored so that the backup or restore itself goes on.
		/// </summary>
		private static void ServiceOutput(object sender, ServiceOutputEventArgs e)
		{
			if ((report!=null)) 
			{
				try
				{
					report.WriteLine(e.Message);
					if (progress!=null)
						progress.SetLabel(e.Message);

				}
				catch (Exception)
				{}
			}
		}

		/// <summary>
		/// Restore the database specify in argument catching all messages returned to document all operation performed.
		/// </summary>
		/// <param name="bk_file">String with path and file name where the database file to restore is.</param>
		public static void DoRestore(string bk_file)
		{
			if (DBConnection.Connection!=null)
				FbConnection.ClearPool(DBConnection.Connection);


			FbRestore restoreSvc=new FbRestore();
			restoreSvc.ConnectionString=DBConnection.ConnectionString;

			restoreSvc.BackupFiles.Add(new FbBackupFile(bk_file, 2048));
			restoreSvc.Verbose=true;
			restoreSvc.PageSize=4096;
			// Replace together with Create overwrites the database named in the connection string,
			// or creates it if it does not exist. The restore uses 4096-byte pages.
			restoreSvc.Options=FbRestoreFlags.Replace | FbRestoreFlags.Create;
			restoreSvc.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(ServiceOutput);


			if ((report!=null)) 
			{
				try
				{
					report.WriteLine("---------- RESTORE ------------");
				}
				catch (Exception)
				{}
			}

			restoreSvc.Execute();
		}
		#endregion
	}
}
