CREATE TABLE admissionInstructions(instructionId int IDENTITY(1,1))
GO
