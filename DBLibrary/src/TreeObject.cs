/*
 * Runs a stored procedure keyed by an object GUID and returns its rows as the ArrayList built by
 * ExecuteReturnFullTreeItem. Both methods send the GUID as a string in a 40-character parameter.
 * On an exception they log it through the shared ErrorHandler and return null instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
	public class TreeObject:AbstractDAL
	{
		private static ErrorHandler _error=new ErrorHandler();

		public TreeObject()
		{
		}

		public static ArrayList GetAllChildren(Guid object_guid)
		{

			// The command type is set both on the command and in the call to
			// ExecuteReturnFullTreeItem.
			FbCommand fbCommand=new FbCommand();
			fbCommand.CommandType=System.Data.CommandType.StoredProcedure;
			fbCommand.CommandText="select ";
			FbParameter tmp=new FbParameter("@route_guid", FbDbType.VarChar	, 40);
			tmp.Value=object_guid.ToString();
			fbCommand.Parameters.Add(tmp);

			ArrayList list=null;
			try
			{
				list=ExecuteReturnFullTreeItem(fbCommand, CommandType.StoredProcedure);
			}
			catch (Exception e)
			{
				// After a failure the list is still null, so callers must check it before
				// iterating.
				_error.LogWrite(e, DateTime.Now);
				return list;
			}
			return list;
		}

		public static ArrayList CreatePlacesChain(Guid object_guid)
		{
			FbCommand fbCommand=new FbCommand();
			fbCommand.CommandType=System.Data.CommandType.StoredProcedure;
			fbCommand.CommandText="PR_GET_PLACE_CHAIN";
			FbParameter tmp=new FbParameter("@object_guid", FbDbType.VarChar	, 40);
			// Guid.ToString gives the 36-character hyphenated form, which fits the 40-character
			// parameter.
			tmp.Value=object_guid.ToString();
			fbCommand.Parameters.Add(tmp);

			ArrayList list=null;
			try
			{
				list=ExecuteReturnFullTreeItem(fbCommand, CommandType.StoredProcedure);
			}
			catch (Exception e)
			{
				_error.LogWrite(e, DateTime.Now);
				return list;
			}
			return list;
		}
	}
}
