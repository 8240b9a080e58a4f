// Part of the SQL Server stand-in: a command whose text is a stored procedure call.
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class StandInCommand : SqliteCommand
    {
        public StandInCommand(SqlServerStandInConnection connection)
        {
            this.Connection = connection;
        }

        public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            return ((SqlServerStandInConnection)Connection).ExecuteProcedure(CommandText, behavior);
        }
    }
}
