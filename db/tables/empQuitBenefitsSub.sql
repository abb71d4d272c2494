CREATE TABLE empQuitBenefitsSub(srcId int)
GO
