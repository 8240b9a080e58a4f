/*
 * Wraps one connection that report classes share for all their queries. GetConnection opens it on
 * first use and leaves it open, and every query path ends in ExecuteDataset, which reads each
 * result set into its own table. The connection is never closed or disposed here.
 */
using System.Data;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// Runs the report classes' SQL text on one connection: a SqlConnection in production.
    /// </summary>
    public class DataLib
    {
        private IDbConnection connection = null;
        private string dbInUse = null;

        public DataLib(IDbConnection connection, string dbInUse)
        {
            this.connection = connection;
            this.dbInUse = dbInUse;
        }

        public string DBInUse
        {
            get
            {
                return this.dbInUse;
            }
        }

        public IDbConnection GetConnection()
        {
            if (this.connection.State != ConnectionState.Open)
            {
                this.connection.Open();
            }
            return this.connection;
        }

        public DataTable GetDataTable(string sqlQuery)
        {
            return GetDataTable(sqlQuery, CommandType.Text);
        }

        public DataTable GetDataTable(string sqlQuery, CommandType commandType)
        {
            DataSet dataSet = ExecuteDataset(commandType, sqlQuery);
            // Only the first result set is kept. Removing it from the temporary DataSet lets the
            // caller add it to a DataSet of its own, which would refuse a table still owned by
            // another.
            DataTable dataTable = dataSet.Tables[0];
            dataSet.Tables.Remove(dataTable);
            return dataTable;
        }

        public DataTable GetDataTable(string sqlQuery, string tableName)
        {
            DataTable dataTable = GetDataTable(sqlQuery);
            dataTable.TableName = tableName;
            return dataTable;
        }

        /// <summary>
        /// Returns every result set, one table each, named Table, Table1, Table2 ... in order.
        /// </summary>
        public DataSet ExecuteDataset(CommandType commandType, string sqlQuery)
        {
            DataSet dataSet = new DataSet();
            using (IDbCommand command = GetConnection().CreateCommand())
            {
                command.CommandText = sqlQuery;
                command.CommandType = commandType;
                using (IDataReader reader = command.ExecuteReader())
                {
                    // DataTable.Load moves the reader on to the next result set and closes it
                    // after the last one, which ends this loop; a query with three result sets
                    // gives Table, Table1 and Table2.
                    while (!reader.IsClosed)
                    {
                        DataTable dataTable = new DataTable(dataSet.Tables.Count == 0 ? "Table" : "Table" + dataSet.Tables.Count);
                        dataTable.Load(reader);
                        dataSet.Tables.Add(dataTable);
                    }
                }
            }
            return dataSet;
        }
    }
}
