-- The errors and their solutions for the help centre's grid: number, error, solution, the steps (';' between them).
CREATE PROCEDURE select_all_errorsAndSolutions AS
SELECT slNo,errorType,solution,details FROM errorsAndSolutions ORDER BY slNo
GO
