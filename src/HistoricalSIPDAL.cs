/*
 * Reads one kind of fund data per call for a historical SIP report, chosen by the TYPE parameter:
 * latest NAV, NAV from a start date, dividends in a date range, or spGetFundOpti details. Each
 * choice runs one stored procedure built as EXECUTE text from the application database name,
 * object owner and fund ID, and adds its result as a single named table. Parameter keys are upper
 * case here, and a TYPE outside 1 to 4 returns the DataSet with no tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    internal class HistoricalSIPDAL
    {
        /// <summary>
        /// TYPE values; 1 and 2 are swapped relative to ComparativeSIPPerformanceDAL's NAV and
        /// LATEST_NAV, though both classes call the same two procedures for them.
        /// </summary>
        private const byte LATESTNAV = 1;
        private const byte PERIOD_DATE = 2;
        private const byte DIVIDEND = 3;
        private const byte FUNDOPTI = 4;

        private DataLib dataLibrary = null;

        internal HistoricalSIPDAL(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        internal DataSet ProcessReportData(ProcessParameters processParameters)
        {
            DataTable dtNAVTable = null;
            DataTable dtLatestNAV = null;
            DataTable dtDividendTable = null;

            DataSet dstProcessedData = new DataSet("SIPDataSet");
            int fundID = 0;
            DateTime startDate = DateTime.MinValue;
            IDbConnection connection = null;
            byte REQueryType = 0;
            string sqlQueryDividend = "";
            DateTime DateFrom;
            DateTime DateTo;
            DataTable dtFundOpti = null;

            try
            {
                connection = dataLibrary.GetConnection();
                // FUNDID and TYPE are both converted before the type is checked, so a bad FUNDID
                // fails even when TYPE would match no branch.
                fundID = Convert.ToInt32(processParameters["FUNDID"].Value);
                REQueryType = Convert.ToByte(processParameters["TYPE"].Value);

                
                if (REQueryType == PERIOD_DATE)
                {
                    startDate = Convert.ToDateTime(processParameters["STARTDATE"].Value);
                    // The builder produces the same text as plain concatenation would: procedure
                    // prefix, fund ID, then the quoted date.
                    StringBuilder sbNAVQueryBuilder = new StringBuilder();
                    sbNAVQueryBuilder.Append("EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spAvailableNAVGet ");
                    sbNAVQueryBuilder.Append(fundID + ",'");
                    // Dates use the day/month-name/year form, for example 5 March 2010 becomes
                    // '05/Mar/2010', unlike the comparative report's month/day/year; the month
                    // name and separator are the invariant culture's, whatever the current culture.
                    sbNAVQueryBuilder.Append(startDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "'");
                    dtNAVTable = dataLibrary.GetDataTable(sbNAVQueryBuilder.ToString(), CommandType.Text);
                    dtNAVTable.TableName = "NAVTable";
                    dstProcessedData.Tables.Add(dtNAVTable);
                }
                else if (REQueryType == LATESTNAV)
                {
                    StringBuilder sbLatestNavQueryBuilder = new StringBuilder();
                    sbLatestNavQueryBuilder.Append("EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spLatestNAVGet ");
                    sbLatestNavQueryBuilder.Append(fundID);
                    dtLatestNAV = dataLibrary.GetDataTable(sbLatestNavQueryBuilder.ToString(), CommandType.Text);
                    dtLatestNAV.TableName = "LatestNAVTable";
                    dstProcessedData.Tables.Add(dtLatestNAV);
                }
                else if (REQueryType == DIVIDEND) //3
                {
                    DateFrom = Convert.ToDateTime(processParameters["DATEFROM"].Value);
                    DateTo = Convert.ToDateTime(processParameters["DATETO"].Value);

                    // Both bounds use the invariant day/month-name/year form, so 1 April 2009 to
                    // 31 March 2010 gives '01/Apr/2009','31/Mar/2010'; their order is not checked.
                    sqlQueryDividend = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spDividendAvailableGet " + fundID + " ,'" + DateFrom.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "','" + DateTo.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "'";
                    dtDividendTable = dataLibrary.GetDataTable(sqlQueryDividend, CommandType.Text);
                    dtDividendTable.TableName = "DividendTable";
                    dstProcessedData.Tables.Add(dtDividendTable);
                }
                else if (REQueryType == FUNDOPTI) //4
                {
                    //Code for get fund optimization information
                    string sqlFundOptiQuery = "";
                    // This type takes only the fund ID, and no date parameter is read.
                    sqlFundOptiQuery = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spGetFundOpti " + fundID;
                    dtFundOpti = dataLibrary.GetDataTable(sqlFundOptiQuery, CommandType.Text);
                    dtFundOpti.TableName = "FundOptiTable";
                    dstProcessedData.Tables.Add(dtFundOpti);
                }

            }
            catch (SqlException sqlExceptionObj)
            {
                // Each handler rethrows with a bare throw, keeping the original stack trace.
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
            return dstProcessedData;
        }

    }
}
