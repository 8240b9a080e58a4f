/*
 * Exposes the growth calculator query through IProcessReportData: each call builds a new
 * GrowthCalculatorFundBenchMarkDAL over the held DataLib, returns its DataSet, and lets any
 * exception reach the caller unchanged.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class GrowthCalculatorFundBenchMarkDALMaster : IProcessReportData
    {
        private DataLib dataLibrary = null;
        public GrowthCalculatorFundBenchMarkDALMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            GrowthCalculatorFundBenchMarkDAL growthCalculatorDAL = null;
            try
            {
                growthCalculatorDAL = new GrowthCalculatorFundBenchMarkDAL(this.dataLibrary);
                return growthCalculatorDAL.ProcessReportData(processParameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                growthCalculatorDAL = null;
            }
        }
    }
}
