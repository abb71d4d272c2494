-- Settings the start reads before any upgrade step runs; the keys that a step inserts itself
-- (companyType, finYearBeginDay, gasAgency, restaurent, pdfFontName...) are left to the steps,
-- since several steps run their work only while their key is absent. finYear is '2016-2017', the
-- value that configureDatabase13 also writes, so that the two rows read as one in the start's UNION.
INSERT INTO registryTable VALUES('finYear','2016-2017')
INSERT INTO registryTable VALUES('osBalanceCutoffDate','01/04/2016')
INSERT INTO registryTable VALUES('currency','Rs')
INSERT INTO registryTable VALUES('topMenuItems','')
INSERT INTO registryTable VALUES('systemCutOffDate','')
INSERT INTO registryTable VALUES('hospital','1')
INSERT INTO registryTable VALUES('medicalStore','0')
GO
