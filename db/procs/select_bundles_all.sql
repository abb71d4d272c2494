-- The bundles (sets of products sold together, their lines in bundleSub), by name.
CREATE PROCEDURE select_bundles_all AS
select bundleId,bundle from bundleMaster order by bundle
GO
