/*
 * Assembles the seven tables of a Freedom ULIP report into one DataSet from a quotation ID and a
 * scenario ID. ProcessReportDataEx hands the parameters to GetFreedomULIPReportData, which runs
 * the procedures in a fixed order and names each result table. Six queries are keyed by the
 * quotation ID and only the performance query by the scenario ID. Any failure propagates to the
 * caller, so no partly filled DataSet is returned.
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
    internal class FreedomULIPDAL
    {
        private DataLib dataLibrary = null;

        internal FreedomULIPDAL(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        internal DataSet ProcessReportDataEx(ProcessParameters processParameters, string methodName)
        {
            try
            {
                // Whatever the method name, the parameters go to the one report query; its
                // exceptions are rethrown unchanged by each handler below.
                return GetFreedomULIPReportData(processParameters);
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
        /// Runs seven procedure calls in sequence, each adding one table under a fixed name; tables
        /// keep the order of the Add calls, so QuotationData is Tables[0] and RecommendedFundData
        /// is Tables[6].
        /// </summary>
        private DataSet GetFreedomULIPReportData(ProcessParameters processParameters)
        {
            int quotID = 0;
            int ScenID = 0;

            DataSet reportData = null;
            DataTable dtQuotation = null;
            DataTable dtFundInvestment = null;
            DataTable dtInsurance = null;
            DataTable dtInvestmentpattern = null;
            DataTable dtPerformance = null;
            DataTable dtRecommendedFund = null;
            DataTable dtCashFlow = null;
            
            IDbConnection connection = null;
            try
            {
                connection = dataLibrary.GetConnection();
                reportData = new DataSet();
                
                // Quotation and scenario IDs are read as int, the schema's type.
                quotID = Convert.ToInt32(processParameters["QuotID"].Value);
                // ScenID feeds only the scenario performance query; every other call takes quotID.
                ScenID = Convert.ToInt32(processParameters["ScenID"].Value);
               
                // quotID is placed between two fixed numeric arguments of the quotation list
                // procedure, and the text is sent exactly as built.
                dtQuotation = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spFRUlipQuotationListGet 2," + quotID + ",1");
                dtQuotation.TableName = "QuotationData";
                reportData.Tables.Add(dtQuotation);

                dtFundInvestment = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spREBenifitIllustrationGet " + quotID);
                dtFundInvestment.TableName = "FundInvestmentData";
                reportData.Tables.Add(dtFundInvestment);

                dtInsurance = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spREInsuBeniIllustrationGet " + quotID);
                dtInsurance.TableName = "InsuranceData";
                reportData.Tables.Add(dtInsurance);

                dtCashFlow = dataLibrary.GetDataTable(DBSettings.AppDBName(dataLibrary.DBInUse) + "." + DBSettings.DBObjectOwner + ".spRECashFlowGet " + quotID);
                dtCashFlow.TableName = "CashFlowData";
                reportData.Tables.Add(dtCashFlow); 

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
            // Reached only when all seven queries succeed; an exception in any of them leaves
            // reportData unreturned.
            return reportData;
        }

        internal DataSet ProcessReportData(ProcessParameters processParameters)
        {
            return null;
        }
    }
}
