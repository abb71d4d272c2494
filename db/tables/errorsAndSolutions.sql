CREATE TABLE errorsAndSolutions(
	slNo int)
GO
