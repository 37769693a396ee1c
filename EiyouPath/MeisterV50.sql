-- The data file MeisterV50.mdb at revision 1, the oldest that FrmUpdate raises: the tables its
-- steps read. Revision 2 adds the Control* tables of ContlorDL, revision 3 converts the food data.
CREATE TABLE VerMnt (Rev INTEGER, Dt DATETIME);
INSERT INTO VerMnt (Rev) VALUES (1);
CREATE TABLE FoodGroupMaster (MajorGroupId INTEGER, MinorGroupId INTEGER, HeadNumber TEXT(2));
CREATE TABLE FoodIngredientMaster (FoodId INTEGER, FoodNumber TEXT(10), MajorClassificationId INTEGER, MinorClassificationId INTEGER);
