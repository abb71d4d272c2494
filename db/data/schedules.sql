-- The tax schedules a new firm starts with. The steps name schedules by id: the default schedule
-- of a new category (registry dfTaxGroupId, which a step sets to 3) and schedule 5 for the
-- categories that have none. Schedule 3 is the tax-free one, so that a firm without taxes
-- (taxesFirm 0), whose category screen hides the schedule and saves this default, charges none.
INSERT INTO schedules(scheduleWithEntryNo,salesTax,schedule) VALUES('GST 5.00',5,'GST5.00')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,schedule) VALUES('GST 12.00',12,'GST12.00')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,schedule) VALUES('GST 0.00',0,'GST0.00')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,schedule) VALUES('GST 18.00',18,'GST18.00')
INSERT INTO schedules(scheduleWithEntryNo,salesTax,schedule) VALUES('GST 28.00',28,'GST28.00')
GO
