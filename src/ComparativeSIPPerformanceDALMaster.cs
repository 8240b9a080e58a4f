/*
 * Exposes the comparative SIP query through IProcessReportData: each call builds a new
 * ComparativeSIPPerformanceDAL over the held DataLib, returns its DataSet, and lets any exception
 * pass unchanged.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class ComparativeSIPPerformanceDALMaster : IProcessReportData
	{
		private DataLib dataLibrary = null;
		public ComparativeSIPPerformanceDALMaster(DataLib dataLib)
		{
			this.dataLibrary = dataLib;
		}

		public DataSet ProcessReportData(ProcessParameters processParameters)
		{
			ComparativeSIPPerformanceDAL compSIPPerfDAL = null;
			try
			{
               compSIPPerfDAL = new ComparativeSIPPerformanceDAL(this.dataLibrary);
               return compSIPPerfDAL.ProcessReportData(processParameters);
			}
			catch
			{
				throw;
			}
            finally
            {
                compSIPPerfDAL = null;
            }
		}
    }
}
