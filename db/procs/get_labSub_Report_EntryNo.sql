CREATE PROCEDURE get_labSub_Report_EntryNo(@pEntryNo VARCHAR(10)) AS SELECT ls.labTestId,lt.testCode,lT.TestName,ls.normalValue,ls.unit,lS.result,lS.amount,lS.tgId,0 'cAmountRate' FROM labMaster lM INNER JOIN labSub lS ON lM.labId=ls.labId INNER JOIN labTests lT ON lS.labTestId=lT.labTestId WHERE lM.entryNo=@pEntryNo ORDER BY ls.slNo
GO
