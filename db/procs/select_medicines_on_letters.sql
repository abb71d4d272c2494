-- The nursing chart's Medicine box: the medicines (the products on a department's medicine list) whose names start
-- with the letters, each once.
CREATE PROCEDURE select_medicines_on_letters(@pLetter varchar(50)) AS
SELECT DISTINCT item 'medicine' FROM itemsMaster im JOIN treatmentsCatDoc ss ON im.prodId=ss.prodId WHERE ss.ftype='C' AND item LIKE @pLetter + '%' ORDER BY item
GO
