-- The tests' rows: two funds, two quotations (7 and 40000) and two scenarios (8 and 40001).
INSERT INTO Fund (FundID, FundName, InceptionDate, BenchmarkID) VALUES (1, 'Equity Fund', '2009-01-01', 10), (2, 'Debt Fund', '2008-06-15', 20);
INSERT INTO FundNAV (FundID, NAVDate, NAV) VALUES (1, '2010-01-04', 10.0), (1, '2010-02-01', 12.0), (1, '2010-03-01', 15.0), (2, '2010-03-05', 30.0);
INSERT INTO FundDividend (FundID, DividendDate, Dividend) VALUES (1, '2010-01-15', 0.5), (1, '2010-02-15', 0.75), (2, '2010-02-01', 1.0);
INSERT INTO FundOpti (FundID, OptionName) VALUES (1, 'Growth'), (1, 'Dividend'), (2, 'Growth');
INSERT INTO BenchmarkIndex (BenchmarkID, IndexDate, IndexValue) VALUES (10, '2010-01-04', 5000.0), (10, '2010-03-01', 6000.0), (20, '2010-01-04', 100.0);
INSERT INTO Quotation (QuotID, ClientName, PlanName, Premium, Term) VALUES (40000, 'Asha', 'Plan A', 50000.0, 10), (7, 'Ravi', 'Plan B', 20000.0, 5);
INSERT INTO Projection (QuotID, PolicyYear, FundValue, InsuranceBenefit, CashFlow, Income) VALUES (40000, 1, 48000.0, 500000.0, -50000.0, 100.0), (40000, 2, 98000.0, 500000.0, -50000.0, 150.0), (7, 1, 19000.0, 200000.0, -20000.0, 50.0), (7, 2, 39000.0, 200000.0, -20000.0, 60.0);
INSERT INTO QuotationFund (QuotID, FundID, Investment, Allocation) VALUES (40000, 1, 30000.0, 60.0), (7, 2, 20000.0, 100.0);
INSERT INTO RiskAppetite (QuotID, AssetClass, Allocation) VALUES (40000, 'Equity', 70.0), (7, 'Debt', 100.0);
INSERT INTO ScenarioPerformance (ScenID, PolicyYear, ReturnRate) VALUES (40001, 1, 6.5), (8, 1, 4.0);
INSERT INTO Objective (QuotID, ObjectiveType, ObjectiveName, TargetYear, Amount) VALUES (40000, 'R', 'Retirement', 2040, 900.0), (40000, 'C', 'School', 2036, 400.0), (7, 'R', 'Pension', 2041, 500.0), (7, 'C', 'College', 2030, 100.0);
INSERT INTO CounselorGoal (QuotationID, GoalType, GoalName, TargetYear, Amount) VALUES (7, 'E', 'Degree', 2032, 100.0), (7, 'L', 'Home loan', 2030, 200.0), (7, 'D', 'Tour', 2035, 300.0), (40000, 'E', 'Other', 2033, 1.0);
INSERT INTO Counselor (QuotationID, CounselorName, ClientName) VALUES (40000, 'Meera', 'Asha'), (7, 'Rahul', 'Ravi');
