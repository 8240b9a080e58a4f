/*
 * Exposes the WealthMachine report through IProcessReportDataEx and IProcessReportData: each
 * method creates a new WealthMachine over the held DataLib, forwards its call and returns the
 * result. Through ProcessReportDataEx the method name must be "GetWealthMachineData"; otherwise
 * WealthMachine raises its application exception, which passes through here unchanged.
 */
using System.Data;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    public class WealthMachineMaster : IProcessReportDataEx, IProcessReportData
    {
        private DataLib dataLibrary = null;

        public WealthMachineMaster(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }
        public DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            WealthMachine wealthMachine = null;
            try
            {
                wealthMachine = new WealthMachine(this.dataLibrary);
                // Each call gets a fresh helper, so only the DataLib instance is shared between
                // requests.
                return wealthMachine.ProcessReportDataEx(processParameters, methodName);
            }
            catch
            {
                throw;
            }
            finally
            {
                wealthMachine = null;
            }
        }
        public DataSet ProcessReportData(ProcessParameters processParameters)
        {
            WealthMachine wealthMachine = null;
            try
            {
                wealthMachine = new WealthMachine(this.dataLibrary);
                return wealthMachine.ProcessReportData(processParameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                wealthMachine = null;
            }
        }
    }
}
