CREATE PROCEDURE add_testGroupSub(@pTgId INT,@pLabTestId INT,@pDisplayOrder smallINT) AS INSERT INTO labTestGroupSub(tgId,labTestId,displayOrder) VALUES(@pTgId,@pLabTestId,@pDisplayOrder)
GO
