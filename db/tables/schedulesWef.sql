CREATE TABLE schedulesWef(igId int,scheduleId smallint,wef smalldatetime)
GO
