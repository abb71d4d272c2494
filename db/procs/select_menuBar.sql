CREATE PROCEDURE select_menuBar
                                AS 
                                declare @pShowLending tinyint,@pCompanyType tinyint
                                set @pShowLending=(SELECT entryValue FROM registrytable WHERE fentry='showLending')
                                set @pCompanyType=(SELECT entryValue FROM registrytable WHERE fentry='companyType')
                                if @pCompanyType=2 
                                    select * from menubar where typeId=2 ORDER BY displayOrder
                                else
                                begin 
                                    if @pShowLending=1 
                                          select * from menubar ORDER BY displayOrder 
                                    else 
                                        select * from menubar where mainmenu<>'Lending/Advances' ORDER BY displayOrder 
                                end
GO
