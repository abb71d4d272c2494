CREATE PROCEDURE select_SalaryHeads_all as select shId,slNo,salaryHead,payment,frequency,mindays,inleave,inSls,infull,cutRule,pytType,dt.ftype 'ddnType', case when sh.ddnTypeId is null then 0 else sh.ddnTypeId end 'ddnTypeId' from salaryHeads sh join paymentFrequency fq on sh.frequencyId=fq.frequencyId left join deductionTypes dt on sh.ddnTypeId=dt.typeId order by slNo
GO
