CREATE TABLE nursingInstructionCatDoc(instructionId smallint,catDocId smallint,ftype char(1))
GO
