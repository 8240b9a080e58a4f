/*
 * Reads one kind of fund data per call for a comparative SIP performance report: the "Type"
 * parameter picks one of four stored procedures, and its result becomes the single named table of
 * the returned DataSet. Each call is built as EXECUTE text from the application database name, the
 * object owner and the fund ID, with any dates written month/day/year in the invariant culture. A
 * type outside 1 to 4 matches no branch and yields a DataSet with no tables. Conversion and
 * database exceptions reach the caller unchanged.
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
    internal class ComparativeSIPPerformanceDAL
    {
        /// <summary>
        /// Values of the "Type" parameter, each selecting one procedure; any other value runs no
        /// query.
        /// </summary>
        private const byte NAV			= 1;
		private const byte LATEST_NAV	= 2;
		private const byte DIVIDEND		= 3;
		private const byte INCEPTION_DATE = 4;
		
		private DataLib dataLibrary = null;

		/// <summary>
		/// Every query goes through the DataLib given here, and its DBInUse picks the application
		/// database name put in front of each procedure.
		/// </summary>
		internal ComparativeSIPPerformanceDAL(DataLib dataLib)
		{
			this.dataLibrary = dataLib;
		}

		internal DataSet ProcessReportData(ProcessParameters processParameters)
		{
            string sqlQueryNAV = "";
            string sqlQueryLatestNAV = "";
            string sqlQueryDividend = "";
            string sqlQueryInceptionDate = "";
          
            int fundID = 0;
           
            DataTable dtLatestNAV = null;
            DataTable dtNAVTable = null;
            DataTable dtDividendTable = null;
            DataTable dtInceptionDateTable = null;

			DataSet dstProcessedData = new DataSet("REComparativeSIPDataSet");
            DateTime startDate = DateTime.MinValue;

			byte REQueryType = 0;
			IDbConnection connection = null;
			try
			{
			    // Convert.ToByte throws for non-numeric text or values outside 0 to 255, and the
			    // handlers below rethrow that to the caller.
			    REQueryType = Convert.ToByte(processParameters["Type"].Value);

			    fundID = Convert.ToInt32(processParameters["FundID"].Value);

				connection = dataLibrary.GetConnection();

                if (REQueryType == NAV)
				{
					startDate = Convert.ToDateTime(processParameters["StartDate"].Value);
					// The start date is formatted month/day/year in the invariant culture, so 5
					// March 2010 becomes '03/05/2010' whatever the current culture; the fund ID is
					// appended as a bare number.
					sqlQueryNAV = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spAvailableNAVGet " + fundID + ",'" + startDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
					dtNAVTable = dataLibrary.GetDataTable(sqlQueryNAV,CommandType.Text);
					dtNAVTable.TableName = "NAVTable";
					dstProcessedData.Tables.Add(dtNAVTable);
				}
				else if (REQueryType == LATEST_NAV)
				{
					sqlQueryLatestNAV = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spLatestNAVGet " + fundID;
					dtLatestNAV = dataLibrary.GetDataTable(sqlQueryLatestNAV,CommandType.Text);
					dtLatestNAV.TableName = "LatestNAVTable";
                    dstProcessedData.Tables.Add(dtLatestNAV);
				}
				else if (REQueryType == DIVIDEND)
				{
					DateTime DateFrom = Convert.ToDateTime(processParameters["DateFrom"].Value);
					DateTime DateTo = Convert.ToDateTime(processParameters["DateTo"].Value);

					// Both bounds of the dividend range use the same invariant month/day/year
					// form, and they are passed as read, with no check that DateFrom comes before
					// DateTo.
					sqlQueryDividend = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spDividendAvailableGet " + fundID + " ,'" + DateFrom.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "','" + DateTo.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'";
					dtDividendTable = dataLibrary.GetDataTable(sqlQueryDividend,CommandType.Text);
					dtDividendTable.TableName = "DividendTable";
					dstProcessedData.Tables.Add(dtDividendTable);
				}

				else if (REQueryType == INCEPTION_DATE)
				{
					sqlQueryInceptionDate = "EXECUTE " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spFundInceptionDateGet " + fundID;
					dtInceptionDateTable = dataLibrary.GetDataTable(sqlQueryInceptionDate,CommandType.Text);
					dtInceptionDateTable.TableName = "InceptionDateTable";
					dstProcessedData.Tables.Add(dtInceptionDateTable);
				}
			}
			catch(SqlException sqlExceptionObj)
			{
				// Each handler rethrows with a bare throw, which keeps the original stack trace;
				// nothing is logged or wrapped.
				throw;
			}
			catch(OleDbException oleExceptionObj)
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
