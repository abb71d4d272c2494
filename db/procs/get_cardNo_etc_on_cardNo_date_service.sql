-- The rate that the policy of a card gives a service on a date: @pService is the name of the
-- insuranceServices row of type @pTypeId in that type's own table (1 services, 2 subService under
-- the service named @pParentService, 4 labTests, 7 roomcategories); isRate Y: the rate is a
-- percentage.
CREATE PROCEDURE get_cardNo_etc_on_cardNo_date_service(@pCardNo varchar(50),@pDate smalldatetime,@pService varchar(100),@pTypeId int,@pParentService varchar(50)=NULL) AS
SELECT c.cardNo,ps.rate,ps.isRate FROM coverages c JOIN policyMaster pm ON c.pmId=pm.pmId JOIN policySub ps ON ps.pmId=pm.pmId JOIN insuranceServices i ON ps.insId=i.ssId LEFT JOIN services s ON i.typeId=1 AND i.serviceId=s.serviceId LEFT JOIN subService b ON i.typeId=2 AND i.serviceId=b.ssId LEFT JOIN services bs ON b.serviceId=bs.serviceId LEFT JOIN labTests l ON i.typeId=4 AND i.serviceId=l.labTestId LEFT JOIN roomcategories rc ON i.typeId=7 AND i.serviceId=rc.categoryId WHERE c.cardNo=@pCardNo AND i.typeId=@pTypeId AND (s.serviceName=@pService OR (b.ssName=@pService AND bs.serviceName=@pParentService) OR l.testName=@pService OR rc.category=@pService) AND @pDate BETWEEN pm.fromDate AND pm.toDate
GO
