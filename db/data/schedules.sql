-- The tax schedules a new firm starts with. The steps name schedules by id: the default schedule
-- of a new category (registry dfTaxGroupId, which a step sets to 3) and schedule 5 for the
-- categories that have none. Schedule 3 is the tax-free one, so that a firm without taxes
-- (taxesFirm 0), whose category screen hides the schedule and saves this default, charges none.
INSERT INTO schedules(scheduleWithEntryNo,salesTax,hsnCode) VALUES('GST 5.00',5,'NA')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,hsnCode) VALUES('GST 12.00',12,'NA')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,hsnCode) VALUES('GST 0.00',0,'NA')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,hsnCode) VALUES('GST 18.00',18,'NA')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,hsnCode) VALUES('GST 28.00',28,'NA')
GO
