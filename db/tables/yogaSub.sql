CREATE TABLE yogaSub(ymId int)
GO
