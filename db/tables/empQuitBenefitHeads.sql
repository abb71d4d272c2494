CREATE TABLE empQuitBenefitHeads(headId smallint IDENTITY(1,1))
GO
