-- Location 1, the head office that the start reads as the default location.
INSERT INTO locationMaster(locationId,location,faddress) VALUES(1,'HEAD OFFICE','Main Road')
GO
