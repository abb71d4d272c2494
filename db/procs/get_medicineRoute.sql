-- The routes a drug is given by, for the drug chart.
CREATE PROCEDURE get_medicineRoute AS
SELECT froute FROM medicineRoute ORDER BY froute
GO
