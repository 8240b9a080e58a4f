/*
 * Exposes the Freedom ULIP report through both IProcessReportDataEx and IProcessReportData: each
 * method builds a new FreedomULIPDAL over the held DataLib, forwards its call and returns the
 * result. Because the helper is created per call, no query state carries over between requests,
 * and exceptions pass to the caller unchanged.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class FreedomULIPDALMaster : IProcessReportDataEx, IProcessReportData
    {
        private DataLib dataLibrary = null;

        public FreedomULIPDALMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }
        public DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            FreedomULIPDAL freedomULIPDAL = null;
            try
            {
                freedomULIPDAL = new FreedomULIPDAL(this.dataLibrary);
                // The method name is passed through exactly as given.
                return freedomULIPDAL.ProcessReportDataEx(processParameters, methodName);
            }
            catch
            {
                throw;
            }
            finally
            {
                freedomULIPDAL = null;
            }
        }
        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            FreedomULIPDAL freedomULIPDAL = null;
            try
            {
                freedomULIPDAL = new FreedomULIPDAL(this.dataLibrary);
                return freedomULIPDAL.ProcessReportData(processParameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                freedomULIPDAL = null;
            }
        }
    }
}
