CREATE PROCEDURE select_departments_all AS SELECT deptId,department FROM departments ORDER BY department
GO
