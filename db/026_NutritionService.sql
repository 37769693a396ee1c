-- 026 NutritionService: the tables and columns the nutrition program's base library (its DLayer SQL) uses.
-- The menu, food and setting tables follow the V90 layout the launcher makes for a tenant (001 V90EiyouDL), as several
-- are written by position (INSERT ... VALUES without a column list); where 026 writes a table in another order, the
-- table follows 026. Each table is made only if missing, so parts that use the same tables can come in any order.
CREATE TABLE IF NOT EXISTS allergymaster (
  allergycategory varchar(10), allergykbn int8, allergyname varchar(50), shortname varchar(6), sort int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
-- BalanceTargetDataDL.Save writes by position, in this order.
CREATE TABLE IF NOT EXISTS balancetargetdata (
  groupcode varchar(10), balancetargetcode int8, name varchar(40), calorie float8, caloriekj float8,
  moisture float8, protein float8, aminoacidprotein float8, fat float8, triacylglycerol float8,
  fattyacidsaturation float8, fattyacidmonobalency float8, fattyacidpolyvalence float8, cholestrol float8,
  carbohydrate float8, choavlm float8, highdietaryfiberwatersolubility float8,
  lowdietaryfiberwatersolubility float8, dietaryfiberinsolubility float8, dietaryfibergross float8, ash float8,
  sodium float8, potassium float8, calcium float8, magnesium float8, phosphorus float8, iron float8, zinc float8,
  copper float8, manganese float8, iodine float8, selenium float8, chromium float8, moriputen float8,
  carotinalpha float8, carotinbeta float8, criptokisantin float8, betacarotinequivalence float8, retinol float8,
  carotin float8, retinolequivalance float8, vitamind float8, tocopherolalpha float8, tocopherolbeta float8,
  tocopherolgamma float8, tocopheroldelta float8, vitamine float8, vitamink float8, vitaminb1 float8,
  vitaminb2 float8, niacin float8, niacinequivalent float8, vitaminb6 float8, vitaminb12 float8,
  folicacid float8, pantothenicacid float8, piochin float8, vitaminc float8, saltsuitablequantity float8,
  alc float8, nitra float8, thebrn float8, caffn float8, tan float8, polyphent float8, aceac float8,
  cookingoil float8, oa float8, sugariness float8, situryoutansui float8, sasihikitansui float8, toualc float8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS basic (
  groupcode varchar(10), id int8, name varchar(50), messageshow1 bool, messageshow2 bool, messageshow3 bool,
  messageshow4 bool, messageshow5 bool, sunitdsp bool, navidsp bool, pretreatmentdsp bool, keisudsp bool,
  schmax int4, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlbalancedata (
  groupcode varchar(10), sex smallint, tergetbmi float8, age int4, height float8, weight float8,
  elaborationkbn smallint, target0 float8, target1 float8, target2 float8, target3 float8, target4 float8,
  target5 float8, target6 float8, target7 float8, target8 float8, target9 float8, target10 float8,
  target11 float8, target12 float8, target13 float8, target14 float8, target15 float8, target16 float8,
  target17 float8, target18 float8, target19 float8, target20 float8, target21 float8, target22 float8,
  target23 float8, target24 float8, target25 float8, target26 float8, target27 float8, target28 float8,
  target29 float8, target30 float8, target31 float8, target32 float8, target33 float8, target34 float8,
  target35 float8, target36 float8, target37 float8, target38 float8, target39 float8, target40 float8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), pregnantkbn int4);
CREATE TABLE IF NOT EXISTS controlbalanceflaildata (
  groupcode varchar(10), albumin float8, cholesterol float8, hemoglobin float8, sex smallint, tergetbmi float8,
  age int4, height float8, weight float8, elaborationkbn smallint, target0 float8, target1 float8,
  target2 float8, target3 float8, target4 float8, target5 float8, target6 float8, target7 float8, target8 float8,
  target9 float8, target10 float8, target11 float8, target12 float8, target13 float8, target14 float8,
  target15 float8, target16 float8, target17 float8, target18 float8, target19 float8, target20 float8,
  target21 float8, target22 float8, target23 float8, target24 float8, target25 float8, target26 float8,
  target27 float8, target28 float8, target29 float8, target30 float8, target31 float8, target32 float8,
  target33 float8, target34 float8, target35 float8, target36 float8, target37 float8, target38 float8,
  target39 float8, target40 float8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlpersonalid (
  groupcode varchar(10), doctorid int8, diseaseid int8, familyid int8, nutritionistid int8, targetid int8,
  laboratoryid int8, inspectionstatisticsid int8, inspectionstatisticsdetailid int8, inspectiondateid int8,
  personalinfoid int8, commentselectid int8, facilityid int8, occupationid int8, hospitalroomid int8,
  wardid int8, promisemealid int8, historyid int8, notfoodid int8, commentid int8, commentgroupid int8,
  balanceselectid int8, balancetargetid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS flailtargetdata (
  groupcode varchar(10), flailtargetcode int8, sex smallint, age int4, elaborationkbn int4, name varchar(100),
  albumin float8, acholesterol float8, ahemoglobin float8, calorie float8, protein float8, valine float8,
  leucine float8, isoleucin float8, calcium float8, vitamind float8, fat float8, carbohydrate float8,
  fattyacidsaturation float8, docosapentaenoicacidn6 float8, docosapentaenoicacidn3 float8, cholestrol float8,
  dietaryfibergross float8, vitaminb1 float8, vitaminb2 float8, niacin float8, niacinequivalent float8,
  vitaminb6 float8, folicacid float8, vitaminb12 float8, piochin float8, pantothenicacid float8, vitaminc float8,
  retinolequivalance float8, vitamine float8, vitamink float8, magnesium float8, phosphorus float8,
  chromium float8, moriputen float8, manganese float8, iron float8, copper float8, zinc float8, selenium float8,
  iodine float8, sodium float8, potassium float8, updatedate timestamp, updateuser varchar(10),
  adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodallergydata (
  foodid int8, allergycategory varchar(10), updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
-- FoodGuideDataDL.Save writes by position: the food first, no group code.
CREATE TABLE IF NOT EXISTS foodguidedata (
  foodid int8, sv1 float8, sv2 float8, sv3 float8, sv4 float8, sv5 float8, sv6 float8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodingredientchart (
  foodid int8, indxno int8, fourthfoodnumber varchar(50), foodnumber varchar(10), foodgroupid int8,
  groupname varchar(50), foodname varchar(100), ingredientname varchar(100), furigana varchar(100),
  scrappagerate float8, weightchangerate float8, allergy int8, classificationid int8, weight float8,
  standardunitid int8, bikou varchar(255), foodkbnid1 int8, foodkbnid2 int8, foodkbnid3 int8, foodkbnid4 int8,
  foodkbnid5 int8, foodkbnid6 int8, foodkbnid7 int8, foodkbnid8 int8, foodkbnid9 int8, foodkbnid10 int8,
  foodkbnid11 int8, foodkbnid12 int8, foodkbnid13 int8, foodkbnid14 int8, foodkbnid15 int8, foodkbnid16 int8,
  foodkbnid17 int8, foodkbnid18 int8, foodkbnid19 int8, foodkbnid20 int8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodingredientchartaminoacid (
  id int8, oldfoodnumber varchar(10), foodid int8, protein float8, isoleucine float8, leucine float8,
  lysine float8, methionine float8, cysteine float8, sulfuraminoacidtotal float8, phenylalanine float8,
  thyrosin float8, aromaticaminoacidtotal float8, threonine float8, triptophan float8, valine float8,
  histidine float8, arginine float8, alanine float8, asparticacid float8, glutamicacid float8, glycine float8,
  proline float8, ceric float8, moisture float8, aminoacidprotein float8, aminoacidtotal float8, ammonia float8,
  surplusammonia float8, hydroxyproline float8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodingredientchartcar (
  id int8, oldfoodnumber varchar(10), foodid int8, water float8, choavlm float8, starch float8, glus float8,
  frus float8, gals float8, sucs float8, mals float8, lacs float8, tres float8, choavltotal float8, sortl float8,
  mantl float8, forac float8, aceac float8, glyclac float8, lacac float8, glucac float8, oxalac float8,
  malonicac float8, sucac float8, fumac float8, malac float8, tarac float8, gluakac float8, citac float8,
  salac float8, pchouac float8, caffac float8, ferac float8, chlrac float8, quinac float8, orotic float8,
  oatotal float8, pirogurutamin float8, puropion float8, suiyousei float8, dietaryfiberinsolubility float8,
  highdietaryfiberwatersolubility float8, lowdietaryfiberwatersolubility float8, nansyoukasei float8,
  dietaryfibergross float8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodingredientchartfattyacid (
  id int8, oldfoodnumber varchar(10), foodid int8, butyricacid float8, hexanoicacid float8, octanoicacid float8,
  decanoicacid float8, decenoicacid float8, lauricacid float8, myristicacid float8, myristoleicacid float8,
  pentadecanoicacid float8, o15_0ant float8, pentadecenoicacid float8, palmiticacid float8, o16_0iso float8,
  palmetoleicacid float8, hexadecatrienoicacid float8, heptadecanoicacid float8, o17_0ant float8,
  heptadecenoicacid float8, stearicacid float8, oleicacid float8, linoleicacid float8, linolenicacid float8,
  gammalinolenicacid float8, octadecatetraenoicacid float8, arachicacid float8, icosenoicacid float8,
  icosadienoicacid float8, icosatrienoicacid float8, icosatrienoicacidn3 float8, icosatetraenoicacid float8,
  arachidonicacid float8, icosapentaenoicacid float8, behenicacid float8, docosenoicacid float8,
  docosadienoicacid float8, docosapentaenoicacidn3 float8, docosapentaenoicacidn6 float8,
  docosahexaenoicacid float8, lignocericacid float8, tetracosenoicacid float8, heptanoicacid float8,
  tridecanoicacid float8, hexadecadienoicacid float8, hexadecatetraenoicacid float8,
  henicosapentaenoicacidn3 float8, docosatetraenoicacid float8, n3polyvalent float8, n6polyvalent float8,
  triacylglycerol float8, f18d1total int8, sysvaccenicacid float8, octadecatrienoate float8,
  heputadekajien float8, octadecadienoic float8, unidentifiedfatty float8, fattytotal float8,
  fattyacidsaturation float8, fattyacidmonobalency float8, fattyacidpolyvalence float8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodingredientcharttomato (
  id int8, foodid int8, calorie float8, caloriekj float8, moisture float8, protein float8, fat float8,
  carbohydrate float8, ash float8, sodium float8, potassium float8, calcium float8, magnesium float8,
  phosphorus float8, iron float8, zinc float8, copper float8, retinol float8, carotin float8,
  retinolequivalance float8, vitamind float8, vitamine float8, vitamink float8, vitaminb1 float8,
  vitaminb2 float8, niacin float8, niacinequivalent float8, vitaminb6 float8, vitaminb12 float8,
  folicacid float8, pantothenicacid float8, vitaminc float8, zzfattyacidsaturation float8,
  zzfattyacidmonobalency float8, zzfattyacidpolyvalence float8, cholestrol float8, saltsuitablequantity float8,
  manganese float8, greenandyellowvegetableflag int8, flag1 int8, flag2 int8, flag3 int8, flag4 int8, flag5 int8,
  comment1 text, comment2 text, carotinalpha float8, carotinbeta int8, criptokisantin int8,
  betacarotinequivalence int8, tocopherolalpha float8, tocopherolbeta float8, tocopherolgamma float8,
  tocopheroldelta float8, aminoacidprotein float8, triacylglycerol float8, iodine float8, selenium float8,
  chromium float8, moriputen float8, piochin float8, choavlm float8, alc float8, nitra float8, thebrn float8,
  caffn float8, tan float8, polyphent float8, aceac float8, cookingoil float8, oa float8, weightchange float8,
  situryoutansui float8, sasihikitansui float8, toualc float8, tousitu float8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodkbndata (
  groupcode varchar(10), foodkbnmasterid int8, foodid int8, updatedate timestamp, updateuser varchar(10),
  adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodkbngroupmaster (
  groupcode varchar(10), foodkbngroupid int4, foodkbngroupname varchar(50), updatedate timestamp,
  updateuser text, adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodkbnmaster (
  groupcode varchar(10), foodkbnmasterid int8, sortid int8, foodkbnname varchar(40), updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodkbnmokuhyo (
  groupcode varchar(10), foodkbngroupid int8, foodkbnid int8, mokuhyo float8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodkindmaster (
  foodkindid int4, foodkindcode int4, foodkindname varchar(100), explanation varchar(100), sortid int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodstandardunit (
  foodstandardunitid int8, foodid int8, standardunitid int8, standardquantity float8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodunitdata (
  foodunitmasterid int8, foodid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodunitmaster (
  foodunitmasterid int8, foodunitname varchar(50), updatedate timestamp, updateuser varchar(10),
  adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS kobetuallergydata (
  menukbn int8, menuid int8, foodid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS namemaster (
  id int8, name varchar(50), strvalue varchar(50), updatedate timestamp, updateuser varchar(10),
  adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS onedaymenudata (
  groupcode varchar(10), onedaymenuid int8, menudate timestamp, foodkindcode int8, menuname varchar(100),
  furigana varchar(100), scrappageflag int4, remarks text, aminolebanen int4, noofpersons int8,
  weightchangeflag int4, foodkbngroupid int8, balancetargetcode int8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS oneitemmenudata (
  groupcode varchar(10), itemmenuid int8, mealmenumasterid int8, orderno int4, oneitemmenumasterid int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS oneitemmenumaster (
  groupcode varchar(10), oneitemmenumasterid int8, menuname varchar(100), furigana varchar(100),
  scrappageflag int4, remarks text, itemclassificationid1 int8, itemclassificationid2 int8,
  itemclassificationid3 int8, itemclassificationid4 int8, recipe text, imagefilename varchar(255), photoid int4,
  displayflag bool, calorie float8, protein float8, fat float8, sugar float8, salt float8, majordivisionid int8,
  minordivisionid int8, companyid int8, keyword text, displayunit varchar(10), perunit varchar(10),
  perquantity float8, calorietargetrate float8, proteintargetrate float8, fattargetrate float8,
  sugartargetrate float8, salttargetrate float8, itemcreationdate timestamp, noofpersons int8, foodkind int8,
  weightchangeflag int4, foodkindcode int8, pretreatment text, foodkbngroupid int8, balancetargetcode int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS oneitemmenumaterialmaster (
  groupcode varchar(10), oneitemmenumaterialmasterid int8, oneitemmenumasterid int8, orderno int4,
  foodnumber varchar(10), ingredientname varchar(100), quantityconsumed float8, parenthesis varchar(2),
  groupname varchar(20), standardunitid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp,
  adduser varchar(10));
CREATE TABLE IF NOT EXISTS onemealmenudata (
  groupcode varchar(10), mealmenudataid int8, onedaymenuid int8, timezoneid int4, mealmenumasterid int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS onemealmenumaster (
  groupcode varchar(10), mealmenumasterid int8, menudate timestamp, foodkindcode int8, menuname varchar(100),
  furigana varchar(100), scrappageflag int4, remarks text, imagefilename varchar(255), photoid int4,
  displayflag bool, calorietargetrate float8, proteintargetrate float8, fattargetrate float8,
  sugartargetrate float8, salttargetrate float8, noofpersons int8, weightchangeflag int4, foodkbngroupid int8,
  balancetargetcode int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS orbasicinfo (
  groupcode varchar(10), userid int8, companyname varchar(50), buname varchar(50), tanname varchar(50),
  postno varchar(20), kenname varchar(20), adr varchar(255), builname varchar(50), tel varchar(30),
  fax varchar(30), mail varchar(50), bikou text, tax float8, taxcalc int8, scrappageflag int8,
  phtsname varchar(255), costcalc int8, decimalpoint int8, updatedate timestamp, updateuser varchar(10),
  adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS outputcsvmaster (
  groupcode varchar(10), menukind int8, masterid int8, outputflag bool, initialflag bool, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS standardunit (
  standardunitid int8, displayunit varchar(10), perunit varchar(10), sortid int8, deleteflg bool,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS weekmenudata (
  groupcode varchar(10), weekmenumastergroupid int8, daymenuid int8, updatedate timestamp,
  updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS weekmenumaster (
  groupcode varchar(10), weekmenumastergroupid int8, menuadddate timestamp, weekname varchar(50),
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));

-- The organisation of a food (ContlorDL.GetTagetTable seeds the food ID counter from it).
ALTER TABLE foodingredientchart ADD COLUMN IF NOT EXISTS orgcode varchar(10);

-- Tables the tenant layout lacks.
CREATE TABLE IF NOT EXISTS allbasic (
  id int4, tax1 int4, taxdate1 timestamp, tax2 int4, taxdate2 timestamp, tax3 int4, taxdate3 timestamp, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS eiyoudelete (
  groupcode varchar(10), prno int8, eiyoukbn int4, delkbn bool, ename varchar(64), prno2 int8, prno3 int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS eiyouchange (
  groupcode varchar(10), prno int8, prkbn bool, ename varchar(64), unitname varchar(64), updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodgroup (
  foodgroupid int4, foodgroupname varchar(50), itemclassificationid int4, kilocalorie float8, sortid int4, mokuhyou float8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS foodguidemaster (foodguidemasterid int4, foodguidename varchar(50), updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS itemclassification (
  itemclassificationid int4, itemclassificationname varchar(50), itemclassificationtype int4, orderno int4, sortid int4,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS majordivision (majordivisionid int4, majordivisionname varchar(50), ranking int4);
CREATE TABLE IF NOT EXISTS minordivision (majordivisionid int4, minordivisionid int4, minordivisionname varchar(50), ranking int4);
CREATE TABLE IF NOT EXISTS timezonemaster (timeid int4, timename varchar(20), updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS vermnt (dt timestamp, rev varchar(20), updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS logindata (userid varchar(20), sid varchar(100), logintime timestamp, logouttime timestamp);
CREATE TABLE IF NOT EXISTS navimsg (
  gamenkbn int4, syorikbn int4, sort int4, contlorname varchar(100), msg text, width int4, hight int4, top int4, "left" int4);

-- Shared tables: made with their first column if missing, then the columns this part uses are added.
CREATE TABLE IF NOT EXISTS logtbl (kbn int4);
ALTER TABLE logtbl ADD COLUMN IF NOT EXISTS classname varchar(255), ADD COLUMN IF NOT EXISTS message text,
  ADD COLUMN IF NOT EXISTS orgcode varchar(20), ADD COLUMN IF NOT EXISTS userid varchar(20), ADD COLUMN IF NOT EXISTS adddate timestamp;
CREATE TABLE IF NOT EXISTS olcustomerinfo (userid varchar(20));
ALTER TABLE olcustomerinfo ADD COLUMN IF NOT EXISTS lastname varchar(40), ADD COLUMN IF NOT EXISTS givenname varchar(40);
CREATE TABLE IF NOT EXISTS olgroupmaster (groupcode varchar(10));
ALTER TABLE olgroupmaster ADD COLUMN IF NOT EXISTS userid varchar(20), ADD COLUMN IF NOT EXISTS immediateflg int4,
  ADD COLUMN IF NOT EXISTS dbset bool;
CREATE TABLE IF NOT EXISTS olorgmaster (groupcode varchar(10));
ALTER TABLE olorgmaster ADD COLUMN IF NOT EXISTS orgcode varchar(10), ADD COLUMN IF NOT EXISTS dbset bool;
CREATE TABLE IF NOT EXISTS photomaster (photoid int4);
ALTER TABLE photomaster ADD COLUMN IF NOT EXISTS photoid int4, ADD COLUMN IF NOT EXISTS kbn int4,
  ADD COLUMN IF NOT EXISTS filename varchar(255), ADD COLUMN IF NOT EXISTS img bytea, ADD COLUMN IF NOT EXISTS updatedate timestamp,
  ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS kanrininsyou (userid varchar(20));
ALTER TABLE kanrininsyou ADD COLUMN IF NOT EXISTS inuse int4;
CREATE TABLE IF NOT EXISTS prhistorydata (groupcode varchar(10));
ALTER TABLE prhistorydata ADD COLUMN IF NOT EXISTS ingestionmenuid1 int8, ADD COLUMN IF NOT EXISTS ingestionmenuid2 int8,
  ADD COLUMN IF NOT EXISTS ingestionmenuid3 int8, ADD COLUMN IF NOT EXISTS ingestionmenuid4 int8, ADD COLUMN IF NOT EXISTS ingestionmenuid5 int8;

-- The ID counters. ContlorNewDL keeps one row per table in its first five columns (ContolorInit inserts them by
-- position); ContlorDL keeps a row per group or organisation code in the code and item columns.
CREATE TABLE IF NOT EXISTS controldaymenuid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), groupcode varchar(10), onedaymenuid int8);
CREATE TABLE IF NOT EXISTS controlitemmenudataid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), groupcode varchar(10), itemmenuid int8);
CREATE TABLE IF NOT EXISTS controlitemmenumasterid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), groupcode varchar(10), oneitemmenumasterid int8);
CREATE TABLE IF NOT EXISTS controlitemmenumaterialmasterid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlmealmenudataid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), groupcode varchar(10), mealmenudataid int8);
CREATE TABLE IF NOT EXISTS controlmealmenumasterid (id int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10), groupcode varchar(10), mealmenumasterid int8);
CREATE TABLE IF NOT EXISTS controlallergyid (orgcode varchar(10), allergycategory int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlfoodid (orgcode varchar(10), foodid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlfoodkind (orgcode varchar(10), foodkindid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlfoodstandardunitid (orgcode varchar(10), foodstandardunitid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlfoodunitmasterid (orgcode varchar(10), foodunitmasterid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlitemmenumaterialmaster (groupcode varchar(10), oneitemmenumaterialmasterid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlstandardunitid (orgcode varchar(10), standardunitid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlweekmenuid (groupcode varchar(10), weekmenumastergroupid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlphotomasterid (orgcode varchar(10), photoid int8, updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
CREATE TABLE IF NOT EXISTS controlorderid (
  groupcode varchar(10), daynumdenid int8, menufoodid int8, shireid int8, foodkindid int8, numdenid int8,
  shireinfoid int8, daymenuid int8, mealmenuid int8, itemmenuid int8, foodhatuid int8, numdendataid int8,
  updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10));
-- One counter row each, so the first ID handed out is 1.
INSERT INTO controldaymenuid (id, groupcode, onedaymenuid) SELECT 0, '0000', 0 WHERE NOT EXISTS (SELECT 1 FROM controldaymenuid);
INSERT INTO controlitemmenudataid (id, groupcode, itemmenuid) SELECT 0, '0000', 0 WHERE NOT EXISTS (SELECT 1 FROM controlitemmenudataid);
INSERT INTO controlitemmenumasterid (id, groupcode, oneitemmenumasterid) SELECT 0, '0000', 0 WHERE NOT EXISTS (SELECT 1 FROM controlitemmenumasterid);
INSERT INTO controlitemmenumaterialmasterid (id) SELECT 0 WHERE NOT EXISTS (SELECT 1 FROM controlitemmenumaterialmasterid);
INSERT INTO controlmealmenudataid (id, groupcode, mealmenudataid) SELECT 0, '0000', 0 WHERE NOT EXISTS (SELECT 1 FROM controlmealmenudataid);
INSERT INTO controlmealmenumasterid (id, groupcode, mealmenumasterid) SELECT 0, '0000', 0 WHERE NOT EXISTS (SELECT 1 FROM controlmealmenumasterid);
INSERT INTO controlfoodid (orgcode, foodid) SELECT '', 0 WHERE NOT EXISTS (SELECT 1 FROM controlfoodid);
INSERT INTO controlfoodstandardunitid (orgcode, foodstandardunitid) SELECT '', 0 WHERE NOT EXISTS (SELECT 1 FROM controlfoodstandardunitid);

-- The order and personal tables whose largest IDs ContlorDL.GetTagetOrTable reads (the parts that own them add the rest).
CREATE TABLE IF NOT EXISTS ordaynumden (groupcode varchar(10)); ALTER TABLE ordaynumden ADD COLUMN IF NOT EXISTS daynumdenid int8;
CREATE TABLE IF NOT EXISTS ormenufoodinfo (groupcode varchar(10)); ALTER TABLE ormenufoodinfo ADD COLUMN IF NOT EXISTS menufoodid int8;
CREATE TABLE IF NOT EXISTS orshiremst (groupcode varchar(10)); ALTER TABLE orshiremst ADD COLUMN IF NOT EXISTS shireid int8;
CREATE TABLE IF NOT EXISTS orkindinfo (groupcode varchar(10)); ALTER TABLE orkindinfo ADD COLUMN IF NOT EXISTS foodkindid int8;
CREATE TABLE IF NOT EXISTS ornumdeninfo (groupcode varchar(10)); ALTER TABLE ornumdeninfo ADD COLUMN IF NOT EXISTS numdenid int8;
CREATE TABLE IF NOT EXISTS orfoodshireinfo (groupcode varchar(10)); ALTER TABLE orfoodshireinfo ADD COLUMN IF NOT EXISTS shireinfoid int8;
CREATE TABLE IF NOT EXISTS ordaymenuinfo (groupcode varchar(10)); ALTER TABLE ordaymenuinfo ADD COLUMN IF NOT EXISTS daymenuid int8;
CREATE TABLE IF NOT EXISTS ormealmenuinfo (groupcode varchar(10)); ALTER TABLE ormealmenuinfo ADD COLUMN IF NOT EXISTS mealmenuid int8;
CREATE TABLE IF NOT EXISTS oritemmenuinfo (groupcode varchar(10)); ALTER TABLE oritemmenuinfo ADD COLUMN IF NOT EXISTS itemmenuid int8;
CREATE TABLE IF NOT EXISTS orfoodhatuinfo (groupcode varchar(10)); ALTER TABLE orfoodhatuinfo ADD COLUMN IF NOT EXISTS foodhatuid int8;
CREATE TABLE IF NOT EXISTS ornumdendata (groupcode varchar(10)); ALTER TABLE ornumdendata ADD COLUMN IF NOT EXISTS numdendataid int8;
CREATE TABLE IF NOT EXISTS prdoctormaster (groupcode varchar(10)); ALTER TABLE prdoctormaster ADD COLUMN IF NOT EXISTS doctorid int8;
CREATE TABLE IF NOT EXISTS prdiseasemaster (groupcode varchar(10)); ALTER TABLE prdiseasemaster ADD COLUMN IF NOT EXISTS diseaseid int8;
CREATE TABLE IF NOT EXISTS prfamilymaster (groupcode varchar(10)); ALTER TABLE prfamilymaster ADD COLUMN IF NOT EXISTS familyid int8;
CREATE TABLE IF NOT EXISTS prnutritionistmaster (groupcode varchar(10)); ALTER TABLE prnutritionistmaster ADD COLUMN IF NOT EXISTS nutritionistid int8;
CREATE TABLE IF NOT EXISTS prtagetdata (groupcode varchar(10)); ALTER TABLE prtagetdata ADD COLUMN IF NOT EXISTS targetid int8;
CREATE TABLE IF NOT EXISTS prlaboratorydata (groupcode varchar(10)); ALTER TABLE prlaboratorydata ADD COLUMN IF NOT EXISTS laboratoryid int8;
CREATE TABLE IF NOT EXISTS prinspectionstatisticsdata (groupcode varchar(10)); ALTER TABLE prinspectionstatisticsdata ADD COLUMN IF NOT EXISTS inspectionstatisticsid int8;
CREATE TABLE IF NOT EXISTS prinspectionstatisticsdetaildata (groupcode varchar(10)); ALTER TABLE prinspectionstatisticsdetaildata ADD COLUMN IF NOT EXISTS inspectionstatisticsdetailid int8;
CREATE TABLE IF NOT EXISTS prinspectiondatedata (groupcode varchar(10)); ALTER TABLE prinspectiondatedata ADD COLUMN IF NOT EXISTS inspectiondateid int8;
CREATE TABLE IF NOT EXISTS prpersonalinfodata (groupcode varchar(10)); ALTER TABLE prpersonalinfodata ADD COLUMN IF NOT EXISTS personalinfoid int8;
CREATE TABLE IF NOT EXISTS prguidancecommentselectdata (groupcode varchar(10)); ALTER TABLE prguidancecommentselectdata ADD COLUMN IF NOT EXISTS commentselectid int8;
CREATE TABLE IF NOT EXISTS prfacilitymaster (groupcode varchar(10)); ALTER TABLE prfacilitymaster ADD COLUMN IF NOT EXISTS facilityid int8;
CREATE TABLE IF NOT EXISTS proccupationmaster (groupcode varchar(10)); ALTER TABLE proccupationmaster ADD COLUMN IF NOT EXISTS occupationid int8;
CREATE TABLE IF NOT EXISTS prhospitalroommaster (groupcode varchar(10)); ALTER TABLE prhospitalroommaster ADD COLUMN IF NOT EXISTS hospitalroomid int8;
CREATE TABLE IF NOT EXISTS prwardmaster (groupcode varchar(10)); ALTER TABLE prwardmaster ADD COLUMN IF NOT EXISTS wardid int8;
CREATE TABLE IF NOT EXISTS prpromisemealdata (groupcode varchar(10)); ALTER TABLE prpromisemealdata ADD COLUMN IF NOT EXISTS promisemealid int8;
CREATE TABLE IF NOT EXISTS prhistorydata (groupcode varchar(10)); ALTER TABLE prhistorydata ADD COLUMN IF NOT EXISTS historyid int8;
CREATE TABLE IF NOT EXISTS prnotfooddata (groupcode varchar(10)); ALTER TABLE prnotfooddata ADD COLUMN IF NOT EXISTS notfoodid int8;
CREATE TABLE IF NOT EXISTS prguidancecommentgroupmaster (groupcode varchar(10)); ALTER TABLE prguidancecommentgroupmaster ADD COLUMN IF NOT EXISTS commentgroupid int8;
CREATE TABLE IF NOT EXISTS prguidancecommentmaster (groupcode varchar(10)); ALTER TABLE prguidancecommentmaster ADD COLUMN IF NOT EXISTS commentid int8;
CREATE TABLE IF NOT EXISTS prbalanceselectdata (groupcode varchar(10)); ALTER TABLE prbalanceselectdata ADD COLUMN IF NOT EXISTS balanceselectid int8;
CREATE TABLE IF NOT EXISTS prbalancetargetdata (groupcode varchar(10)); ALTER TABLE prbalancetargetdata ADD COLUMN IF NOT EXISTS balancetargetid int8;

-- The meal times every menu screen and print indexes (NMService.isTimeZone after TimeZoneManager.GetList).
INSERT INTO timezonemaster (timeid, timename) SELECT v.id, v.name FROM (VALUES (1, '朝食'), (2, '昼食'), (3, '夕食'), (4, '間食')) AS v(id, name)
  WHERE NOT EXISTS (SELECT 1 FROM timezonemaster);

-- Access's IIf, which FoodKbnDataDL's ORDER BY uses.
CREATE OR REPLACE FUNCTION iif(boolean, anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN $1 THEN $2 ELSE $3 END $$;

-- The 18 food groups of the standard food composition tables (FoodGroup is the master every food,
-- combo and group report reads; foods keep their group in foodingredientchart.foodgroupid).
INSERT INTO foodgroup (foodgroupid, foodgroupname, sortid)
SELECT v.id, v.name, v.id FROM (VALUES (1, '穀類'), (2, 'いも及びでん粉類'), (3, '砂糖及び甘味類'), (4, '豆類'), (5, '種実類'),
  (6, '野菜類'), (7, '果実類'), (8, 'きのこ類'), (9, '藻類'), (10, '魚介類'), (11, '肉類'), (12, '卵類'), (13, '乳類'),
  (14, '油脂類'), (15, '菓子類'), (16, 'し好飲料類'), (17, '調味料及び香辛料類'), (18, '調理済み流通食品類')) AS v(id, name)
WHERE NOT EXISTS (SELECT 1 FROM foodgroup WHERE foodgroupid = v.id);

-- What a new install needs in the tables the code only updates or only reads, for the program's own group '0000'
-- (NMService.isGroupId when the launcher names no user). db/001 puts the same rows in the *_def templates a
-- trial copies.
-- 各種設定 → 表示設定 updates the row Id 1 only (BasicDL.Update): the switches and search limit the program starts
-- with (NMService.isSunitDsp, isNaviDsp, isPretreatmentDsp, isKeisuDsp, SearchMax).
INSERT INTO basic (groupcode, id, name, messageshow1, messageshow2, messageshow3, messageshow4, messageshow5, sunitdsp, navidsp,
  pretreatmentdsp, keisudsp, schmax)
SELECT '0000', 1, '', false, false, false, false, false, true, false, false, false, 1000 WHERE NOT EXISTS (SELECT 1 FROM basic WHERE id = 1);
-- The 20 food-group classifications the 食品群設定 page lists and renames (FoodKbnGroupMasterDL saves a list by
-- UPDATE only); the user names them.
INSERT INTO foodkbngroupmaster (groupcode, foodkbngroupid, foodkbngroupname)
SELECT '0000', n, '' FROM generate_series(1, 20) n
WHERE NOT EXISTS (SELECT 1 FROM foodkbngroupmaster WHERE groupcode = '0000' AND foodkbngroupid = n);
-- The targets per standard food group (classification 0), which the statistics total sizes its food-group sums by
-- (FoodKbnGroupMokuhyoDL.GetGroupList); its Save keeps these rows and never writes them.
INSERT INTO foodkbnmokuhyo (groupcode, foodkbngroupid, foodkbnid, mokuhyo)
SELECT '0000', 0, g.foodgroupid, 0 FROM foodgroup g
WHERE NOT EXISTS (SELECT 1 FROM foodkbnmokuhyo WHERE groupcode = '0000' AND foodkbngroupid = 0 AND foodkbnid = g.foodgroupid);
-- The frailty targets the フレイル page lists and changes and the personal screens look up by sex (1, 2), age band
-- (0 under 75, 1 from 75) and activity level (1-3) (FlailTargetDataManager.GetItem); the user enters the values.
INSERT INTO flailtargetdata (groupcode, flailtargetcode, sex, age, elaborationkbn, name)
SELECT '0000', (s - 1) * 6 + a * 3 + e, s, a, e, '' FROM generate_series(1, 2) s, generate_series(0, 1) a, generate_series(1, 3) e
WHERE NOT EXISTS (SELECT 1 FROM flailtargetdata WHERE groupcode = '0000');
-- The five dish groups of the food balance guide, whose servings SV1-SV5 count.
INSERT INTO foodguidemaster (foodguidemasterid, foodguidename)
SELECT v.id, v.name FROM (VALUES (1, '主食'), (2, '副菜'), (3, '主菜'), (4, '牛乳・乳製品'), (5, '果物')) AS v(id, name)
WHERE NOT EXISTS (SELECT 1 FROM foodguidemaster WHERE foodguidemasterid = v.id);
-- The allergens the allergy reports mark (AllergySpPrint: kind 1 the specified raw materials, kind 2 those recommended
-- to be shown; the allergy master page adds a user's own under kind 9, from code 101).
INSERT INTO allergymaster (allergycategory, allergykbn, allergyname, shortname, sort)
SELECT v.c, v.k, v.n, v.s, v.c::int FROM (VALUES ('01', 1, 'えび', 'えび'), ('02', 1, 'かに', 'かに'), ('03', 1, 'くるみ', 'くるみ'),
  ('04', 1, '小麦', '小麦'), ('05', 1, 'そば', 'そば'), ('06', 1, '卵', '卵'), ('07', 1, '乳', '乳'), ('08', 1, '落花生', '落花生'),
  ('09', 2, 'アーモンド', 'アーモンド'), ('10', 2, 'あわび', 'あわび'), ('11', 2, 'いか', 'いか'), ('12', 2, 'いくら', 'いくら'),
  ('13', 2, 'オレンジ', 'オレンジ'), ('14', 2, 'カシューナッツ', 'カシュー'), ('15', 2, 'キウイフルーツ', 'キウイ'), ('16', 2, '牛肉', '牛肉'),
  ('17', 2, 'ごま', 'ごま'), ('18', 2, 'さけ', 'さけ'), ('19', 2, 'さば', 'さば'), ('20', 2, '大豆', '大豆'), ('21', 2, '鶏肉', '鶏肉'),
  ('22', 2, 'バナナ', 'バナナ'), ('23', 2, '豚肉', '豚肉'), ('24', 2, 'マカダミアナッツ', 'マカダミア'), ('25', 2, 'もも', 'もも'),
  ('26', 2, 'やまいも', 'やまいも'), ('27', 2, 'りんご', 'りんご'), ('28', 2, 'ゼラチン', 'ゼラチン')) AS v(c, k, n, s)
WHERE NOT EXISTS (SELECT 1 FROM allergymaster WHERE allergycategory = v.c);
-- The nutrients the menu reports print (献立栄養: FrmSpPrint takes the PrKbn rows in PrNo order into its eight
-- name slots and maps each PrNo, its PrType number, to the value; the vitamins have a column of their own).
INSERT INTO eiyouchange (groupcode, prno, prkbn, ename, unitname)
SELECT '0000', v.n, true, v.e, v.u FROM (VALUES (1, 'エネルギー', 'kcal'), (5, 'たんぱく質', 'g'), (8, '脂質', 'g'), (15, 'カルシウム', 'mg'),
  (20, '炭水化物', 'g'), (24, '鉄', 'mg'), (55, '食塩相当量', 'g')) AS v(n, e, u)
WHERE NOT EXISTS (SELECT 1 FROM eiyouchange WHERE groupcode = '0000' AND prno = v.n);
-- The revision row the main form's start updates (VerMntDL.Update).
INSERT INTO vermnt (rev) SELECT '' WHERE NOT EXISTS (SELECT 1 FROM vermnt);
-- The meal orders (約束食事箋) 自動設定 takes the nearest of and its dialog lists (YakusokuSyokujiSenDataDL.GetList:
-- PromiseMealId below 21, HistoryId 0); a history's own meal order (指示量入力) is numbered after them, from 21
-- (ContlorDL.GetContolor: the group's MAX + 1), where GetItem(history, true) reads it. Twenty energy-control orders,
-- 1000 to 2900 kcal in steps of 100: protein, fat and carbohydrate 15, 25 and 60 % of the energy (4, 9 and 4 kcal a
-- gram, rounded), salt 6 g, the rest 0.
INSERT INTO prpromisemealdata (groupcode, promisemealid, historyid, kindname, tagetcalorie, proteing, fatg, carbohydrateg, saltg,
  foodconfiguration0, foodconfiguration1, foodconfiguration2, foodconfiguration3, foodconfiguration4, foodconfiguration5,
  foodconfiguration6, foodconfiguration7, foodconfiguration8, foodconfiguration9, foodconfiguration10, foodconfiguration11,
  foodconfiguration12, amountprotein, amountfat, amountcarbohydrate)
SELECT '0000', n, 0, 'エネルギーコントロール食' || k, k, round(k * 0.15 / 4), round(k * 0.25 / 9), round(k * 0.6 / 4), 6,
  0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0
FROM generate_series(1, 20) n, LATERAL (SELECT 900 + 100 * n) e(k)
WHERE NOT EXISTS (SELECT 1 FROM prpromisemealdata WHERE groupcode = '0000' AND promisemealid = n);
