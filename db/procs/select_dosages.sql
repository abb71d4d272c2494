-- The doses offered on the drug chart.
CREATE PROCEDURE select_dosages AS
SELECT dosage FROM ncDosages ORDER BY dosage
GO
