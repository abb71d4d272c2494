CREATE PROCEDURE add_serviceNames(@pServiceName VARCHAR(50),@pEntryValue VARCHAR(40),@pbillHeader VARCHAR(100))AS INSERT INTO services(serviceName,entryValue,billHeader)VALUES(@pServiceName,@pEntryValue,@pbillHeader) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1
GO
