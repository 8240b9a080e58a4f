/*
 * Exposes the historical SIP query through IProcessReportData: each call builds a new
 * HistoricalSIPDAL over the held DataLib, returns its DataSet, and lets any exception pass
 * unchanged.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class HistoricalSIPDALMaster : IProcessReportData
    {
        private DataLib dataLibrary = null;
        public HistoricalSIPDALMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            HistoricalSIPDAL historicalSIPDAL = null;
            try
            {
                
                historicalSIPDAL = new HistoricalSIPDAL(this.dataLibrary);
                return historicalSIPDAL.ProcessReportData(processParameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                historicalSIPDAL = null;
            }
        }
    }
    
}
