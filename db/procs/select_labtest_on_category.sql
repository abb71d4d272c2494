-- The lab tests whose names start with the letters (no test is kept by department): id, code, name,
-- Y for a single test.
CREATE PROCEDURE select_labtest_on_category(@pCategory varchar(50),@pStartWith varchar(50),@pDoctor varchar(50)='') AS
SELECT labTestId,testCode,testName,'Y' 'single' FROM labTests WHERE testName LIKE @pStartWith + '%' ORDER BY testName
GO
