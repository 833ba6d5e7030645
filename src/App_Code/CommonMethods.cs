/*
 * Reads a session id for a user, group and session type from the database named by the Sessions
 * connection string, binding each value through AddParameter.
 */
using System;
using System.Configuration;
using System.Data.Common;

namespace FT.iNetNet
{
	public class CommonMethods
	{
		public static string GetSessionId(string UserId, string GroupId, int SessionType)
		{
			ConnectionStringSettings Settings = ConfigurationManager.ConnectionStrings["Sessions"];
			// The factory comes from the config entry's ProviderName, so any registered ADO.NET
			// provider can serve this query.
			using (DbConnection Connection = DbProviderFactories.GetFactory(Settings.ProviderName).CreateConnection())
			{
				Connection.ConnectionString = Settings.ConnectionString;
				Connection.Open();
				DbCommand Command = Connection.CreateCommand();
				Command.CommandText = "SELECT SessionId FROM UserSession WHERE UserId = @UserId AND GroupId = @GroupId AND SessionType = @SessionType";
				AddParameter(Command, "@UserId", UserId);
				AddParameter(Command, "@GroupId", GroupId);
				AddParameter(Command, "@SessionType", SessionType);
				object SessionId = Command.ExecuteScalar();
				// ExecuteScalar gives null when no row matches and DBNull when the column is null;
				// both become a null result.
				return SessionId == null || SessionId == DBNull.Value ? null : SessionId.ToString();
			}
		}

		private static void AddParameter(DbCommand Command, string Name, object Value)
		{
			DbParameter Parameter = Command.CreateParameter();
			Parameter.ParameterName = Name;
			Parameter.Value = Value;
			Command.Parameters.Add(Parameter);
		}
	}
}
