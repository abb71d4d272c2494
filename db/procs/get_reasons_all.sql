CREATE PROCEDURE get_reasons_all AS
SELECT reason 'Reason' FROM woPurchaseRequestReasons ORDER BY reason
GO
