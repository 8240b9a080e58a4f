-- Rows made by hand for the example: two funds, two quotations and two scenarios.
INSERT INTO Fund (FundID, FundName, InceptionDate, BenchmarkID) VALUES (1, 'Equity Growth Fund', '2009-01-01', 10), (2, 'Balanced Income Fund', '2008-06-15', 20);
INSERT INTO FundNAV (FundID, NAVDate, NAV) VALUES (1, '2010-01-04', 10.0), (1, '2010-02-01', 11.5), (1, '2010-03-01', 12.5), (2, '2010-01-04', 20.0), (2, '2010-02-01', 19.0);
INSERT INTO FundDividend (FundID, DividendDate, Dividend) VALUES (1, '2010-01-15', 0.5), (1, '2010-02-15', 0.75), (2, '2010-01-20', 1.0);
INSERT INTO FundOpti (FundID, OptionName) VALUES (1, 'Growth'), (1, 'Dividend'), (2, 'Growth');
INSERT INTO BenchmarkIndex (BenchmarkID, IndexDate, IndexValue) VALUES (10, '2010-01-04', 5000.0), (10, '2010-02-01', 5250.0), (10, '2010-03-01', 5500.0), (20, '2010-01-04', 1000.0);
INSERT INTO Quotation (QuotID, ClientName, PlanName, Premium, Term) VALUES (1, 'Asha Rao', 'Wealth Plan', 50000.0, 10), (40000, 'Vikram Nair', 'Dream Plan', 25000.0, 15);
INSERT INTO Projection (QuotID, PolicyYear, FundValue, InsuranceBenefit, CashFlow, Income) VALUES (1, 1, 48000.0, 500000.0, -50000.0, 0.0), (1, 2, 101000.0, 500000.0, -50000.0, 2000.0), (40000, 1, 24000.0, 250000.0, -25000.0, 0.0);
INSERT INTO QuotationFund (QuotID, FundID, Investment, Allocation) VALUES (1, 1, 30000.0, 60.0), (1, 2, 20000.0, 40.0), (40000, 2, 25000.0, 100.0);
INSERT INTO RiskAppetite (QuotID, AssetClass, Allocation) VALUES (1, 'Equity', 70.0), (1, 'Debt', 30.0), (40000, 'Debt', 100.0);
INSERT INTO ScenarioPerformance (ScenID, PolicyYear, ReturnRate) VALUES (2, 1, 6.0), (2, 2, 6.5), (40001, 1, 10.0);
INSERT INTO Objective (QuotID, ObjectiveType, ObjectiveName, TargetYear, Amount) VALUES (1, 'R', 'Retirement', 2040, 5000000.0), (40000, 'R', 'Retirement', 2045, 8000000.0), (40000, 'C', 'Child education', 2030, 1500000.0);
INSERT INTO CounselorGoal (QuotationID, GoalType, GoalName, TargetYear, Amount) VALUES (1, 'E', 'Engineering degree', 2032, 1200000.0), (1, 'L', 'Home loan', 2030, 2500000.0), (1, 'D', 'World tour', 2035, 800000.0), (40000, 'E', 'Medical degree', 2034, 2000000.0);
INSERT INTO Counselor (QuotationID, CounselorName, ClientName) VALUES (1, 'Meera Iyer', 'Asha Rao'), (40000, 'Rahul Sen', 'Vikram Nair');
