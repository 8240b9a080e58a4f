using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Bralerio.AppServices.DataAccess.SQLServerDAL.VMGold.MF;
using SqlServerStandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each report class as the engine calls it, over the stand-in loaded with db/VMGold.sql and
    /// TestData.sql.
    /// </summary>
    public class ReportTests
    {
        private static DataLib Connect()
        {
            return new DataLib(new SqlServerStandInConnection(Path.Combine(AppContext.BaseDirectory, "VMGold.sql"), Path.Combine(AppContext.BaseDirectory, "TestData.sql")), "VMGold");
        }

        /// <summary>
        /// Takes alternating names and values: ("Type", "1", "FundID", "1") adds Type=1 and
        /// FundID=1, while an odd count throws IndexOutOfRangeException at the last name.
        /// </summary>
        private static ProcessParameters Parameters(params string[] namesAndValues)
        {
            ProcessParameters processParameters = new ProcessParameters();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                processParameters.Add(namesAndValues[i], namesAndValues[i + 1]);
            }
            return processParameters;
        }

        /// <summary>
        /// "DataSetName Table: row; row | Table: row", a row's values separated by spaces.
        /// </summary>
        private static string Describe(DataSet dataSet)
        {
            // A DataSet with no tables describes as its name and one trailing space, which is what
            // the out-of-range type test expects.
            return dataSet.DataSetName + " " + string.Join(" | ", dataSet.Tables.Cast<DataTable>().Select(table => table.TableName + ": " + string.Join("; ", table.Rows.Cast<DataRow>().Select(row => string.Join(" ", row.ItemArray)))));
        }

        [Fact]
        public void ComparativeSIPPerformanceLoadsTheTableOfEachType()
        {
            // This class reads mixed-case names (Type, FundID, StartDate) and numbers its types 1
            // NAV, 2 latest NAV, 3 dividend and 4 inception date.
            ComparativeSIPPerformanceDALMaster report = new ComparativeSIPPerformanceDALMaster(Connect());
            Assert.Equal("REComparativeSIPDataSet NAVTable: 2010-02-01 12; 2010-03-01 15", Describe(report.ProcessReportData(Parameters("Type", "1", "FundID", "1", "StartDate", "2010-02-01"))));
            Assert.Equal("REComparativeSIPDataSet LatestNAVTable: 2010-03-01 15", Describe(report.ProcessReportData(Parameters("Type", "2", "FundID", "1"))));
            Assert.Equal("REComparativeSIPDataSet DividendTable: 2010-01-15 0.5; 2010-02-15 0.75", Describe(report.ProcessReportData(Parameters("Type", "3", "FundID", "1", "DateFrom", "2010-01-15", "DateTo", "2010-02-15"))));
            Assert.Equal("REComparativeSIPDataSet InceptionDateTable: 1 Equity Fund 2009-01-01", Describe(report.ProcessReportData(Parameters("Type", "4", "FundID", "1"))));
        }

        [Fact]
        public void HistoricalSIPLoadsTheTableOfEachTypeInItsOwnNumbering()
        {
            // HistoricalSIPDALMaster expects upper-case names and its own numbering, where type 1
            // is the latest NAV and type 2 the NAV history, the reverse of
            // ComparativeSIPPerformanceDALMaster.
            HistoricalSIPDALMaster report = new HistoricalSIPDALMaster(Connect());
            Assert.Equal("SIPDataSet LatestNAVTable: 2010-03-05 30", Describe(report.ProcessReportData(Parameters("TYPE", "1", "FUNDID", "2"))));
            Assert.Equal("SIPDataSet NAVTable: 2010-02-01 12; 2010-03-01 15", Describe(report.ProcessReportData(Parameters("TYPE", "2", "FUNDID", "1", "STARTDATE", "2010-02-01"))));
            Assert.Equal("SIPDataSet DividendTable: 2010-02-15 0.75", Describe(report.ProcessReportData(Parameters("TYPE", "3", "FUNDID", "1", "DATEFROM", "2010-02-01", "DATETO", "2010-03-01"))));
            Assert.Equal("SIPDataSet FundOptiTable: 1 Growth; 1 Dividend", Describe(report.ProcessReportData(Parameters("TYPE", "4", "FUNDID", "1"))));
        }

        [Fact]
        public void GrowthCalculatorReturnsTheFundAndBenchmarkGrowthOfTheAmount()
        {
            GrowthCalculatorFundBenchMarkDALMaster report = new GrowthCalculatorFundBenchMarkDALMaster(Connect());
            // Two result sets come back unnamed, so they keep the Table and Table1 names that
            // ExecuteDataset gives.
            Assert.Equal("NewDataSet Table: 2010-01-04 1000; 2010-02-01 1200; 2010-03-01 1500 | Table1: 2010-01-04 1000; 2010-03-01 1200", Describe(report.ProcessReportData(Parameters("FundID", "1", "InvestmentAmount", "1000"))));
        }

        [Fact]
        public void WealthMachineLoadsTheQuotationAndScenarioAskedFor()
        {
            WealthMachineMaster report = new WealthMachineMaster(Connect());
            // The method name is passed with its exact case; the second call, with a lower-case
            // first letter and quotation 7, scenario 8, must throw the application's own
            // exception.
            Assert.Equal("NewDataSet QuotationData: 40000 Asha Plan A 50000 10 | IncomeProjectionData: 1 100; 2 150 | InvestmentpatternData: Equity 70 | PerformanceData: 1 6.5 | RecommendedFundData: Equity Fund 60", Describe(report.ProcessReportDataEx(Parameters("QuotID", "40000", "ScenID", "40001"), "GetWealthMachineData")));
            Assert.Throws<Bralerio.AppServices.Exception.Exception>(() => report.ProcessReportDataEx(Parameters("QuotID", "7", "ScenID", "8"), "getWealthMachineData"));
        }

        [Fact]
        public void FreedomULIPLoadsTheQuotationAndScenarioAskedFor()
        {
            FreedomULIPDALMaster report = new FreedomULIPDALMaster(Connect());
            // A null method name is accepted here, as it is for MagicPlanDreamzMaster.
            Assert.Equal("NewDataSet QuotationData: 40000 Asha Plan A 50000 10 | FundInvestmentData: 1 48000; 2 98000 | InsuranceData: 1 500000; 2 500000 | CashFlowData: 1 -50000; 2 -50000 | InvestmentpatternData: Equity 70 | PerformanceData: 1 6.5 | RecommendedFundData: Equity Fund 60", Describe(report.ProcessReportDataEx(Parameters("QuotID", "40000", "ScenID", "40001"), null)));
        }

        [Fact]
        public void MagicPlanDreamzLoadsTheQuotationAndScenarioAskedFor()
        {
            MagicPlanDreamzMaster report = new MagicPlanDreamzMaster(Connect());
            Assert.Equal("NewDataSet QuotationData: 40000 Asha Plan A 50000 10 | ObjectiveData: Retirement 2040 900 | InvestmentpatternData: Equity 70 | PerformanceData: 1 6.5 | RecommendedFundData: Equity Fund 60 | FundInvestmentData: Equity Fund 30000", Describe(report.ProcessReportDataEx(Parameters("QuotID", "40000", "ScenID", "40001"), null)));
        }

        [Fact]
        public void CounselorLoadsTheGoalsAndCounselorOfTheQuotation()
        {
            CounselorMI report = new CounselorMI(Connect());
            // A single parameter, quotationID, yields four tables.
            Assert.Equal("NewDataSet EducationData: Degree 2032 100 | LoansData: Home loan 2030 200 | DreamsData: Tour 2035 300 | CounselorMaster: 7 Rahul Ravi", Describe(report.ProcessReportData(Parameters("quotationID", "7"))));
        }

        [Fact]
        public void ATypeOutsideOneToFourGivesNoTable()
        {
            // Type 5 for one class and type 0 for the other each return the named DataSet with no
            // tables rather than throwing.
            Assert.Equal("REComparativeSIPDataSet ", Describe(new ComparativeSIPPerformanceDALMaster(Connect()).ProcessReportData(Parameters("Type", "5", "FundID", "1"))));
            Assert.Equal("SIPDataSet ", Describe(new HistoricalSIPDALMaster(Connect()).ProcessReportData(Parameters("TYPE", "0", "FUNDID", "1"))));
        }

        [Fact]
        public void AMissingParameterThrows()
        {
            // Type 1 without StartDate, and FundID where FUNDID is expected, both fail on the
            // case-sensitive name lookup in ProcessParameters.
            Assert.Throws<KeyNotFoundException>(() => new ComparativeSIPPerformanceDALMaster(Connect()).ProcessReportData(Parameters("Type", "1", "FundID", "1")));
            Assert.Throws<KeyNotFoundException>(() => new HistoricalSIPDALMaster(Connect()).ProcessReportData(Parameters("TYPE", "1", "FundID", "1")));
        }
    }
}
