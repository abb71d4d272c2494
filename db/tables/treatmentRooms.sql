CREATE TABLE treatmentRooms(roomId smallint IDENTITY(1,1))
GO
