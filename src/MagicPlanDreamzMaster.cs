/*
 * Exposes the MagicPlanDreamz report through IProcessReportDataEx and IProcessReportData.
 * ProcessReportDataEx builds a new MagicPlanDreamz over the held DataLib on each call, forwards
 * the parameters and method name, and returns its DataSet.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class MagicPlanDreamzMaster : IProcessReportDataEx, IProcessReportData
    {
        private DataLib dataLibrary = null;

        public MagicPlanDreamzMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }
        public DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            MagicPlanDreamz magicPlanDreamz = null;
            try
            {
                magicPlanDreamz = new MagicPlanDreamz(this.dataLibrary);
                // Exceptions from the helper pass through the bare rethrow below with their stack
                // trace intact.
                return magicPlanDreamz.ProcessReportDataEx(processParameters, methodName);
            }
            catch
            {
                throw;
            }
            finally
            {
                magicPlanDreamz = null;
            }
        }
        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            MagicPlanDreamz magicPlanDreamz = null;
            try
            {
            }
            catch
            {
                throw;
            }
            finally
            {
                magicPlanDreamz = null;
            }
            return null;
        }
    }
}
