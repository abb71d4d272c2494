-- The admission instructions of a stay (@pFromIpId 'Y': those of the consultations that the stay
-- took up) or of a consultation.
CREATE PROCEDURE select_admission_Instruction_sub_on_consultId_ipId(@pId int,@pFromIpId char(1)) AS
IF @pFromIpId='Y'
SELECT s.instruction 'Admission Instructions' FROM admissionInstructionSub s JOIN admissionInstructionMaster m ON s.consultId=m.consultId WHERE m.ipId=@pId ORDER BY s.consultId,s.slNo
ELSE
SELECT instruction 'Admission Instructions' FROM admissionInstructionSub WHERE consultId=@pId ORDER BY slNo
GO
