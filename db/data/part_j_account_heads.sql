-- The expense and income main heads. The upgrade steps file their accounts under main
-- heads 63 to 66 (LOAD/UNLOAD and TRANSPORTING EXPENSES PAID under 63, their COLLECTED twins under
-- 64, DISCOUNT ALLOWED, SUB WORK CHARGES and SUSPENSE under 65, MAIN INCOME and DISCOUNT RECEIVED
-- under 66) but add no row for them, and Purchases' expenses ('DIRECT EXPENSES'), the expense
-- requests ('DIRECT EXPENSES','INDIRECT EXPENSES') and the transaction summary find accounts by
-- these names. Each head's dualHeadId is its twin on the other side, as
-- update_balanceType_mainHead_from_trialBalances moves an account to it.
INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(63,'DIRECT EXPENSES','M',64,631)
INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(64,'DIRECT INCOMES','M',63,641)
INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(65,'INDIRECT EXPENSES','M',66,651)
INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(66,'INDIRECT INCOMES','M',65,661)
