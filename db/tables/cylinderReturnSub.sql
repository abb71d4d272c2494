CREATE TABLE cylinderReturnSub(srcId int,slNo int,cylId int,days smallint,rentDue float,rentCharged float,cap char(1),capDue float,capCharged float,purSrcId int,purSlNo int)
GO
