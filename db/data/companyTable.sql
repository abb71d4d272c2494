-- The company lines that the start shows in the caption and the printouts.
INSERT INTO companyTable VALUES('companyName','WELSAREN HOSPITAL')
INSERT INTO companyTable VALUES('secondLine','Main Road')
INSERT INTO companyTable VALUES('thirdLine','Phone: 0000 000000')
INSERT INTO companyTable VALUES('dealerName','NA')
INSERT INTO companyTable VALUES('dealsIn','NA')
INSERT INTO companyTable VALUES('zeroLine','NA')
GO
