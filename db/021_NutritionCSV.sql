-- 021 NutritionCSV: the CSV column settings (OutputSettingKondate). OutputCSVMasterManager only reads and updates
-- rows, so each box (MasterID) of each menu kind (1 day, 2 meal, 3 item, 4 food) has its row, written out by default.
CREATE TABLE IF NOT EXISTS outputcsvmaster (
  groupcode varchar(10), menukind int8, masterid int8, outputflag bool, initialflag bool, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
INSERT INTO outputcsvmaster (menukind, masterid, outputflag, initialflag)
SELECT k, m, true, true
FROM generate_series(1, 4) k,
  (SELECT generate_series(101, 108) UNION ALL SELECT generate_series(151, 183) UNION ALL SELECT generate_series(201, 255)
   UNION ALL SELECT unnest(ARRAY[301, 401, 411, 601]) UNION ALL SELECT generate_series(501, 509)
   UNION ALL SELECT generate_series(621, 627)) ids(m)
WHERE NOT EXISTS (SELECT 1 FROM outputcsvmaster o WHERE o.menukind = k AND o.masterid = m);
