CREATE PROCEDURE delete_SubService_Reference_SsId(@pSsId SMALLINT)
                                    AS declare @pEntries smallint
                                    set @pEntries=(SELECT COUNT(*) FROM serviceSub WHERE ssId=@pSsId)
                                    if @pEntries is null set @pEntries=0
                                    IF @pEntries=0 
                                      BEGIN 
                                       DELETE FROM insuranceServices WHERE serviceId=@pSsId and typeId=2
                                       DELETE FROM subService WHERE ssId=@pSsId
                                      END
                                    select @pEntries 'count'
GO
