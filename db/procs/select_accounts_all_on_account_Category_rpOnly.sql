CREATE PROCEDURE select_accounts_all_on_account_Category_rpOnly(@pCategory varchar(50)) AS   select account from accounts a  where a.accId in(select accId from accountVsCategory av join accountCategories ac on av.catId=ac.catId  where  ac.fcategory=@pCategory and av.rpAccount='Y')  order by a.account
GO
