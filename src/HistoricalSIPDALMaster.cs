using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    /// <summary>
    /// Public entry point for the historical regular-investment report; each call creates a new
    /// HistoricalSIPDAL over the shared DataLib.
    /// </summary>
    public class HistoricalSIPDALMaster : IProcessReportData
    {
        private DataLib dataLibrary = null;
        public HistoricalSIPDALMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            HistoricalSIPDAL HistoricalSIPDAL = null;
            try
            {
                
                HistoricalSIPDAL = new HistoricalSIPDAL(this.dataLibrary);
                return HistoricalSIPDAL.ProcessReportData(processParameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                HistoricalSIPDAL = null;
            }
        }
    }
    
}
