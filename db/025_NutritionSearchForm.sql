-- 025 NutritionSearchForm: the dish search's company list (SELECT CompanyID,CompanyName FROM Company); the other
-- tables its searches read are 026's.
CREATE TABLE IF NOT EXISTS company (companyid int4);
ALTER TABLE company ADD COLUMN IF NOT EXISTS companyname varchar(100);
