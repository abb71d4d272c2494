CREATE PROCEDURE add_admissionInstructionSub(@pConsultId int,@pSlNo smallint,@pInstruction varchar(200)) AS
INSERT INTO admissionInstructionSub(consultId,slNo,instruction) VALUES(@pConsultId,@pSlNo,@pInstruction)
GO
