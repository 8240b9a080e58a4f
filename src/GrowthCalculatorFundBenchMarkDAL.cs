/*
 * Runs one growth-calculation procedure for a fund and an investment amount and returns the
 * DataSet that ExecuteDataset yields for it. Unlike the type-driven report classes, every call
 * runs the same single query, and the tables it returns keep whatever names and count the
 * procedure gives them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    internal class GrowthCalculatorFundBenchMarkDAL
    {
        private const byte NAV = 1;
        private const byte LATEST_NAV = 2;
        private const byte DIVIDEND = 3;
        private const byte INCEPTION_DATE = 4;

        private DataLib dataLibrary = null;

        internal GrowthCalculatorFundBenchMarkDAL(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        internal DataSet ProcessReportData(ProcessParameters processParameters)
        {
            string sqlQuery = "";
            int fundID = 0;

            DataSet dstData = new DataSet("GrowthFundBen");
            IDbConnection connection = null;
            try
            {
                // The amount is converted before the fund ID, so a bad amount fails first; either
                // failure is rethrown below.
                decimal investmentAmount = Convert.ToDecimal(processParameters["InvestmentAmount"].Value);
                
                fundID = Convert.ToInt32(processParameters["FundID"].Value);

                connection = dataLibrary.GetConnection();

                // The amount is put into the text in quotes in the invariant culture's decimal
                // format, for example 10000.50 becomes '10000.50'.
                sqlQuery = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spGrowthCal " + fundID + " ,'" + investmentAmount.ToString(CultureInfo.InvariantCulture) + "'";
                // No table is renamed here, so the result's table names and count come straight
                // from the procedure.
                dstData =  dataLibrary.ExecuteDataset(CommandType.Text, sqlQuery);
                
            }
            catch (SqlException sqlExceptionObj)
            {
                throw;
            }
            catch (OleDbException oleExceptionObj)
            {
                throw;
            }
            catch
            {
                throw;
            }
            return dstData;
        }
    }
}
