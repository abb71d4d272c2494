CREATE TABLE cylinderReceiptSub(srcId int,slNo int,cylId int,days smallint,rentDue float,rentCharged float,cap char(1),capDue float,capCharged float,saleSrcId int,saleSlNo int)
GO
