-- The Access tables of the labelling data file (FoodMeisterV10.mdb), with the columns 017's SQL uses.
-- DBService.GetConnection makes the data file (a SQLite file, see stubs/OleDb) from this when it is missing.
-- Types as the OleDb stand-in reads them: INTEGER -> Int32, DOUBLE -> Double, TEXT -> String, BIT -> Boolean,
-- DATETIME -> DateTime.
CREATE TABLE ProductMaster (groupcode TEXT, ProductId INTEGER, ProductType INTEGER, ProductCode TEXT, ProductName TEXT, ProductDisp TEXT, ProductKana TEXT, ProductGroup INTEGER, CreationDate DATETIME, ExpirationType INTEGER, ExpirationDate DATETIME, ExpirationText TEXT, CapacityValue DOUBLE, CapacityUnit TEXT, ContaminationShow BIT, ContaminationText TEXT, StorageProcedure TEXT, LabelWeightText TEXT, LabelWeightValue DOUBLE, SellerId INTEGER, ProcessorId INTEGER, ImporterId INTEGER, ManufacturerId INTEGER, Label TEXT, Recipe TEXT, Remarks TEXT, AddDate DATETIME, AddUser TEXT, Assortment BIT, NutritionLabelIndx INTEGER, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE ProductDetail (groupcode TEXT, ProductId INTEGER, DetailNo INTEGER, ChildProductType INTEGER, ChildProductId INTEGER, FoodId INTEGER, FoodNumber TEXT, Weight DOUBLE, Origin TEXT, UsageName TEXT, Gmo INTEGER, DispOrder INTEGER, UpdateDate DATETIME, UpdateUser TEXT, AddDate DATETIME, AddUser TEXT, AnbunKbn BIT, AnbunOya INTEGER);
CREATE TABLE ProductGroupMaster (groupcode TEXT, ProductType INTEGER, GroupId INTEGER, GroupName TEXT, DispOrder INTEGER, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE CompanyMaster (CompanyId INTEGER, CompanyCode TEXT, CompanyName TEXT, CompanyKana TEXT, PostNo TEXT, Address1 TEXT, Address2 TEXT, IsSeller BIT, IsProcessor BIT, IsImporter BIT, IsManufacturer BIT, ManufacturerNo TEXT, Remarks TEXT, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE AllergyMaster (AllergyCategory TEXT, AllergyKbn INTEGER, AllergyName TEXT, ShortName TEXT, DispIngredient TEXT, DispAdditive TEXT, Sort INTEGER, DefDispIngredient TEXT, DefDispAdditive TEXT);
CREATE TABLE FoodGroupMaster (MajorGroupId INTEGER, MajorGroupName TEXT, MinorGroupId INTEGER, MinorGroupName TEXT, GroupName TEXT, IsAnimal BIT, IsCereals BIT);
CREATE TABLE FoodIngredientMaster (FoodId INTEGER, FoodNumber TEXT, FoodName TEXT, FoodDisp TEXT, IngredientName TEXT, Furigana TEXT, Origin TEXT, MajorClassificationId INTEGER, MinorClassificationId INTEGER, ScrappageRate DOUBLE, WeightChangeRate DOUBLE, Weight DOUBLE, Cost DOUBLE, Gmo INTEGER, Bikou TEXT, Source TEXT, NotUse BIT, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveMaster (FoodId INTEGER, FoodNumber TEXT, FoodName TEXT, FoodDisp TEXT, IngredientName TEXT, Furigana TEXT, Origin TEXT, MajorClassificationId INTEGER, MinorClassificationId INTEGER, ScrappageRate DOUBLE, WeightChangeRate DOUBLE, Weight DOUBLE, Cost DOUBLE, Gmo INTEGER, Bikou TEXT, Source TEXT, NotUse BIT, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodIngredientAllergy (FoodId INTEGER, AllergyCategory TEXT, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveAllergy (FoodId INTEGER, AllergyCategory TEXT, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveUsage (FoodId INTEGER, UsageNo INTEGER, UsageName TEXT, AddDate DATETIME, AddUser TEXT);
CREATE TABLE FoodUsageMaster (UsageId INTEGER, UsageName TEXT, DispType INTEGER, DispOrder INTEGER);
CREATE TABLE FoodIngredientChartTomato (FoodId INTEGER, FoodNumber TEXT, Calorie DOUBLE, CalorieKJ DOUBLE, Moisture DOUBLE, Protein DOUBLE, Fat DOUBLE, CarboHydrate DOUBLE, Ash DOUBLE, Sodium DOUBLE, Potassium DOUBLE, Calcium DOUBLE, Magnesium DOUBLE, Phosphorus DOUBLE, Iron DOUBLE, Zinc DOUBLE, Copper DOUBLE, Retinol DOUBLE, Carotin DOUBLE, RetinolEquivalance DOUBLE, VitaminD DOUBLE, VitaminK DOUBLE, VitaminB1 DOUBLE, VitaminB2 DOUBLE, Niacin DOUBLE, NiacinEquivalent DOUBLE, VitaminB6 DOUBLE, VitaminB12 DOUBLE, FolicAcid DOUBLE, PantothenicAcid DOUBLE, VitaminC DOUBLE, FattyAcidSaturation DOUBLE, zzFattyAcidMonobalency DOUBLE, zzFattyAcidPolyvalence DOUBLE, Cholestrol DOUBLE, DietaryFiberGross DOUBLE, SaltSuitableQuantity DOUBLE, Manganese DOUBLE, GreenAndYellowVegetableFlag INTEGER, Flag1 INTEGER, Flag2 INTEGER, Flag3 INTEGER, Flag4 INTEGER, Flag5 INTEGER, Comment1 TEXT, Comment2 TEXT, CarotinAlpha DOUBLE, CarotinBeta INTEGER, Criptokisantin DOUBLE, BetaCarotinEquivalence DOUBLE, TocopherolAlpha DOUBLE, TocopherolBeta DOUBLE, TocopherolGamma DOUBLE, TocopherolDelta DOUBLE, AminoAcidProtein DOUBLE, Triacylglycerol DOUBLE, Iodine DOUBLE, Selenium DOUBLE, Chromium DOUBLE, Moriputen DOUBLE, Piochin DOUBLE, Choavlm DOUBLE, Alc DOUBLE, Nitra DOUBLE, Thebrn DOUBLE, Caffn DOUBLE, Tan DOUBLE, Polyphent DOUBLE, Aceac DOUBLE, CookingOil DOUBLE, Oa DOUBLE, WeightChange DOUBLE, Situryoutansui DOUBLE, Sasihikitansui DOUBLE, Toualc DOUBLE, Tousitu DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveChartTomato (FoodId INTEGER, FoodNumber TEXT, Calorie DOUBLE, CalorieKJ DOUBLE, Moisture DOUBLE, Protein DOUBLE, Fat DOUBLE, CarboHydrate DOUBLE, Ash DOUBLE, Sodium DOUBLE, Potassium DOUBLE, Calcium DOUBLE, Magnesium DOUBLE, Phosphorus DOUBLE, Iron DOUBLE, Zinc DOUBLE, Copper DOUBLE, Retinol DOUBLE, Carotin DOUBLE, RetinolEquivalance DOUBLE, VitaminD DOUBLE, VitaminK DOUBLE, VitaminB1 DOUBLE, VitaminB2 DOUBLE, Niacin DOUBLE, NiacinEquivalent DOUBLE, VitaminB6 DOUBLE, VitaminB12 DOUBLE, FolicAcid DOUBLE, PantothenicAcid DOUBLE, VitaminC DOUBLE, FattyAcidSaturation DOUBLE, zzFattyAcidMonobalency DOUBLE, zzFattyAcidPolyvalence DOUBLE, Cholestrol DOUBLE, DietaryFiberGross DOUBLE, SaltSuitableQuantity DOUBLE, Manganese DOUBLE, GreenAndYellowVegetableFlag INTEGER, Flag1 INTEGER, Flag2 INTEGER, Flag3 INTEGER, Flag4 INTEGER, Flag5 INTEGER, Comment1 TEXT, Comment2 TEXT, CarotinAlpha DOUBLE, CarotinBeta INTEGER, Criptokisantin DOUBLE, BetaCarotinEquivalence DOUBLE, TocopherolAlpha DOUBLE, TocopherolBeta DOUBLE, TocopherolGamma DOUBLE, TocopherolDelta DOUBLE, AminoAcidProtein DOUBLE, Triacylglycerol DOUBLE, Iodine DOUBLE, Selenium DOUBLE, Chromium DOUBLE, Moriputen DOUBLE, Piochin DOUBLE, Choavlm DOUBLE, Alc DOUBLE, Nitra DOUBLE, Thebrn DOUBLE, Caffn DOUBLE, Tan DOUBLE, Polyphent DOUBLE, Aceac DOUBLE, CookingOil DOUBLE, Oa DOUBLE, WeightChange DOUBLE, Situryoutansui DOUBLE, Sasihikitansui DOUBLE, Toualc DOUBLE, Tousitu DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodIngredientChartAmino (FoodId INTEGER, FoodNumber TEXT, Protein DOUBLE, Isoleucine DOUBLE, Leucine DOUBLE, Lysine DOUBLE, Methionine DOUBLE, Cysteine DOUBLE, SulfurAminoAcidTotal DOUBLE, Phenylalanine DOUBLE, Thyrosin DOUBLE, AromaticAminoAcidTotal DOUBLE, Threonine DOUBLE, Triptophan DOUBLE, Valine DOUBLE, Histidine DOUBLE, Arginine DOUBLE, Alanine DOUBLE, AsparticAcid DOUBLE, GlutamicAcid DOUBLE, Glycine DOUBLE, Proline DOUBLE, Ceric DOUBLE, Moisture DOUBLE, AminoAcidProtein DOUBLE, AminoAcidTotal DOUBLE, Ammonia DOUBLE, SurplusAmmonia DOUBLE, Hydroxyproline DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveChartAmino (FoodId INTEGER, FoodNumber TEXT, Protein DOUBLE, Isoleucine DOUBLE, Leucine DOUBLE, Lysine DOUBLE, Methionine DOUBLE, Cysteine DOUBLE, SulfurAminoAcidTotal DOUBLE, Phenylalanine DOUBLE, Thyrosin DOUBLE, AromaticAminoAcidTotal DOUBLE, Threonine DOUBLE, Triptophan DOUBLE, Valine DOUBLE, Histidine DOUBLE, Arginine DOUBLE, Alanine DOUBLE, AsparticAcid DOUBLE, GlutamicAcid DOUBLE, Glycine DOUBLE, Proline DOUBLE, Ceric DOUBLE, Moisture DOUBLE, AminoAcidProtein DOUBLE, AminoAcidTotal DOUBLE, Ammonia DOUBLE, SurplusAmmonia DOUBLE, Hydroxyproline DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodIngredientChartFatty (FoodId INTEGER, FoodNumber TEXT, ButyricAcid DOUBLE, HexanoicAcid DOUBLE, OctanoicAcid DOUBLE, DecanoicAcid DOUBLE, DecenoicAcid DOUBLE, LauricAcid DOUBLE, MyristicAcid DOUBLE, MyristoleicAcid DOUBLE, PentaDecanoicAcid DOUBLE, o15_0ant DOUBLE, PentaDecenoicAcid DOUBLE, PalmiticAcid DOUBLE, o16_0iso DOUBLE, PalmetoleicAcid DOUBLE, Hexadecatrienoicacid DOUBLE, HeptadecanoicAcid DOUBLE, o17_0ant DOUBLE, HeptadecenoicAcid DOUBLE, StearicAcid DOUBLE, OleicAcid DOUBLE, LinoleicAcid DOUBLE, LinolenicAcid DOUBLE, GammaLinolenicAcid DOUBLE, OctadecatetraenoicAcid DOUBLE, ArachicAcid DOUBLE, IcosenoicAcid DOUBLE, IcosadienoicAcid DOUBLE, IcosatrienoicAcid DOUBLE, IcosatrienoicAcidn3 DOUBLE, IcosatetraenoicAcid DOUBLE, ArachidonicAcid DOUBLE, IcosapentaenoicAcid DOUBLE, BehenicAcid DOUBLE, DocosenoicAcid DOUBLE, DocosadienoicAcid DOUBLE, DocosapentaenoicAcidN3 DOUBLE, DocosapentaenoicAcidN6 DOUBLE, DocosahexaenoicAcid DOUBLE, LignocericAcid DOUBLE, TetracosenoicAcid DOUBLE, HeptanoicAcid DOUBLE, TridecanoicAcid DOUBLE, HexadecadienoicAcid DOUBLE, HexadecatetraenoicAcid DOUBLE, HenicosapentaenoicAcidN3 DOUBLE, DocosatetraenoicAcid DOUBLE, n3Polyvalent DOUBLE, n6Polyvalent DOUBLE, Triacylglycerol DOUBLE, F18D1Total DOUBLE, SysVaccenicAcid DOUBLE, Octadecatrienoate DOUBLE, Heputadekajien DOUBLE, Octadecadienoic DOUBLE, UnidentifiedFatty DOUBLE, FattyTotal DOUBLE, FattyAcidSaturation DOUBLE, FattyAcidMonobalency DOUBLE, FattyAcidPolyvalence DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveChartFatty (FoodId INTEGER, FoodNumber TEXT, ButyricAcid DOUBLE, HexanoicAcid DOUBLE, OctanoicAcid DOUBLE, DecanoicAcid DOUBLE, DecenoicAcid DOUBLE, LauricAcid DOUBLE, MyristicAcid DOUBLE, MyristoleicAcid DOUBLE, PentaDecanoicAcid DOUBLE, o15_0ant DOUBLE, PentaDecenoicAcid DOUBLE, PalmiticAcid DOUBLE, o16_0iso DOUBLE, PalmetoleicAcid DOUBLE, Hexadecatrienoicacid DOUBLE, HeptadecanoicAcid DOUBLE, o17_0ant DOUBLE, HeptadecenoicAcid DOUBLE, StearicAcid DOUBLE, OleicAcid DOUBLE, LinoleicAcid DOUBLE, LinolenicAcid DOUBLE, GammaLinolenicAcid DOUBLE, OctadecatetraenoicAcid DOUBLE, ArachicAcid DOUBLE, IcosenoicAcid DOUBLE, IcosadienoicAcid DOUBLE, IcosatrienoicAcid DOUBLE, IcosatrienoicAcidn3 DOUBLE, IcosatetraenoicAcid DOUBLE, ArachidonicAcid DOUBLE, IcosapentaenoicAcid DOUBLE, BehenicAcid DOUBLE, DocosenoicAcid DOUBLE, DocosadienoicAcid DOUBLE, DocosapentaenoicAcidN3 DOUBLE, DocosapentaenoicAcidN6 DOUBLE, DocosahexaenoicAcid DOUBLE, LignocericAcid DOUBLE, TetracosenoicAcid DOUBLE, HeptanoicAcid DOUBLE, TridecanoicAcid DOUBLE, HexadecadienoicAcid DOUBLE, HexadecatetraenoicAcid DOUBLE, HenicosapentaenoicAcidN3 DOUBLE, DocosatetraenoicAcid DOUBLE, n3Polyvalent DOUBLE, n6Polyvalent DOUBLE, Triacylglycerol DOUBLE, F18D1Total DOUBLE, SysVaccenicAcid DOUBLE, Octadecatrienoate DOUBLE, Heputadekajien DOUBLE, Octadecadienoic DOUBLE, UnidentifiedFatty DOUBLE, FattyTotal DOUBLE, FattyAcidSaturation DOUBLE, FattyAcidMonobalency DOUBLE, FattyAcidPolyvalence DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodIngredientChartCar (FoodId INTEGER, FoodNumber TEXT, Water DOUBLE, Choavlm DOUBLE, Starch DOUBLE, Glus DOUBLE, Frus DOUBLE, Gals DOUBLE, Sucs DOUBLE, Mals DOUBLE, Lacs DOUBLE, Tres DOUBLE, ChoavlTotal DOUBLE, Sortl DOUBLE, Mantl DOUBLE, Forac DOUBLE, Aceac DOUBLE, Glyclac DOUBLE, Lacac DOUBLE, Glucac DOUBLE, Oxalac DOUBLE, Malonicac DOUBLE, Sucac DOUBLE, Fumac DOUBLE, Malac DOUBLE, Tarac DOUBLE, Gluakac DOUBLE, Citac DOUBLE, Salac DOUBLE, Pchouac DOUBLE, Caffac DOUBLE, Ferac DOUBLE, Chlrac DOUBLE, Quinac DOUBLE, Orotic DOUBLE, OaTotal DOUBLE, Pirogurutamin DOUBLE, Puropion DOUBLE, Suiyousei DOUBLE, DietaryFiberInsolubility DOUBLE, HighDietaryFiberWaterSolubility DOUBLE, LowDietaryFiberWaterSolubility DOUBLE, Nansyoukasei DOUBLE, DietaryFiberGross DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodAdditiveChartCar (FoodId INTEGER, FoodNumber TEXT, Water DOUBLE, Choavlm DOUBLE, Starch DOUBLE, Glus DOUBLE, Frus DOUBLE, Gals DOUBLE, Sucs DOUBLE, Mals DOUBLE, Lacs DOUBLE, Tres DOUBLE, ChoavlTotal DOUBLE, Sortl DOUBLE, Mantl DOUBLE, Forac DOUBLE, Aceac DOUBLE, Glyclac DOUBLE, Lacac DOUBLE, Glucac DOUBLE, Oxalac DOUBLE, Malonicac DOUBLE, Sucac DOUBLE, Fumac DOUBLE, Malac DOUBLE, Tarac DOUBLE, Gluakac DOUBLE, Citac DOUBLE, Salac DOUBLE, Pchouac DOUBLE, Caffac DOUBLE, Ferac DOUBLE, Chlrac DOUBLE, Quinac DOUBLE, Orotic DOUBLE, OaTotal DOUBLE, Pirogurutamin DOUBLE, Puropion DOUBLE, Suiyousei DOUBLE, DietaryFiberInsolubility DOUBLE, HighDietaryFiberWaterSolubility DOUBLE, LowDietaryFiberWaterSolubility DOUBLE, Nansyoukasei DOUBLE, DietaryFiberGross DOUBLE, AddDate DATETIME, AddUser TEXT, UpdateDate DATETIME, UpdateUser TEXT);
CREATE TABLE FoodLabelItem (ItemCode TEXT, ItemName TEXT, DispName TEXT, DispOrderDefault INTEGER, DispOrder INTEGER, LabelShow BIT);
CREATE TABLE NutritionItem (ItemId INTEGER, ItemType INTEGER, ItemCode TEXT, ItemName TEXT, DispName TEXT, Unit TEXT, DecimalDigit INTEGER, DispRow INTEGER, DispCol INTEGER, DispStyle INTEGER, DispOrder INTEGER, DispOrderDefault INTEGER, IsEditable BIT, IsShowLabel BIT);
CREATE TABLE LogTbl (Kbn INTEGER, ClassName TEXT, Message TEXT, GroupCode TEXT, UserId TEXT, AddDate DATETIME);
-- The allergens a label names: AllergyKbn 1 the specified raw materials, 2 the recommended ones (the ones
-- UpdateLabelIn blanks). DispIngredient/DispAdditive are the label wording, DefDisp* the defaults they return to.
INSERT INTO AllergyMaster (AllergyCategory, AllergyKbn, AllergyName, ShortName, DispIngredient, DispAdditive, Sort, DefDispIngredient, DefDispAdditive) VALUES
('01', 1, 'えび', 'えび', 'えび', 'えび由来', 1, 'えび', 'えび由来'),
('02', 1, 'かに', 'かに', 'かに', 'かに由来', 2, 'かに', 'かに由来'),
('03', 1, 'くるみ', 'くるみ', 'くるみ', 'くるみ由来', 3, 'くるみ', 'くるみ由来'),
('04', 1, '小麦', '小麦', '小麦', '小麦由来', 4, '小麦', '小麦由来'),
('05', 1, 'そば', 'そば', 'そば', 'そば由来', 5, 'そば', 'そば由来'),
('06', 1, '卵', '卵', '卵', '卵由来', 6, '卵', '卵由来'),
('07', 1, '乳', '乳', '乳', '乳由来', 7, '乳', '乳由来'),
('08', 1, '落花生', '落花生', '落花生', '落花生由来', 8, '落花生', '落花生由来'),
('09', 2, 'アーモンド', 'アーモンド', 'アーモンド', 'アーモンド由来', 9, 'アーモンド', 'アーモンド由来'),
('10', 2, 'あわび', 'あわび', 'あわび', 'あわび由来', 10, 'あわび', 'あわび由来'),
('11', 2, 'いか', 'いか', 'いか', 'いか由来', 11, 'いか', 'いか由来'),
('12', 2, 'いくら', 'いくら', 'いくら', 'いくら由来', 12, 'いくら', 'いくら由来'),
('13', 2, 'オレンジ', 'オレンジ', 'オレンジ', 'オレンジ由来', 13, 'オレンジ', 'オレンジ由来'),
('14', 2, 'カシューナッツ', 'カシュー', 'カシューナッツ', 'カシューナッツ由来', 14, 'カシューナッツ', 'カシューナッツ由来'),
('15', 2, 'キウイフルーツ', 'キウイ', 'キウイフルーツ', 'キウイフルーツ由来', 15, 'キウイフルーツ', 'キウイフルーツ由来'),
('16', 2, '牛肉', '牛肉', '牛肉', '牛肉由来', 16, '牛肉', '牛肉由来'),
('17', 2, 'ごま', 'ごま', 'ごま', 'ごま由来', 17, 'ごま', 'ごま由来'),
('18', 2, 'さけ', 'さけ', 'さけ', 'さけ由来', 18, 'さけ', 'さけ由来'),
('19', 2, 'さば', 'さば', 'さば', 'さば由来', 19, 'さば', 'さば由来'),
('20', 2, '大豆', '大豆', '大豆', '大豆由来', 20, '大豆', '大豆由来'),
('21', 2, '鶏肉', '鶏肉', '鶏肉', '鶏肉由来', 21, '鶏肉', '鶏肉由来'),
('22', 2, 'バナナ', 'バナナ', 'バナナ', 'バナナ由来', 22, 'バナナ', 'バナナ由来'),
('23', 2, '豚肉', '豚肉', '豚肉', '豚肉由来', 23, '豚肉', '豚肉由来'),
('24', 2, 'マカダミアナッツ', 'マカダミア', 'マカダミアナッツ', 'マカダミアナッツ由来', 24, 'マカダミアナッツ', 'マカダミアナッツ由来'),
('25', 2, 'もも', 'もも', 'もも', 'もも由来', 25, 'もも', 'もも由来'),
('26', 2, 'やまいも', 'やまいも', 'やまいも', 'やまいも由来', 26, 'やまいも', 'やまいも由来'),
('27', 2, 'りんご', 'りんご', 'りんご', 'りんご由来', 27, 'りんご', 'りんご由来'),
('28', 2, 'ゼラチン', 'ゼラチン', 'ゼラチン', 'ゼラチン由来', 28, 'ゼラチン', 'ゼラチン由来');
-- The food groups a material belongs to (MinorClassificationId): major 1 fresh and 2 processed foods (FoodTypes),
-- minor = major * 100 + group; additives in 301.
INSERT INTO FoodGroupMaster (MajorGroupId, MajorGroupName, MinorGroupId, MinorGroupName, GroupName, IsAnimal, IsCereals) VALUES
(1, '生鮮食品', 101, '穀類', '穀類', 0, 1),
(1, '生鮮食品', 102, 'いも及びでん粉類', 'いも及びでん粉類', 0, 0),
(1, '生鮮食品', 103, '砂糖及び甘味類', '砂糖及び甘味類', 0, 0),
(1, '生鮮食品', 104, '豆類', '豆類', 0, 0),
(1, '生鮮食品', 105, '種実類', '種実類', 0, 0),
(1, '生鮮食品', 106, '野菜類', '野菜類', 0, 0),
(1, '生鮮食品', 107, '果実類', '果実類', 0, 0),
(1, '生鮮食品', 108, 'きのこ類', 'きのこ類', 0, 0),
(1, '生鮮食品', 109, '藻類', '藻類', 0, 0),
(1, '生鮮食品', 110, '魚介類', '魚介類', 1, 0),
(1, '生鮮食品', 111, '肉類', '肉類', 1, 0),
(1, '生鮮食品', 112, '卵類', '卵類', 1, 0),
(1, '生鮮食品', 113, '乳類', '乳類', 1, 0),
(1, '生鮮食品', 114, '油脂類', '油脂類', 0, 0),
(1, '生鮮食品', 115, '菓子類', '菓子類', 0, 0),
(1, '生鮮食品', 116, 'し好飲料類', 'し好飲料類', 0, 0),
(1, '生鮮食品', 117, '調味料及び香辛料類', '調味料及び香辛料類', 0, 0),
(1, '生鮮食品', 118, '調理済み流通食品類', '調理済み流通食品類', 0, 0),
(2, '加工食品', 201, '穀類', '穀類', 0, 1),
(2, '加工食品', 202, 'いも及びでん粉類', 'いも及びでん粉類', 0, 0),
(2, '加工食品', 203, '砂糖及び甘味類', '砂糖及び甘味類', 0, 0),
(2, '加工食品', 204, '豆類', '豆類', 0, 0),
(2, '加工食品', 205, '種実類', '種実類', 0, 0),
(2, '加工食品', 206, '野菜類', '野菜類', 0, 0),
(2, '加工食品', 207, '果実類', '果実類', 0, 0),
(2, '加工食品', 208, 'きのこ類', 'きのこ類', 0, 0),
(2, '加工食品', 209, '藻類', '藻類', 0, 0),
(2, '加工食品', 210, '魚介類', '魚介類', 1, 0),
(2, '加工食品', 211, '肉類', '肉類', 1, 0),
(2, '加工食品', 212, '卵類', '卵類', 1, 0),
(2, '加工食品', 213, '乳類', '乳類', 1, 0),
(2, '加工食品', 214, '油脂類', '油脂類', 0, 0),
(2, '加工食品', 215, '菓子類', '菓子類', 0, 0),
(2, '加工食品', 216, 'し好飲料類', 'し好飲料類', 0, 0),
(2, '加工食品', 217, '調味料及び香辛料類', '調味料及び香辛料類', 0, 0),
(2, '加工食品', 218, '調理済み流通食品類', '調理済み流通食品類', 0, 0),
(3, '添加物', 301, '食品添加物', '食品添加物', 0, 0);
-- The additive usages: DispType 1 (UsageDispTypes.WithUsage) the usages a label names with the substance,
-- 2 (ShowUsage) the collective names a label may give instead of the substances.
INSERT INTO FoodUsageMaster (UsageId, UsageName, DispType, DispOrder) VALUES
(1, '甘味料', 1, 1),
(2, '着色料', 1, 2),
(3, '保存料', 1, 3),
(4, '増粘剤', 1, 4),
(5, '酸化防止剤', 1, 5),
(6, '発色剤', 1, 6),
(7, '漂白剤', 1, 7),
(8, '防かび剤', 1, 8),
(9, 'イーストフード', 2, 9),
(10, 'ガムベース', 2, 10),
(11, 'かんすい', 2, 11),
(12, '苦味料', 2, 12),
(13, '酵素', 2, 13),
(14, '光沢剤', 2, 14),
(15, '香料', 2, 15),
(16, '酸味料', 2, 16),
(17, '軟化剤', 2, 17),
(18, '調味料', 2, 18),
(19, '豆腐用凝固剤', 2, 19),
(20, '乳化剤', 2, 20),
(21, 'pH調整剤', 2, 21),
(22, '膨脹剤', 2, 22);
-- The label lines (ItemCode as the label code reads it).
INSERT INTO FoodLabelItem (ItemCode, ItemName, DispName, DispOrderDefault, DispOrder, LabelShow) VALUES
('Name', '名称', '名称', 1, 1, 1),
('Ingredient', '原材料名', '原材料名', 2, 2, 1),
('Additive', '添加物', '添加物', 3, 3, 1),
('Origin', '原料原産地名', '原料原産地名', 4, 4, 1);
-- The nutrients shown for a material and on a label: ItemType 1 the general nutrients (ItemCode the
-- FoodIngredientTomato property, ItemName its name), the label ones the five a nutrition label must give.
INSERT INTO NutritionItem (ItemId, ItemType, ItemCode, ItemName, DispName, Unit, DecimalDigit, DispRow, DispCol, DispStyle, DispOrder, DispOrderDefault, IsEditable, IsShowLabel) VALUES
(1, 1, 'Calorie', 'エネルギー', '', 'kcal', 0, 1, 1, 0, 1, 1, 1, 1),
(2, 1, 'CalorieKJ', 'エネルギー(kj)', '', 'kJ', 0, 2, 1, 0, 2, 2, 1, 0),
(3, 1, 'Moisture', '水分', '', 'g', 1, 3, 1, 0, 3, 3, 1, 0),
(4, 1, 'Protein', 'たんぱく質', '', 'g', 1, 4, 1, 0, 4, 4, 1, 1),
(5, 1, 'Fat', '脂質', '', 'g', 1, 5, 1, 0, 5, 5, 1, 1),
(6, 1, 'CarboHydrate', '炭水化物', '', 'g', 1, 6, 1, 0, 6, 6, 1, 1),
(7, 1, 'Ash', '灰分', '', 'g', 1, 7, 1, 0, 7, 7, 1, 0),
(8, 1, 'Sodium', 'ナトリウム', '', 'mg', 1, 8, 1, 0, 8, 8, 1, 0),
(9, 1, 'Potassium', 'カリウム', '', 'mg', 1, 9, 1, 0, 9, 9, 1, 0),
(10, 1, 'Calcium', 'カルシウム', '', 'mg', 1, 10, 1, 0, 10, 10, 1, 0),
(11, 1, 'Magnesium', 'マグネシウム', '', 'mg', 1, 11, 1, 0, 11, 11, 1, 0),
(12, 1, 'Phosphorus', 'リン', '', 'mg', 1, 12, 1, 0, 12, 12, 1, 0),
(13, 1, 'Iron', '鉄', '', 'mg', 1, 13, 1, 0, 13, 13, 1, 0),
(14, 1, 'Zinc', '亜鉛', '', 'mg', 1, 14, 1, 0, 14, 14, 1, 0),
(15, 1, 'Copper', '銅', '', 'mg', 1, 15, 1, 0, 15, 15, 1, 0),
(16, 1, 'Retinol', 'レチノール', '', 'μg', 0, 16, 1, 0, 16, 16, 1, 0),
(17, 1, 'Carotin', 'カロテン', '', 'μg', 0, 17, 1, 0, 17, 17, 1, 0),
(18, 1, 'RetinolEquivalance', 'レチノール当量', '', 'μg', 0, 18, 1, 0, 18, 18, 1, 0),
(19, 1, 'VitaminD', 'ビタミンD', '', 'μg', 0, 19, 1, 0, 19, 19, 1, 0),
(20, 1, 'VitaminK', 'ビタミンK', '', 'μg', 0, 20, 1, 0, 20, 20, 1, 0),
(21, 1, 'VitaminB1', 'ビタミンB1', '', 'mg', 1, 21, 1, 0, 21, 21, 1, 0),
(22, 1, 'VitaminB2', 'ビタミンB2', '', 'mg', 1, 22, 1, 0, 22, 22, 1, 0),
(23, 1, 'Niacin', 'ナイアシン', '', 'mg', 1, 23, 1, 0, 23, 23, 1, 0),
(24, 1, 'NiacinEquivalent', 'ナイアシン当量', '', 'mg', 1, 24, 1, 0, 24, 24, 1, 0),
(25, 1, 'VitaminB6', 'ビタミンB6', '', 'mg', 1, 25, 1, 0, 25, 25, 1, 0),
(26, 1, 'VitaminB12', 'ビタミンB12', '', 'μg', 0, 1, 2, 0, 26, 26, 1, 0),
(27, 1, 'FolicAcid', '葉酸', '', 'μg', 0, 2, 2, 0, 27, 27, 1, 0),
(28, 1, 'PantothenicAcid', 'パントテン酸', '', 'mg', 1, 3, 2, 0, 28, 28, 1, 0),
(29, 1, 'VitaminC', 'ビタミンC', '', 'mg', 1, 4, 2, 0, 29, 29, 1, 0),
(30, 1, 'FattyAcidSaturation', '飽和脂肪酸', '', 'g', 1, 5, 2, 0, 30, 30, 1, 0),
(31, 1, 'FattyAcidMonobalency', '一価不飽和脂肪酸', '', 'g', 1, 6, 2, 0, 31, 31, 1, 0),
(32, 1, 'FattyAcidPolyvalence', '多価不飽和脂肪酸', '', 'g', 1, 7, 2, 0, 32, 32, 1, 0),
(33, 1, 'Cholestrol', 'コレステロール', '', 'mg', 1, 8, 2, 0, 33, 33, 1, 0),
(34, 1, 'DietaryFiberGross', '食物繊維総量', '', 'g', 1, 9, 2, 0, 34, 34, 1, 0),
(35, 1, 'SaltSuitableQuantity', '食塩相当量', '', 'g', 1, 10, 2, 0, 35, 35, 1, 1),
(36, 1, 'Manganese', 'マンガン', '', 'mg', 1, 11, 2, 0, 36, 36, 1, 0),
(37, 1, 'CarotinAlpha', 'カロテン・アルファ', '', 'μg', 0, 12, 2, 0, 37, 37, 1, 0),
(38, 1, 'CarotinBeta', 'カロテン・ベータ', '', 'μg', 0, 13, 2, 0, 38, 38, 1, 0),
(39, 1, 'Criptokisantin', 'クリプトキサンチン', '', 'μg', 0, 14, 2, 0, 39, 39, 1, 0),
(40, 1, 'BetaCarotinEquivalence', 'β-カロテン当量', '', 'μg', 0, 15, 2, 0, 40, 40, 1, 0),
(41, 1, 'TocopherolAlpha', 'トコフェロール・アルファ', '', 'mg', 1, 16, 2, 0, 41, 41, 1, 0),
(42, 1, 'TocopherolBeta', 'トコフェロール・ベータ', '', 'mg', 1, 17, 2, 0, 42, 42, 1, 0),
(43, 1, 'TocopherolGamma', 'トコフェロール・ガンマ', '', 'mg', 1, 18, 2, 0, 43, 43, 1, 0),
(44, 1, 'TocopherolDelta', 'トコフェロール・デルタ', '', 'mg', 1, 19, 2, 0, 44, 44, 1, 0),
(45, 1, 'AminoAcidProtein', 'アミノ酸組成によるたんぱく質', '', 'g', 1, 20, 2, 0, 45, 45, 1, 0),
(46, 1, 'Triacylglycerol', 'トリアシルグリセロール当量', '', 'g', 1, 21, 2, 0, 46, 46, 1, 0),
(47, 1, 'Iodine', 'ヨウ素', '', 'μg', 0, 22, 2, 0, 47, 47, 1, 0),
(48, 1, 'Selenium', 'セレン', '', 'μg', 0, 23, 2, 0, 48, 48, 1, 0),
(49, 1, 'Chromium', 'クロム', '', 'μg', 0, 24, 2, 0, 49, 49, 1, 0),
(50, 1, 'Moriputen', 'モリブデン', '', 'μg', 0, 25, 2, 0, 50, 50, 1, 0),
(51, 1, 'Piochin', 'ピオチン', '', 'μg', 0, 1, 3, 0, 51, 51, 1, 0),
(52, 1, 'Choavlm', '有機酸(LM)', '', 'g', 1, 2, 3, 0, 52, 52, 1, 0),
(53, 1, 'Alc', 'アルコール(LA)', '', 'g', 1, 3, 3, 0, 53, 53, 1, 0),
(54, 1, 'Nitra', '窒素(LN)', '', 'g', 1, 4, 3, 0, 54, 54, 1, 0),
(55, 1, 'Thebrn', 'テオブロミン(LK)', '', 'g', 1, 5, 3, 0, 55, 55, 1, 0),
(56, 1, 'Caffn', 'カフェイン(LC)', '', 'g', 1, 6, 3, 0, 56, 56, 1, 0),
(57, 1, 'Tan', 'タンニン(LT)', '', 'g', 1, 7, 3, 0, 57, 57, 1, 0),
(58, 1, 'Polyphent', 'ポリフェノール(LP)', '', 'g', 1, 8, 3, 0, 58, 58, 1, 0),
(59, 1, 'Aceac', '酢酸(LS)', '', 'g', 1, 9, 3, 0, 59, 59, 1, 0),
(60, 1, 'CookingOil', '調理油', '', 'g', 1, 10, 3, 0, 60, 60, 1, 0),
(61, 1, 'Oa', '有機酸', '', 'g', 1, 11, 3, 0, 61, 61, 1, 0),
(62, 1, 'WeightChange', '可食部重量変化', '', '%', 0, 12, 3, 0, 62, 62, 1, 0),
(63, 1, 'Situryoutansui', 'SU利用可能炭水化物', '', 'g', 1, 13, 3, 0, 63, 63, 1, 0),
(64, 1, 'Sasihikitansui', '差引き利用可能炭水化物', '', 'g', 1, 14, 3, 0, 64, 64, 1, 0),
(65, 1, 'toualc', 'アルコール', '', 'g', 1, 15, 3, 0, 65, 65, 1, 0),
(66, 1, 'tousitu', '糖質', '', 'g', 1, 16, 3, 0, 66, 66, 1, 0);
