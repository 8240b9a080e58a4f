/*
 * Gathers counselor data for one quotation in two calls: the first procedure's result sets become
 * three tables, renamed by position to EducationData, LoansData and DreamsData, and the second
 * procedure adds a CounselorMaster table to the same DataSet.
 */
using System;
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class CounselorMI : IProcessReportData
	{
		DataLib dataLib = null;
		public CounselorMI(DataLib dataLibrary)
		{
			dataLib = dataLibrary;
		}		
		public DataSet ProcessReportData(ProcessParameters processParameters)
		{
			DataTable dtCounselor;
			DataSet ds = null;
			int quotationID;
			string sqlQuery = "";

			try
			{
				quotationID = Convert.ToInt32(processParameters["quotationID"].Value);
			
				sqlQuery = "EXECUTE " + DBSettings.AppDBName(dataLib.DBInUse) + "." + DBSettings.DBObjectOwner + ".spCompInsuCounselorData " + quotationID;
				ds = dataLib.ExecuteDataset(CommandType.Text, sqlQuery);
				// Renaming by index requires the first procedure to return at least three result
				// sets in this order; with fewer, Tables[n] throws and the error is rethrown
				// below.
				ds.Tables[0].TableName = "EducationData";
				ds.Tables[1].TableName = "LoansData";
				ds.Tables[2].TableName = "DreamsData";

				sqlQuery = "Execute " + DBSettings.AppDBName(dataLib.DBInUse) + "." + DBSettings.DBObjectOwner + ".spCompInsuCounselorGet " + quotationID;
				dtCounselor  = dataLib.GetDataTable(sqlQuery, "CounselorMaster");
				ds.Tables.Add(dtCounselor);
				return ds;
			}
			catch
			{
				throw;
			}
		}
    }
}
