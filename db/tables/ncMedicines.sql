CREATE TABLE ncMedicines(medicineId int IDENTITY(1,1))
GO
