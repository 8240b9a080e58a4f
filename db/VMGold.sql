-- VMGold: the tables and stored procedures that the report classes read. T-SQL in batches
-- separated by GO; SQL Server runs it, and so does stubs/SqlServerStandIn.
CREATE TABLE Fund (FundID int, FundName varchar(100), InceptionDate datetime, BenchmarkID int)
GO
CREATE TABLE FundNAV (FundID int, NAVDate datetime, NAV float)
GO
CREATE TABLE FundDividend (FundID int, DividendDate datetime, Dividend float)
GO
CREATE TABLE FundOpti (FundID int, OptionName varchar(50))
GO
CREATE TABLE BenchmarkIndex (BenchmarkID int, IndexDate datetime, IndexValue float)
GO
CREATE TABLE Quotation (QuotID int, ClientName varchar(100), PlanName varchar(50), Premium float, Term int)
GO
CREATE TABLE Projection (QuotID int, PolicyYear int, FundValue float, InsuranceBenefit float, CashFlow float, Income float)
GO
CREATE TABLE QuotationFund (QuotID int, FundID int, Investment float, Allocation float)
GO
CREATE TABLE RiskAppetite (QuotID int, AssetClass varchar(50), Allocation float)
GO
CREATE TABLE ScenarioPerformance (ScenID int, PolicyYear int, ReturnRate float)
GO
CREATE TABLE Objective (QuotID int, ObjectiveType char(1), ObjectiveName varchar(100), TargetYear int, Amount float)
GO
-- GoalType: E education, L loan, D dream.
CREATE TABLE CounselorGoal (QuotationID int, GoalType char(1), GoalName varchar(100), TargetYear int, Amount float)
GO
CREATE TABLE Counselor (QuotationID int, CounselorName varchar(100), ClientName varchar(100))
GO
CREATE PROCEDURE dbo.spAvailableNAVGet @FundID int, @StartDate datetime
AS
SELECT NAVDate, NAV FROM FundNAV WHERE FundID = @FundID AND NAVDate >= @StartDate ORDER BY NAVDate
GO
CREATE PROCEDURE dbo.spLatestNAVGet @FundID int
AS
SELECT NAVDate, NAV FROM FundNAV WHERE FundID = @FundID AND NAVDate = (SELECT MAX(NAVDate) FROM FundNAV WHERE FundID = @FundID)
GO
CREATE PROCEDURE dbo.spDividendAvailableGet @FundID int, @DateFrom datetime, @DateTo datetime
AS
SELECT DividendDate, Dividend FROM FundDividend WHERE FundID = @FundID AND DividendDate BETWEEN @DateFrom AND @DateTo ORDER BY DividendDate
GO
CREATE PROCEDURE dbo.spFundInceptionDateGet @FundID int
AS
SELECT FundID, FundName, InceptionDate FROM Fund WHERE FundID = @FundID
GO
CREATE PROCEDURE dbo.spGetFundOpti @FundID int
AS
SELECT FundID, OptionName FROM FundOpti WHERE FundID = @FundID
GO
-- What @InvestmentAmount invested at the first NAV (then at the first index value) is worth.
CREATE PROCEDURE dbo.spGrowthCal @FundID int, @InvestmentAmount decimal(18,2)
AS
SELECT n.NAVDate, @InvestmentAmount * n.NAV / f.NAV AS FundValue
FROM FundNAV n JOIN FundNAV f ON f.FundID = n.FundID
WHERE n.FundID = @FundID AND f.NAVDate = (SELECT MIN(NAVDate) FROM FundNAV WHERE FundID = @FundID)
ORDER BY n.NAVDate;
SELECT b.IndexDate, @InvestmentAmount * b.IndexValue / f.IndexValue AS BenchmarkValue
FROM Fund d JOIN BenchmarkIndex b ON b.BenchmarkID = d.BenchmarkID JOIN BenchmarkIndex f ON f.BenchmarkID = d.BenchmarkID
WHERE d.FundID = @FundID AND f.IndexDate = (SELECT MIN(IndexDate) FROM BenchmarkIndex WHERE BenchmarkID = d.BenchmarkID)
ORDER BY b.IndexDate
GO
CREATE PROCEDURE dbo.spREQuotationGetRow @QuotID int
AS
SELECT QuotID, ClientName, PlanName, Premium, Term FROM Quotation WHERE QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spFRUlipQuotationListGet @ListType int, @QuotID int, @Flag int
AS
SELECT QuotID, ClientName, PlanName, Premium, Term FROM Quotation WHERE QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spMagiPlanDreamzGet @QuotID int
AS
SELECT QuotID, ClientName, PlanName, Premium, Term FROM Quotation WHERE QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spMagiPlanDreamzGetData @QuotID int, @ObjectiveType char(1)
AS
SELECT ObjectiveName, TargetYear, Amount FROM Objective WHERE QuotID = @QuotID AND ObjectiveType = @ObjectiveType
GO
CREATE PROCEDURE dbo.spREBenifitIllustrationGet @QuotID int
AS
SELECT PolicyYear, FundValue FROM Projection WHERE QuotID = @QuotID ORDER BY PolicyYear
GO
CREATE PROCEDURE dbo.spREInsuBeniIllustrationGet @QuotID int
AS
SELECT PolicyYear, InsuranceBenefit FROM Projection WHERE QuotID = @QuotID ORDER BY PolicyYear
GO
CREATE PROCEDURE dbo.spRECashFlowGet @QuotID int
AS
SELECT PolicyYear, CashFlow FROM Projection WHERE QuotID = @QuotID ORDER BY PolicyYear
GO
CREATE PROCEDURE dbo.spIncomeProjectionGet @QuotID int
AS
SELECT PolicyYear, Income FROM Projection WHERE QuotID = @QuotID ORDER BY PolicyYear
GO
CREATE PROCEDURE dbo.spRERiskAppetiteGet @QuotID int
AS
SELECT AssetClass, Allocation FROM RiskAppetite WHERE QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spScenarioPerformanceDetailsGet @ScenID int
AS
SELECT PolicyYear, ReturnRate FROM ScenarioPerformance WHERE ScenID = @ScenID ORDER BY PolicyYear
GO
CREATE PROCEDURE dbo.spRERecommendedFundGet @QuotID int
AS
SELECT f.FundName, q.Allocation FROM QuotationFund q JOIN Fund f ON f.FundID = q.FundID WHERE q.QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spREInvesDetailGet @QuotID int
AS
SELECT f.FundName, q.Investment FROM QuotationFund q JOIN Fund f ON f.FundID = q.FundID WHERE q.QuotID = @QuotID
GO
CREATE PROCEDURE dbo.spCompInsuCounselorData @QuotationID int
AS
SELECT GoalName, TargetYear, Amount FROM CounselorGoal WHERE QuotationID = @QuotationID AND GoalType = 'E';
SELECT GoalName, TargetYear, Amount FROM CounselorGoal WHERE QuotationID = @QuotationID AND GoalType = 'L';
SELECT GoalName, TargetYear, Amount FROM CounselorGoal WHERE QuotationID = @QuotationID AND GoalType = 'D'
GO
CREATE PROCEDURE dbo.spCompInsuCounselorGet @QuotationID int
AS
SELECT QuotationID, CounselorName, ClientName FROM Counselor WHERE QuotationID = @QuotationID
GO
