CREATE TABLE admissionInstructionCatDoc(instructionId smallint)
GO
