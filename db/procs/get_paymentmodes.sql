-- The payment modes, CASH among them, for the mode list.
CREATE PROCEDURE get_paymentmodes AS
SELECT paymentModeId,paymentMode FROM paymentModes ORDER BY paymentModeId
GO
