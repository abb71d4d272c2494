CREATE TABLE userFunctionKeys(userId smallint,mbDisplayOrder int,fnKey int)
GO
