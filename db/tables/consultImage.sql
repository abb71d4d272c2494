CREATE TABLE consultImage(consultId int,imageFile image,fFilename varchar(50),slNo smallint,imgTypeId smallint,PRIMARY KEY(consultId,slNo))
GO
