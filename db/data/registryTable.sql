-- Settings the start reads before any upgrade step runs. finYear is '2016-2017', the value
-- that configureDatabase13 writes, so that its row and this one stay one row in the start's UNION.
INSERT INTO registryTable VALUES('finYear','2016-2017')
INSERT INTO registryTable VALUES('finYearBeginDay','01-04-2005')
INSERT INTO registryTable VALUES('osBalanceCutoffDate','01/04/2016')
INSERT INTO registryTable VALUES('currency','Rs')
INSERT INTO registryTable VALUES('topMenuItems','')
INSERT INTO registryTable VALUES('systemCutOffDate','')
INSERT INTO registryTable VALUES('companyType','1')
INSERT INTO registryTable VALUES('hospital','1')
INSERT INTO registryTable VALUES('medicalStore','0')
INSERT INTO registryTable VALUES('gasAgency','0')
INSERT INTO registryTable VALUES('restaurent','0')
GO
