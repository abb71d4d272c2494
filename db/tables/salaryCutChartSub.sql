CREATE TABLE salaryCutChartSub(srcId int)
GO
