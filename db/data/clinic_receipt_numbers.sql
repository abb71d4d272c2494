-- The receipt number that Lab Billing's Load reads from registryTable (with the lab's
-- other settings) for its cash counter's first number; without it the Load stopped before the
-- External set-up (the patient boxes stayed read-only and the patient number empty).
INSERT INTO registryTable(fentry,entryValue) VALUES('receiptNo','RC0')
