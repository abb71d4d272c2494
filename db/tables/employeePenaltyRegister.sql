CREATE TABLE employeePenaltyRegister(srcId int IDENTITY(1,1))
GO
