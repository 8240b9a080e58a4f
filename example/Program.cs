using System;
using System.Data;
using System.IO;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF;
using SqlServerStandIn;

namespace Example
{
    /// <summary>
    /// Does the report engine's part: DATA.sql ReportClass [methodName] Name=Value ...
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                SqlServerStandInConnection connection = new SqlServerStandInConnection(Path.Combine(AppContext.BaseDirectory, "VMGold.sql"), args[0]);
                DataLib dataLib = new DataLib(connection, "VMGold");
                // The class is looked up in the assembly and namespace of CounselorMI, so args[1]
                // is a bare class name; throwOnError makes an unknown name throw rather than
                // return null.
                Type reportType = typeof(CounselorMI).Assembly.GetType(typeof(CounselorMI).Namespace + "." + args[1], true);
                // Report classes are built with a DataLib as their only constructor argument.
                object report = Activator.CreateInstance(reportType, dataLib);
                string methodName = null;
                ProcessParameters processParameters = new ProcessParameters();
                // An argument without '=' becomes the method name, and a later one replaces an
                // earlier one. For "A=b=c" the split at the first '=' gives name "A" and value
                // "b=c". Values stay strings, and a repeated name makes Dictionary.Add throw.
                for (int i = 2; i < args.Length; i++)
                {
                    int separator = args[i].IndexOf('=');
                    if (separator < 0)
                    {
                        methodName = args[i];
                    }
                    else
                    {
                        processParameters.Add(args[i].Substring(0, separator), args[i].Substring(separator + 1));
                    }
                }
                // With a method name the report must implement IProcessReportDataEx; otherwise the
                // cast throws and the run exits with 1.
                DataSet dataSet = methodName == null ? ((IProcessReportData)report).ProcessReportData(processParameters) : ((IProcessReportDataEx)report).ProcessReportDataEx(processParameters, methodName);
                if (dataSet == null)
                {
                    Console.WriteLine("(no data set)");
                    return 0;
                }
                Console.WriteLine("DataSet " + dataSet.DataSetName);
                foreach (DataTable table in dataSet.Tables)
                {
                    Console.WriteLine("Table " + table.TableName);
                    foreach (DataColumn column in table.Columns)
                    {
                        Console.Write(column.ColumnName + "\t");
                    }
                    Console.WriteLine();
                    foreach (DataRow row in table.Rows)
                    {
                        Console.WriteLine(string.Join("\t", row.ItemArray));
                    }
                }
                return 0;
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception.GetType().FullName + ": " + exception.Message);
                return 1;
            }
        }
    }
}
