CREATE TABLE surgeryTypes(surgeryTypeId smallint IDENTITY(1,1),surgeryType varchar(100),surgeryId smallint,fee money)
GO
