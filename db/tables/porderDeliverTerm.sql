CREATE TABLE porderDeliverTerm(
	deliverTermId smallint IDENTITY(1,1),
	deliverterm varchar(200) UNIQUE)
GO
