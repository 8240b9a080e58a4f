// Stands in for SQL Server, which these machines do not have: an in-memory SQLite database that
// loads T-SQL scripts and runs their stored procedures for the EXECUTE text that DataLib sends.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlServerStandInConnection : SqliteConnection
    {
        private string[] scriptPaths = null;
        private Dictionary<string, Match> procedures = null;

        /// <summary>
        /// Opening runs each script's batches, split at lines holding GO; a CREATE PROCEDURE batch
        /// is kept as a procedure, any other batch is executed as it stands.
        /// </summary>
        public SqlServerStandInConnection(params string[] scriptPaths) : base("Data Source=:memory:")
        {
            this.scriptPaths = scriptPaths;
            this.procedures = new Dictionary<string, Match>(StringComparer.OrdinalIgnoreCase);
        }

        public override void Open()
        {
            base.Open();
            foreach (string scriptPath in scriptPaths)
            {
                foreach (string batch in Regex.Split(File.ReadAllText(scriptPath), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    Match procedure = Regex.Match(batch, @"^(?:\s*--[^\n]*)*\s*CREATE\s+PROC(?:EDURE)?\s+([\w.]+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    if (procedure.Success)
                    {
                        procedures[LastPart(procedure.Groups[1].Value)] = procedure;
                    }
                    else if (batch.Trim().Length > 0)
                    {
                        using (SqliteCommand command = new SqliteCommand(batch, this))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The commands that callers make through IDbConnection; the provider's own stay plain.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(this);
        }

        /// <summary>
        /// Runs "[EXECUTE] db.owner.procedure arg, ..." with each argument bound as a parameter of
        /// the procedure's declared type.
        /// </summary>
        internal SqliteDataReader ExecuteProcedure(string commandText, CommandBehavior behavior)
        {
            Match call = Regex.Match(commandText, @"^\s*(?:EXEC(?:UTE)?\s+)?([\w.]+)(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            string name = LastPart(call.Groups[1].Value);
            Match procedure = null;
            if (!procedures.TryGetValue(name, out procedure))
            {
                throw new SqliteException("Could not find stored procedure '" + name + "'.", 2812);
            }
            MatchCollection parameters = Regex.Matches(procedure.Groups[2].Value, @"@(\w+)\s+(\w+)");
            MatchCollection arguments = Regex.Matches(call.Groups[2].Value, @"'((?:[^']|'')*)'|([^,\s]+)");
            SqliteCommand command = new SqliteCommand(procedure.Groups[3].Value, this);
            for (int i = 0; i < arguments.Count && i < parameters.Count; i++)
            {
                string argument = arguments[i].Groups[1].Success ? arguments[i].Groups[1].Value.Replace("''", "'") : arguments[i].Groups[2].Value;
                command.Parameters.AddWithValue("@" + parameters[i].Groups[1].Value, ToDeclaredType(argument, parameters[i].Groups[2].Value.ToLowerInvariant()));
            }
            return command.ExecuteReader(behavior);
        }

        /// <summary>
        /// Converts a literal as SQL Server does for the declared type; dates are kept as
        /// yyyy-MM-dd.
        /// </summary>
        private static object ToDeclaredType(string argument, string declaredType)
        {
            if (declaredType.EndsWith("int") || declaredType == "bit")
            {
                return long.Parse(argument, CultureInfo.InvariantCulture);
            }
            if (declaredType == "decimal" || declaredType == "numeric" || declaredType == "float" || declaredType == "real" || declaredType.EndsWith("money"))
            {
                return double.Parse(argument, CultureInfo.InvariantCulture);
            }
            if (declaredType.Contains("date"))
            {
                return DateTime.ParseExact(argument, new string[] { "MM/dd/yyyy", "dd/MMM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None).ToString("yyyy-MM-dd");
            }
            return argument;
        }

        private static string LastPart(string name)
        {
            return name.Substring(name.LastIndexOf('.') + 1);
        }
    }
}
