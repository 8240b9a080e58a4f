// Part of the SQL Server stand-in: a command whose text is a stored procedure call.
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class StandInCommand : SqliteCommand
    {
        private SqlServerStandInConnection standInConnection = null;

        public StandInCommand(SqlServerStandInConnection connection)
        {
            this.standInConnection = connection;
            this.Connection = connection;
        }

        public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            return standInConnection.ExecuteProcedure(CommandText, behavior);
        }
    }
}
