CREATE TABLE salaryCutChartMaster(srcId int IDENTITY(1,1))
GO
