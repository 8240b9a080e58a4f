/*
 * Assembles the six tables of a MagicPlanDreamz report into one DataSet from a quotation ID and a
 * scenario ID. ProcessReportDataEx hands the parameters to GetMagicPlanReportData, which runs the
 * procedures in sequence and names each result. Its risk appetite, scenario performance and
 * recommended fund queries are the same ones the Freedom ULIP and WealthMachine reports run. Any
 * exception is rethrown unchanged, and no partial DataSet is returned.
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
    internal class MagicPlanDreamz
    {
        private DataLib dataLibrary = null;

        internal MagicPlanDreamz(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        internal DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            try
            {
                // Whatever the method name, the parameters go to the one report query.
                return GetMagicPlanReportData(processParameters);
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

        }

        /// <summary>
        /// Tables follow the order of the Add calls: QuotationData, ObjectiveData,
        /// InvestmentpatternData, PerformanceData, RecommendedFundData, and FundInvestmentData
        /// last, whereas in the Freedom ULIP report FundInvestmentData comes second.
        /// </summary>
        private DataSet GetMagicPlanReportData(ProcessParameters processParameters)
        {
            int quotID = 0;
            int ScenID = 0;

            DataSet reportData = null;
            DataTable dtQuotation = null;
            DataTable dtFundInvestment = null;
            DataTable dtObjectiveData = null;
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

                dtQuotation = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spMagiPlanDreamzGet " + quotID);
                dtQuotation.TableName = "QuotationData";
                reportData.Tables.Add(dtQuotation);

                // The objective data call passes a fixed R after quotID, and the text is sent
                // exactly as built.
                dtObjectiveData = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spMagiPlanDreamzGetData " + quotID + ",R");
                dtObjectiveData.TableName = "ObjectiveData";
                reportData.Tables.Add(dtObjectiveData);


                dtInvestmentpattern = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spRERiskAppetiteGet " + quotID);
                dtInvestmentpattern.TableName = "InvestmentpatternData";
                reportData.Tables.Add(dtInvestmentpattern);

                dtPerformance = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spScenarioPerformanceDetailsGet " + ScenID);
                dtPerformance.TableName = "PerformanceData";
                reportData.Tables.Add(dtPerformance);

                dtRecommendedFund = dataLibrary.GetDataTable("Execute " + DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spRERecommendedFundGet " + quotID);
                dtRecommendedFund.TableName = "RecommendedFundData";
                reportData.Tables.Add(dtRecommendedFund);

                dtFundInvestment = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spREInvesDetailGet " + quotID);
                dtFundInvestment.TableName = "FundInvestmentData";
                reportData.Tables.Add(dtFundInvestment);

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
            // Reached only when all six queries succeed.
            return reportData;
        }
    }
}
