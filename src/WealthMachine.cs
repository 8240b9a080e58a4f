/*
 * Builds the WealthMachine report's DataSet when asked by method name. ProcessReportDataEx accepts
 * only "GetWealthMachineData", which runs GetMainWealthMachineReportData; any other name,
 * including null, raises the application's Exception type with a fixed message. The data method
 * reads a quotation ID and a scenario ID and adds five named tables in order. It shares the risk
 * appetite, scenario performance and recommended fund queries with the Freedom ULIP and
 * MagicPlanDreamz reports, and failures propagate to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Bralerio.AppServices.Exception;
using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;

namespace Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF
{
    internal class WealthMachine
    {
        private DataLib dataLibrary = null;

        internal WealthMachine(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        internal DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            try
            {
                // The match is exact and case-sensitive, so "getwealthmachinedata" falls to the
                // default branch.
                switch (methodName)
                {
                    case "GetWealthMachineData":
                        return GetMainWealthMachineReportData(processParameters);
                    default:
                        // The exception raised here is caught by the first handler below and
                        // thrown again to the caller.
                        throw new Bralerio.AppServices.Exception.Exception("Parameter missing or invalid, error occured in Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MFREPreSale.WealthMachine.ProcessReportDataEx() ");
                }
            }
            catch (Bralerio.AppServices.Exception.Exception de)
            {
                throw de;
            }
            catch (SqlException sqlExceptionObj)
            {
                throw;
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Tables follow the order of the Add calls: QuotationData, IncomeProjectionData,
        /// InvestmentpatternData, PerformanceData, RecommendedFundData.
        /// </summary>
        private DataSet GetMainWealthMachineReportData(ProcessParameters processParameters)
        {
            int quotID = 0;
            int ScenID = 0;

            DataSet reportData = null;
            DataTable dtQuotation = null;
            DataTable dtIncomeProjection = null;
            DataTable dtInvestmentpattern = null;
            DataTable dtPerformance = null;
            DataTable dtRecommendedFund = null;
            
            IDbConnection connection = null;
            try
            {
                connection = dataLibrary.GetConnection();
                reportData = new DataSet();

                // Quotation and scenario IDs are read as int, the schema's type.
                quotID = Convert.ToInt32(processParameters["QuotID"].Value);
                // ScenID feeds only the performance query; every other call takes quotID.
                ScenID = Convert.ToInt32(processParameters["ScenID"].Value);
                
                // The quotation row comes from spREQuotationGetRow, not the quotation procedures
                // that the other two quotation-based reports use.
                dtQuotation = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spREQuotationGetRow " + quotID);
                dtQuotation.TableName = "QuotationData";
                reportData.Tables.Add(dtQuotation);

                dtIncomeProjection = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spIncomeProjectionGet " + quotID);
                dtIncomeProjection.TableName = "IncomeProjectionData";
                reportData.Tables.Add(dtIncomeProjection);

                dtInvestmentpattern = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spRERiskAppetiteGet " + quotID);
                dtInvestmentpattern.TableName = "InvestmentpatternData";
                reportData.Tables.Add(dtInvestmentpattern);

                dtPerformance = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spScenarioPerformanceDetailsGet " + ScenID);
                dtPerformance.TableName = "PerformanceData";
                reportData.Tables.Add(dtPerformance);

                dtRecommendedFund = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spRERecommendedFundGet " + quotID);
                dtRecommendedFund.TableName = "RecommendedFundData";
                reportData.Tables.Add(dtRecommendedFund);
            }    
            catch (SqlException sqlExceptionObj)
                {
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
            // Reached only when all five queries succeed.
            return reportData;
            }
            
        internal DataSet ProcessReportData(ProcessParameters processParameters)
        {
            return null;
        }

    }
}
