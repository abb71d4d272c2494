CREATE TABLE errorsAndSolutions(slNo smallint,errorType varchar(200),solution varchar(500),details varchar(max))
GO
