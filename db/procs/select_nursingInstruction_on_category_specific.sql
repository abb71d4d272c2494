-- The nursing instructions kept for a department (nursingInstructionCatDoc type C), starting with
-- the given letters: id, department id, instruction.
CREATE PROCEDURE select_nursingInstruction_on_category_specific(@pCategory varchar(50),@pStartWith varchar(50)) AS
SELECT n.instructionId,cd.catDocId,n.instruction FROM nursingInstructions n JOIN nursingInstructionCatDoc cd ON n.instructionId=cd.instructionId AND cd.ftype='C' JOIN categories c ON cd.catDocId=c.categoryId WHERE c.category=@pCategory AND n.instruction LIKE @pStartWith + '%' ORDER BY n.instruction
GO
