-- The rate that the policy of a card gives a room category (insuranceServices type 7, the
-- category's id as serviceId) on a date; isRate Y: the rate is a percentage.
CREATE PROCEDURE get_cardNo_etc_on_cardNo_date_service(@pCardNo varchar(50),@pDate smalldatetime,@pService varchar(50),@pTypeId int) AS
SELECT c.cardNo,ps.rate,ps.isRate FROM coverages c JOIN policyMaster pm ON c.pmId=pm.pmId JOIN policySub ps ON ps.pmId=pm.pmId JOIN insuranceServices i ON ps.insId=i.ssId JOIN roomcategories rc ON i.serviceId=rc.categoryId WHERE c.cardNo=@pCardNo AND i.typeId=@pTypeId AND rc.category=@pService AND @pDate BETWEEN pm.fromDate AND pm.toDate
GO
