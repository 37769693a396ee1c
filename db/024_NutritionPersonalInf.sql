-- 024 NutritionPersonalInf: the personal-record tables. Several DL classes insert by position (VALUES with no column
-- list), so each table lists its columns in the order those inserts give them. The name and address of a person live
-- only in the converted tables (prinfonameconvet, prhistrynameconvet; PrNameConvertDL), whose item columns are laid
-- out by the control tables seeded below: a row's place in ORDER BY ino is the item column it fills.
CREATE TABLE IF NOT EXISTS prpersonalinfodata (groupcode varchar(10));
ALTER TABLE prpersonalinfodata ADD COLUMN IF NOT EXISTS personalinfoid int4, ADD COLUMN IF NOT EXISTS name
  varchar(50), ADD COLUMN IF NOT EXISTS furigana varchar(50), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF
  NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate
  timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prhistorydata (groupcode varchar(10));
ALTER TABLE prhistorydata ADD COLUMN IF NOT EXISTS historyid int4, ADD COLUMN IF NOT EXISTS personalinfoid int4, ADD
  COLUMN IF NOT EXISTS guidancedate timestamp, ADD COLUMN IF NOT EXISTS guidancestarttime varchar(50), ADD COLUMN IF
  NOT EXISTS guidanceendtime varchar(50), ADD COLUMN IF NOT EXISTS guidancenum int4, ADD COLUMN IF NOT EXISTS
  yoyakukbn int4, ADD COLUMN IF NOT EXISTS yoyakuno varchar(50), ADD COLUMN IF NOT EXISTS sex int4, ADD COLUMN IF NOT
  EXISTS umare varchar(50), ADD COLUMN IF NOT EXISTS occupationid int4, ADD COLUMN IF NOT EXISTS nutritionistid int4,
  ADD COLUMN IF NOT EXISTS doctorid int4, ADD COLUMN IF NOT EXISTS diseaseid int4, ADD COLUMN IF NOT EXISTS
  anamnesisid int4, ADD COLUMN IF NOT EXISTS inpatient int4, ADD COLUMN IF NOT EXISTS adding int4, ADD COLUMN IF NOT
  EXISTS postno varchar(10), ADD COLUMN IF NOT EXISTS adr varchar(255), ADD COLUMN IF NOT EXISTS tel varchar(55), ADD
  COLUMN IF NOT EXISTS fax varchar(55), ADD COLUMN IF NOT EXISTS mobiletel varchar(55), ADD COLUMN IF NOT EXISTS mail
  varchar(55), ADD COLUMN IF NOT EXISTS photophts varchar(255), ADD COLUMN IF NOT EXISTS facilityid int4, ADD COLUMN
  IF NOT EXISTS height float8, ADD COLUMN IF NOT EXISTS weight float8, ADD COLUMN IF NOT EXISTS elaborationkbn int4,
  ADD COLUMN IF NOT EXISTS foodallgerkbn int4, ADD COLUMN IF NOT EXISTS familykbn int4, ADD COLUMN IF NOT EXISTS
  cookingkbn int4, ADD COLUMN IF NOT EXISTS memodosing varchar(255), ADD COLUMN IF NOT EXISTS memocomplications
  varchar(255), ADD COLUMN IF NOT EXISTS bikou varchar(255), ADD COLUMN IF NOT EXISTS familyhistory1 varchar(255), ADD
  COLUMN IF NOT EXISTS familyhistory2 varchar(255), ADD COLUMN IF NOT EXISTS familyhistory3 varchar(255), ADD COLUMN
  IF NOT EXISTS familyhistory4 varchar(255), ADD COLUMN IF NOT EXISTS familyhistory5 varchar(255), ADD COLUMN IF NOT
  EXISTS familyhistory6 varchar(255), ADD COLUMN IF NOT EXISTS familyhistory7 varchar(255), ADD COLUMN IF NOT EXISTS
  familyhistory8 varchar(255), ADD COLUMN IF NOT EXISTS familyhistory9 varchar(255), ADD COLUMN IF NOT EXISTS
  familyhistory10 varchar(255), ADD COLUMN IF NOT EXISTS familyhistory11 varchar(255), ADD COLUMN IF NOT EXISTS
  familyhistory12 varchar(255), ADD COLUMN IF NOT EXISTS subjectinfo varchar(255), ADD COLUMN IF NOT EXISTS objectinfo
  varchar(255), ADD COLUMN IF NOT EXISTS assessment varchar(255), ADD COLUMN IF NOT EXISTS plan varchar(255), ADD
  COLUMN IF NOT EXISTS ensetkbn int4, ADD COLUMN IF NOT EXISTS enchange int4, ADD COLUMN IF NOT EXISTS enmount int4,
  ADD COLUMN IF NOT EXISTS coordination varchar(255), ADD COLUMN IF NOT EXISTS nextyoyakuid int4, ADD COLUMN IF NOT
  EXISTS ingestionmenuid1 int4, ADD COLUMN IF NOT EXISTS ingestionmenuid2 int4, ADD COLUMN IF NOT EXISTS
  ingestionmenuid3 int4, ADD COLUMN IF NOT EXISTS ingestionmenuid4 int4, ADD COLUMN IF NOT EXISTS ingestionmenuid5
  int4, ADD COLUMN IF NOT EXISTS doctorcomment varchar(255), ADD COLUMN IF NOT EXISTS dietpoint varchar(255), ADD
  COLUMN IF NOT EXISTS smoking int4, ADD COLUMN IF NOT EXISTS smokingnum int4, ADD COLUMN IF NOT EXISTS wardid int4,
  ADD COLUMN IF NOT EXISTS hospitalroomid int4, ADD COLUMN IF NOT EXISTS pulse int4, ADD COLUMN IF NOT EXISTS bodyfat
  float8, ADD COLUMN IF NOT EXISTS bellyaround float8, ADD COLUMN IF NOT EXISTS tergetbmi float8, ADD COLUMN IF NOT
  EXISTS tergetweight varchar(255), ADD COLUMN IF NOT EXISTS exercise varchar(255), ADD COLUMN IF NOT EXISTS pregnant
  int4, ADD COLUMN IF NOT EXISTS muscle float8, ADD COLUMN IF NOT EXISTS albumin float8, ADD COLUMN IF NOT EXISTS
  cholesterol float8, ADD COLUMN IF NOT EXISTS hemoglobin float8, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD
  COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS
  adduser varchar(10);
CREATE TABLE IF NOT EXISTS prinfonameconvet (groupcode varchar(10));
ALTER TABLE prinfonameconvet ADD COLUMN IF NOT EXISTS id int4, ADD COLUMN IF NOT EXISTS item1 varchar(255), ADD COLUMN
  IF NOT EXISTS item2 varchar(255), ADD COLUMN IF NOT EXISTS item3 varchar(255), ADD COLUMN IF NOT EXISTS item4
  varchar(255), ADD COLUMN IF NOT EXISTS item5 varchar(255), ADD COLUMN IF NOT EXISTS item6 varchar(255), ADD COLUMN
  IF NOT EXISTS item7 varchar(255), ADD COLUMN IF NOT EXISTS item8 varchar(255), ADD COLUMN IF NOT EXISTS item9
  varchar(255), ADD COLUMN IF NOT EXISTS item10 varchar(255), ADD COLUMN IF NOT EXISTS item11 varchar(255), ADD COLUMN
  IF NOT EXISTS item12 varchar(255), ADD COLUMN IF NOT EXISTS item13 varchar(255), ADD COLUMN IF NOT EXISTS item14
  varchar(255), ADD COLUMN IF NOT EXISTS item15 varchar(255), ADD COLUMN IF NOT EXISTS item16 varchar(255), ADD COLUMN
  IF NOT EXISTS item17 varchar(255), ADD COLUMN IF NOT EXISTS item18 varchar(255), ADD COLUMN IF NOT EXISTS item19
  varchar(255), ADD COLUMN IF NOT EXISTS item20 varchar(255), ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD
  COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS
  adduser varchar(10);
CREATE TABLE IF NOT EXISTS prhistrynameconvet (groupcode varchar(10));
ALTER TABLE prhistrynameconvet ADD COLUMN IF NOT EXISTS id int4, ADD COLUMN IF NOT EXISTS item1 varchar(255), ADD
  COLUMN IF NOT EXISTS item2 varchar(255), ADD COLUMN IF NOT EXISTS item3 varchar(255), ADD COLUMN IF NOT EXISTS item4
  varchar(255), ADD COLUMN IF NOT EXISTS item5 varchar(255), ADD COLUMN IF NOT EXISTS item6 varchar(255), ADD COLUMN
  IF NOT EXISTS item7 varchar(255), ADD COLUMN IF NOT EXISTS item8 varchar(255), ADD COLUMN IF NOT EXISTS item9
  varchar(255), ADD COLUMN IF NOT EXISTS item10 varchar(255), ADD COLUMN IF NOT EXISTS item11 varchar(255), ADD COLUMN
  IF NOT EXISTS item12 varchar(255), ADD COLUMN IF NOT EXISTS item13 varchar(255), ADD COLUMN IF NOT EXISTS item14
  varchar(255), ADD COLUMN IF NOT EXISTS item15 varchar(255), ADD COLUMN IF NOT EXISTS item16 varchar(255), ADD COLUMN
  IF NOT EXISTS item17 varchar(255), ADD COLUMN IF NOT EXISTS item18 varchar(255), ADD COLUMN IF NOT EXISTS item19
  varchar(255), ADD COLUMN IF NOT EXISTS item20 varchar(255), ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD
  COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS
  adduser varchar(10);
CREATE TABLE IF NOT EXISTS prdoctormaster (groupcode varchar(10));
ALTER TABLE prdoctormaster ADD COLUMN IF NOT EXISTS doctorid int4, ADD COLUMN IF NOT EXISTS doctorname varchar(127),
  ADD COLUMN IF NOT EXISTS bu varchar(127), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg
  bool, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF
  NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prnutritionistmaster (groupcode varchar(10));
ALTER TABLE prnutritionistmaster ADD COLUMN IF NOT EXISTS nutritionistid int4, ADD COLUMN IF NOT EXISTS
  nutritionistname varchar(50), ADD COLUMN IF NOT EXISTS bu varchar(50), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD
  COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS
  updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prfacilitymaster (groupcode varchar(10));
ALTER TABLE prfacilitymaster ADD COLUMN IF NOT EXISTS facilityid int4, ADD COLUMN IF NOT EXISTS facilityname
  varchar(127), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT
  EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate
  timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS proccupationmaster (groupcode varchar(10));
ALTER TABLE proccupationmaster ADD COLUMN IF NOT EXISTS occupationid int4, ADD COLUMN IF NOT EXISTS occupationname
  varchar(50), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT
  EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate
  timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prwardmaster (groupcode varchar(10));
ALTER TABLE prwardmaster ADD COLUMN IF NOT EXISTS wardid int4, ADD COLUMN IF NOT EXISTS wardname varchar(50), ADD
  COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT EXISTS updatedate
  timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN
  IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prhospitalroommaster (groupcode varchar(10));
ALTER TABLE prhospitalroommaster ADD COLUMN IF NOT EXISTS hospitalroomid int4, ADD COLUMN IF NOT EXISTS
  hospitalroomname varchar(255), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD
  COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS
  adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prpromisemealdata (groupcode varchar(10));
ALTER TABLE prpromisemealdata ADD COLUMN IF NOT EXISTS promisemealid int4, ADD COLUMN IF NOT EXISTS historyid int4,
  ADD COLUMN IF NOT EXISTS kindname varchar(100), ADD COLUMN IF NOT EXISTS tagetcalorie int4, ADD COLUMN IF NOT EXISTS
  proteing float8, ADD COLUMN IF NOT EXISTS fatg float8, ADD COLUMN IF NOT EXISTS carbohydrateg float8, ADD COLUMN IF
  NOT EXISTS saltg float8, ADD COLUMN IF NOT EXISTS foodconfiguration0 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration1 float8, ADD COLUMN IF NOT EXISTS foodconfiguration2 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration3 float8, ADD COLUMN IF NOT EXISTS foodconfiguration4 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration5 float8, ADD COLUMN IF NOT EXISTS foodconfiguration6 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration7 float8, ADD COLUMN IF NOT EXISTS foodconfiguration8 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration9 float8, ADD COLUMN IF NOT EXISTS foodconfiguration10 float8, ADD COLUMN IF NOT EXISTS
  foodconfiguration11 float8, ADD COLUMN IF NOT EXISTS foodconfiguration12 float8, ADD COLUMN IF NOT EXISTS
  amountprotein float8, ADD COLUMN IF NOT EXISTS amountfat float8, ADD COLUMN IF NOT EXISTS amountcarbohydrate float8,
  ADD COLUMN IF NOT EXISTS bikou varchar(100), ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS
  updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prtagetdata (groupcode varchar(10));
ALTER TABLE prtagetdata ADD COLUMN IF NOT EXISTS targetid int4, ADD COLUMN IF NOT EXISTS historyid int4, ADD COLUMN IF
  NOT EXISTS target0 float8, ADD COLUMN IF NOT EXISTS target1 float8, ADD COLUMN IF NOT EXISTS target2 float8, ADD
  COLUMN IF NOT EXISTS target3 float8, ADD COLUMN IF NOT EXISTS target4 float8, ADD COLUMN IF NOT EXISTS target5
  float8, ADD COLUMN IF NOT EXISTS target6 float8, ADD COLUMN IF NOT EXISTS target7 float8, ADD COLUMN IF NOT EXISTS
  target8 float8, ADD COLUMN IF NOT EXISTS target9 float8, ADD COLUMN IF NOT EXISTS target10 float8, ADD COLUMN IF NOT
  EXISTS target11 float8, ADD COLUMN IF NOT EXISTS target12 float8, ADD COLUMN IF NOT EXISTS target13 float8, ADD
  COLUMN IF NOT EXISTS target14 float8, ADD COLUMN IF NOT EXISTS target15 float8, ADD COLUMN IF NOT EXISTS target16
  float8, ADD COLUMN IF NOT EXISTS target17 float8, ADD COLUMN IF NOT EXISTS target18 float8, ADD COLUMN IF NOT EXISTS
  target19 float8, ADD COLUMN IF NOT EXISTS target20 float8, ADD COLUMN IF NOT EXISTS target21 float8, ADD COLUMN IF
  NOT EXISTS target22 float8, ADD COLUMN IF NOT EXISTS target23 float8, ADD COLUMN IF NOT EXISTS target24 float8, ADD
  COLUMN IF NOT EXISTS target25 float8, ADD COLUMN IF NOT EXISTS target26 float8, ADD COLUMN IF NOT EXISTS target27
  float8, ADD COLUMN IF NOT EXISTS target28 float8, ADD COLUMN IF NOT EXISTS target29 float8, ADD COLUMN IF NOT EXISTS
  target30 float8, ADD COLUMN IF NOT EXISTS target31 float8, ADD COLUMN IF NOT EXISTS target32 float8, ADD COLUMN IF
  NOT EXISTS target33 float8, ADD COLUMN IF NOT EXISTS target34 float8, ADD COLUMN IF NOT EXISTS target35 float8, ADD
  COLUMN IF NOT EXISTS target36 float8, ADD COLUMN IF NOT EXISTS target37 float8, ADD COLUMN IF NOT EXISTS target38
  float8, ADD COLUMN IF NOT EXISTS target39 float8, ADD COLUMN IF NOT EXISTS target40 float8, ADD COLUMN IF NOT EXISTS
  updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp,
  ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prloadaveragemaster (laboratoryid int4);
ALTER TABLE prloadaveragemaster ADD COLUMN IF NOT EXISTS bunkbn int4, ADD COLUMN IF NOT EXISTS calorie float8, ADD
  COLUMN IF NOT EXISTS protein float8, ADD COLUMN IF NOT EXISTS fat float8, ADD COLUMN IF NOT EXISTS carbohydrate
  float8, ADD COLUMN IF NOT EXISTS potassium float8, ADD COLUMN IF NOT EXISTS iron float8, ADD COLUMN IF NOT EXISTS
  retinolequivalance float8, ADD COLUMN IF NOT EXISTS vitaminb1 float8, ADD COLUMN IF NOT EXISTS vitaminb2 float8, ADD
  COLUMN IF NOT EXISTS vitaminc float8, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT EXISTS updatedate
  timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN
  IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prnotfooddata (groupcode varchar(10));
ALTER TABLE prnotfooddata ADD COLUMN IF NOT EXISTS notfoodid int4, ADD COLUMN IF NOT EXISTS historyid int4, ADD COLUMN
  IF NOT EXISTS foodid varchar(10), ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser
  varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prfoodhabitanswernodata (groupcode varchar(10));
ALTER TABLE prfoodhabitanswernodata ADD COLUMN IF NOT EXISTS historyid int4, ADD COLUMN IF NOT EXISTS foodhabitid
  int4, ADD COLUMN IF NOT EXISTS answerno int4, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT
  EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser
  varchar(10);
CREATE TABLE IF NOT EXISTS prinspectiondatedata (groupcode varchar(10));
ALTER TABLE prinspectiondatedata ADD COLUMN IF NOT EXISTS inspectiondateid int4, ADD COLUMN IF NOT EXISTS historyid
  int4, ADD COLUMN IF NOT EXISTS inspectiondate timestamp, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN
  IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser
  varchar(10);
CREATE TABLE IF NOT EXISTS prlaboratorydata (groupcode varchar(10));
ALTER TABLE prlaboratorydata ADD COLUMN IF NOT EXISTS laboratoryid int4, ADD COLUMN IF NOT EXISTS laboratorydateid
  int4, ADD COLUMN IF NOT EXISTS itemno1 int4, ADD COLUMN IF NOT EXISTS itemname1 text, ADD COLUMN IF NOT EXISTS tani1
  varchar(100), ADD COLUMN IF NOT EXISTS lowlimit1 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit1 varchar(100),
  ADD COLUMN IF NOT EXISTS laborator1 varchar(100), ADD COLUMN IF NOT EXISTS comment1 text, ADD COLUMN IF NOT EXISTS
  reflectflg1 bool, ADD COLUMN IF NOT EXISTS itemno2 int4, ADD COLUMN IF NOT EXISTS itemname2 text, ADD COLUMN IF NOT
  EXISTS tani2 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit2 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit2
  varchar(100), ADD COLUMN IF NOT EXISTS laborator2 varchar(100), ADD COLUMN IF NOT EXISTS comment2 text, ADD COLUMN
  IF NOT EXISTS reflectflg2 bool, ADD COLUMN IF NOT EXISTS itemno3 int4, ADD COLUMN IF NOT EXISTS itemname3 text, ADD
  COLUMN IF NOT EXISTS tani3 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit3 varchar(100), ADD COLUMN IF NOT EXISTS
  upperlimit3 varchar(100), ADD COLUMN IF NOT EXISTS laborator3 varchar(100), ADD COLUMN IF NOT EXISTS comment3 text,
  ADD COLUMN IF NOT EXISTS reflectflg3 bool, ADD COLUMN IF NOT EXISTS itemno4 int4, ADD COLUMN IF NOT EXISTS itemname4
  text, ADD COLUMN IF NOT EXISTS tani4 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit4 varchar(100), ADD COLUMN IF
  NOT EXISTS upperlimit4 varchar(100), ADD COLUMN IF NOT EXISTS laborator4 varchar(100), ADD COLUMN IF NOT EXISTS
  comment4 text, ADD COLUMN IF NOT EXISTS reflectflg4 bool, ADD COLUMN IF NOT EXISTS itemno5 int4, ADD COLUMN IF NOT
  EXISTS itemname5 text, ADD COLUMN IF NOT EXISTS tani5 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit5 varchar(100),
  ADD COLUMN IF NOT EXISTS upperlimit5 varchar(100), ADD COLUMN IF NOT EXISTS laborator5 varchar(100), ADD COLUMN IF
  NOT EXISTS comment5 text, ADD COLUMN IF NOT EXISTS reflectflg5 bool, ADD COLUMN IF NOT EXISTS itemno6 int4, ADD
  COLUMN IF NOT EXISTS itemname6 text, ADD COLUMN IF NOT EXISTS tani6 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit6
  varchar(100), ADD COLUMN IF NOT EXISTS upperlimit6 varchar(100), ADD COLUMN IF NOT EXISTS laborator6 varchar(100),
  ADD COLUMN IF NOT EXISTS comment6 text, ADD COLUMN IF NOT EXISTS reflectflg6 bool, ADD COLUMN IF NOT EXISTS itemno7
  int4, ADD COLUMN IF NOT EXISTS itemname7 text, ADD COLUMN IF NOT EXISTS tani7 varchar(100), ADD COLUMN IF NOT EXISTS
  lowlimit7 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit7 varchar(100), ADD COLUMN IF NOT EXISTS laborator7
  varchar(100), ADD COLUMN IF NOT EXISTS comment7 text, ADD COLUMN IF NOT EXISTS reflectflg7 bool, ADD COLUMN IF NOT
  EXISTS itemno8 int4, ADD COLUMN IF NOT EXISTS itemname8 text, ADD COLUMN IF NOT EXISTS tani8 varchar(100), ADD
  COLUMN IF NOT EXISTS lowlimit8 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit8 varchar(100), ADD COLUMN IF NOT
  EXISTS laborator8 varchar(100), ADD COLUMN IF NOT EXISTS comment8 text, ADD COLUMN IF NOT EXISTS reflectflg8 bool,
  ADD COLUMN IF NOT EXISTS itemno9 int4, ADD COLUMN IF NOT EXISTS itemname9 text, ADD COLUMN IF NOT EXISTS tani9
  varchar(100), ADD COLUMN IF NOT EXISTS lowlimit9 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit9 varchar(100),
  ADD COLUMN IF NOT EXISTS laborator9 varchar(100), ADD COLUMN IF NOT EXISTS comment9 text, ADD COLUMN IF NOT EXISTS
  reflectflg9 bool, ADD COLUMN IF NOT EXISTS itemno10 int4, ADD COLUMN IF NOT EXISTS itemname10 text, ADD COLUMN IF
  NOT EXISTS tani10 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit10 varchar(100), ADD COLUMN IF NOT EXISTS
  upperlimit10 varchar(100), ADD COLUMN IF NOT EXISTS laborator10 varchar(100), ADD COLUMN IF NOT EXISTS comment10
  text, ADD COLUMN IF NOT EXISTS reflectflg10 bool, ADD COLUMN IF NOT EXISTS itemno11 int4, ADD COLUMN IF NOT EXISTS
  itemname11 text, ADD COLUMN IF NOT EXISTS tani11 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit11 varchar(100), ADD
  COLUMN IF NOT EXISTS upperlimit11 varchar(100), ADD COLUMN IF NOT EXISTS laborator11 varchar(100), ADD COLUMN IF NOT
  EXISTS comment11 text, ADD COLUMN IF NOT EXISTS reflectflg11 bool, ADD COLUMN IF NOT EXISTS itemno12 int4, ADD
  COLUMN IF NOT EXISTS itemname12 text, ADD COLUMN IF NOT EXISTS tani12 varchar(100), ADD COLUMN IF NOT EXISTS
  lowlimit12 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit12 varchar(100), ADD COLUMN IF NOT EXISTS laborator12
  varchar(100), ADD COLUMN IF NOT EXISTS comment12 text, ADD COLUMN IF NOT EXISTS reflectflg12 bool, ADD COLUMN IF NOT
  EXISTS itemno13 int4, ADD COLUMN IF NOT EXISTS itemname13 text, ADD COLUMN IF NOT EXISTS tani13 varchar(100), ADD
  COLUMN IF NOT EXISTS lowlimit13 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit13 varchar(100), ADD COLUMN IF NOT
  EXISTS laborator13 varchar(100), ADD COLUMN IF NOT EXISTS comment13 text, ADD COLUMN IF NOT EXISTS reflectflg13
  bool, ADD COLUMN IF NOT EXISTS itemno14 int4, ADD COLUMN IF NOT EXISTS itemname14 text, ADD COLUMN IF NOT EXISTS
  tani14 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit14 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit14
  varchar(100), ADD COLUMN IF NOT EXISTS laborator14 varchar(100), ADD COLUMN IF NOT EXISTS comment14 text, ADD COLUMN
  IF NOT EXISTS reflectflg14 bool, ADD COLUMN IF NOT EXISTS itemno15 int4, ADD COLUMN IF NOT EXISTS itemname15 text,
  ADD COLUMN IF NOT EXISTS tani15 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit15 varchar(100), ADD COLUMN IF NOT
  EXISTS upperlimit15 varchar(100), ADD COLUMN IF NOT EXISTS laborator15 varchar(100), ADD COLUMN IF NOT EXISTS
  comment15 text, ADD COLUMN IF NOT EXISTS reflectflg15 bool, ADD COLUMN IF NOT EXISTS itemno16 int4, ADD COLUMN IF
  NOT EXISTS itemname16 text, ADD COLUMN IF NOT EXISTS tani16 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit16
  varchar(100), ADD COLUMN IF NOT EXISTS upperlimit16 varchar(100), ADD COLUMN IF NOT EXISTS laborator16 varchar(100),
  ADD COLUMN IF NOT EXISTS comment16 text, ADD COLUMN IF NOT EXISTS reflectflg16 bool, ADD COLUMN IF NOT EXISTS
  itemno17 int4, ADD COLUMN IF NOT EXISTS itemname17 text, ADD COLUMN IF NOT EXISTS tani17 varchar(100), ADD COLUMN IF
  NOT EXISTS lowlimit17 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit17 varchar(100), ADD COLUMN IF NOT EXISTS
  laborator17 varchar(100), ADD COLUMN IF NOT EXISTS comment17 text, ADD COLUMN IF NOT EXISTS reflectflg17 bool, ADD
  COLUMN IF NOT EXISTS itemno18 int4, ADD COLUMN IF NOT EXISTS itemname18 text, ADD COLUMN IF NOT EXISTS tani18
  varchar(100), ADD COLUMN IF NOT EXISTS lowlimit18 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit18 varchar(100),
  ADD COLUMN IF NOT EXISTS laborator18 varchar(100), ADD COLUMN IF NOT EXISTS comment18 text, ADD COLUMN IF NOT EXISTS
  reflectflg18 bool, ADD COLUMN IF NOT EXISTS itemno19 int4, ADD COLUMN IF NOT EXISTS itemname19 text, ADD COLUMN IF
  NOT EXISTS tani19 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit19 varchar(100), ADD COLUMN IF NOT EXISTS
  upperlimit19 varchar(100), ADD COLUMN IF NOT EXISTS laborator19 varchar(100), ADD COLUMN IF NOT EXISTS comment19
  text, ADD COLUMN IF NOT EXISTS reflectflg19 bool, ADD COLUMN IF NOT EXISTS itemno20 int4, ADD COLUMN IF NOT EXISTS
  itemname20 text, ADD COLUMN IF NOT EXISTS tani20 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit20 varchar(100), ADD
  COLUMN IF NOT EXISTS upperlimit20 varchar(100), ADD COLUMN IF NOT EXISTS laborator20 varchar(100), ADD COLUMN IF NOT
  EXISTS comment20 text, ADD COLUMN IF NOT EXISTS reflectflg20 bool, ADD COLUMN IF NOT EXISTS itemno21 int4, ADD
  COLUMN IF NOT EXISTS itemname21 text, ADD COLUMN IF NOT EXISTS tani21 varchar(100), ADD COLUMN IF NOT EXISTS
  lowlimit21 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit21 varchar(100), ADD COLUMN IF NOT EXISTS laborator21
  varchar(100), ADD COLUMN IF NOT EXISTS comment21 text, ADD COLUMN IF NOT EXISTS reflectflg21 bool, ADD COLUMN IF NOT
  EXISTS itemno22 int4, ADD COLUMN IF NOT EXISTS itemname22 text, ADD COLUMN IF NOT EXISTS tani22 varchar(100), ADD
  COLUMN IF NOT EXISTS lowlimit22 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit22 varchar(100), ADD COLUMN IF NOT
  EXISTS laborator22 varchar(100), ADD COLUMN IF NOT EXISTS comment22 text, ADD COLUMN IF NOT EXISTS reflectflg22
  bool, ADD COLUMN IF NOT EXISTS itemno23 int4, ADD COLUMN IF NOT EXISTS itemname23 text, ADD COLUMN IF NOT EXISTS
  tani23 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit23 varchar(100), ADD COLUMN IF NOT EXISTS upperlimit23
  varchar(100), ADD COLUMN IF NOT EXISTS laborator23 varchar(100), ADD COLUMN IF NOT EXISTS comment23 text, ADD COLUMN
  IF NOT EXISTS reflectflg23 bool, ADD COLUMN IF NOT EXISTS itemno24 int4, ADD COLUMN IF NOT EXISTS itemname24 text,
  ADD COLUMN IF NOT EXISTS tani24 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit24 varchar(100), ADD COLUMN IF NOT
  EXISTS upperlimit24 varchar(100), ADD COLUMN IF NOT EXISTS laborator24 varchar(100), ADD COLUMN IF NOT EXISTS
  comment24 text, ADD COLUMN IF NOT EXISTS reflectflg24 bool, ADD COLUMN IF NOT EXISTS itemno25 int4, ADD COLUMN IF
  NOT EXISTS itemname25 text, ADD COLUMN IF NOT EXISTS tani25 varchar(100), ADD COLUMN IF NOT EXISTS lowlimit25
  varchar(100), ADD COLUMN IF NOT EXISTS upperlimit25 varchar(100), ADD COLUMN IF NOT EXISTS laborator25 varchar(100),
  ADD COLUMN IF NOT EXISTS comment25 text, ADD COLUMN IF NOT EXISTS reflectflg25 bool, ADD COLUMN IF NOT EXISTS
  nyukaflg bool, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD
  COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prinspectionstatisticsdata (groupcode varchar(10));
ALTER TABLE prinspectionstatisticsdata ADD COLUMN IF NOT EXISTS inspectionstatisticsid int4, ADD COLUMN IF NOT EXISTS
  historyid int4, ADD COLUMN IF NOT EXISTS bikou text, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF
  NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser
  varchar(10);
CREATE TABLE IF NOT EXISTS prinspectionstatisticsdetaildata (groupcode varchar(10));
ALTER TABLE prinspectionstatisticsdetaildata ADD COLUMN IF NOT EXISTS inspectionstatisticsdetailid int4, ADD COLUMN IF
  NOT EXISTS inspectionstatisticsid int4, ADD COLUMN IF NOT EXISTS inspectiondateid int4, ADD COLUMN IF NOT EXISTS
  datakbn int4, ADD COLUMN IF NOT EXISTS itemno int4, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT
  EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser
  varchar(10);
CREATE TABLE IF NOT EXISTS prbalanceselectdata (groupcode varchar(10));
ALTER TABLE prbalanceselectdata ADD COLUMN IF NOT EXISTS balanceselectid int4, ADD COLUMN IF NOT EXISTS historyid
  int4, ADD COLUMN IF NOT EXISTS historydateid int4, ADD COLUMN IF NOT EXISTS select0 bool, ADD COLUMN IF NOT EXISTS
  select1 bool, ADD COLUMN IF NOT EXISTS select2 bool, ADD COLUMN IF NOT EXISTS select3 bool, ADD COLUMN IF NOT EXISTS
  select4 bool, ADD COLUMN IF NOT EXISTS select5 bool, ADD COLUMN IF NOT EXISTS select6 bool, ADD COLUMN IF NOT EXISTS
  select7 bool, ADD COLUMN IF NOT EXISTS select8 bool, ADD COLUMN IF NOT EXISTS select9 bool, ADD COLUMN IF NOT EXISTS
  select10 bool, ADD COLUMN IF NOT EXISTS select11 bool, ADD COLUMN IF NOT EXISTS select12 bool, ADD COLUMN IF NOT
  EXISTS select13 bool, ADD COLUMN IF NOT EXISTS select14 bool, ADD COLUMN IF NOT EXISTS select15 bool, ADD COLUMN IF
  NOT EXISTS select16 bool, ADD COLUMN IF NOT EXISTS select17 bool, ADD COLUMN IF NOT EXISTS select18 bool, ADD COLUMN
  IF NOT EXISTS select19 bool, ADD COLUMN IF NOT EXISTS select20 bool, ADD COLUMN IF NOT EXISTS select21 bool, ADD
  COLUMN IF NOT EXISTS select22 bool, ADD COLUMN IF NOT EXISTS select23 bool, ADD COLUMN IF NOT EXISTS select24 bool,
  ADD COLUMN IF NOT EXISTS select25 bool, ADD COLUMN IF NOT EXISTS select26 bool, ADD COLUMN IF NOT EXISTS select27
  bool, ADD COLUMN IF NOT EXISTS select28 bool, ADD COLUMN IF NOT EXISTS select29 bool, ADD COLUMN IF NOT EXISTS
  select30 bool, ADD COLUMN IF NOT EXISTS select31 bool, ADD COLUMN IF NOT EXISTS select32 bool, ADD COLUMN IF NOT
  EXISTS select33 bool, ADD COLUMN IF NOT EXISTS select34 bool, ADD COLUMN IF NOT EXISTS select35 bool, ADD COLUMN IF
  NOT EXISTS select36 bool, ADD COLUMN IF NOT EXISTS select37 bool, ADD COLUMN IF NOT EXISTS select38 bool, ADD COLUMN
  IF NOT EXISTS select39 bool, ADD COLUMN IF NOT EXISTS select40 bool, ADD COLUMN IF NOT EXISTS updatedate timestamp,
  ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT
  EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prbalancetargetdata (groupcode varchar(10));
ALTER TABLE prbalancetargetdata ADD COLUMN IF NOT EXISTS balancetargetid int4, ADD COLUMN IF NOT EXISTS historyid
  int4, ADD COLUMN IF NOT EXISTS historydateid int4, ADD COLUMN IF NOT EXISTS target0 float8, ADD COLUMN IF NOT EXISTS
  target1 float8, ADD COLUMN IF NOT EXISTS target2 float8, ADD COLUMN IF NOT EXISTS target3 float8, ADD COLUMN IF NOT
  EXISTS target4 float8, ADD COLUMN IF NOT EXISTS target5 float8, ADD COLUMN IF NOT EXISTS target6 float8, ADD COLUMN
  IF NOT EXISTS target7 float8, ADD COLUMN IF NOT EXISTS target8 float8, ADD COLUMN IF NOT EXISTS target9 float8, ADD
  COLUMN IF NOT EXISTS target10 float8, ADD COLUMN IF NOT EXISTS target11 float8, ADD COLUMN IF NOT EXISTS target12
  float8, ADD COLUMN IF NOT EXISTS target13 float8, ADD COLUMN IF NOT EXISTS target14 float8, ADD COLUMN IF NOT EXISTS
  target15 float8, ADD COLUMN IF NOT EXISTS target16 float8, ADD COLUMN IF NOT EXISTS target17 float8, ADD COLUMN IF
  NOT EXISTS target18 float8, ADD COLUMN IF NOT EXISTS target19 float8, ADD COLUMN IF NOT EXISTS target20 float8, ADD
  COLUMN IF NOT EXISTS target21 float8, ADD COLUMN IF NOT EXISTS target22 float8, ADD COLUMN IF NOT EXISTS target23
  float8, ADD COLUMN IF NOT EXISTS target24 float8, ADD COLUMN IF NOT EXISTS target25 float8, ADD COLUMN IF NOT EXISTS
  target26 float8, ADD COLUMN IF NOT EXISTS target27 float8, ADD COLUMN IF NOT EXISTS target28 float8, ADD COLUMN IF
  NOT EXISTS target29 float8, ADD COLUMN IF NOT EXISTS target30 float8, ADD COLUMN IF NOT EXISTS target31 float8, ADD
  COLUMN IF NOT EXISTS target32 float8, ADD COLUMN IF NOT EXISTS target33 float8, ADD COLUMN IF NOT EXISTS target34
  float8, ADD COLUMN IF NOT EXISTS target35 float8, ADD COLUMN IF NOT EXISTS target36 float8, ADD COLUMN IF NOT EXISTS
  target37 float8, ADD COLUMN IF NOT EXISTS target38 float8, ADD COLUMN IF NOT EXISTS target39 float8, ADD COLUMN IF
  NOT EXISTS target40 float8, ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser
  varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prguidancecommentselectdata (groupcode varchar(10));
ALTER TABLE prguidancecommentselectdata ADD COLUMN IF NOT EXISTS commentselectid int4, ADD COLUMN IF NOT EXISTS
  commentid int4, ADD COLUMN IF NOT EXISTS largekbn int2, ADD COLUMN IF NOT EXISTS historyid int4, ADD COLUMN IF NOT
  EXISTS comment varchar(511), ADD COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser
  varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prfoodshortagemaster (foodid int4);
ALTER TABLE prfoodshortagemaster ADD COLUMN IF NOT EXISTS foodclassificationid int4, ADD COLUMN IF NOT EXISTS
  updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp,
  ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prpasswdtable (groupcode varchar(10));
ALTER TABLE prpasswdtable ADD COLUMN IF NOT EXISTS passwd varchar(20), ADD COLUMN IF NOT EXISTS updatedate timestamp,
  ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT
  EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prdiseasemaster (groupcode varchar(10));
ALTER TABLE prdiseasemaster ADD COLUMN IF NOT EXISTS diseaseid int4, ADD COLUMN IF NOT EXISTS diseasename
  varchar(127), ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT
  EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate
  timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prfamilymaster (groupcode varchar(10));
ALTER TABLE prfamilymaster ADD COLUMN IF NOT EXISTS familyid int4, ADD COLUMN IF NOT EXISTS familyname varchar(50),
  ADD COLUMN IF NOT EXISTS deleteflg bool, ADD COLUMN IF NOT EXISTS nyukaflg bool, ADD COLUMN IF NOT EXISTS updatedate
  timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN
  IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prguidancecommentgroupmaster (groupcode varchar(10));
ALTER TABLE prguidancecommentgroupmaster ADD COLUMN IF NOT EXISTS commentgroupid int4, ADD COLUMN IF NOT EXISTS
  largekbn int4, ADD COLUMN IF NOT EXISTS smallkbn int4, ADD COLUMN IF NOT EXISTS commentgroupname varchar(255), ADD
  COLUMN IF NOT EXISTS updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS
  adddate timestamp, ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prguidancecommentmaster (groupcode varchar(10));
ALTER TABLE prguidancecommentmaster ADD COLUMN IF NOT EXISTS commentid int4, ADD COLUMN IF NOT EXISTS commentgroupid
  int4, ADD COLUMN IF NOT EXISTS sortid int4, ADD COLUMN IF NOT EXISTS comment varchar(511), ADD COLUMN IF NOT EXISTS
  updatedate timestamp, ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp,
  ADD COLUMN IF NOT EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prfoodhabitmaster (foodhabitid int4);
ALTER TABLE prfoodhabitmaster ADD COLUMN IF NOT EXISTS no int4, ADD COLUMN IF NOT EXISTS question varchar(255), ADD
  COLUMN IF NOT EXISTS answer1 varchar(100), ADD COLUMN IF NOT EXISTS answer2 varchar(100), ADD COLUMN IF NOT EXISTS
  answer3 varchar(100), ADD COLUMN IF NOT EXISTS answer4 varchar(100), ADD COLUMN IF NOT EXISTS updatedate timestamp,
  ADD COLUMN IF NOT EXISTS updateuser varchar(10), ADD COLUMN IF NOT EXISTS adddate timestamp, ADD COLUMN IF NOT
  EXISTS adduser varchar(10);
CREATE TABLE IF NOT EXISTS prnameinfocontrol (itemname varchar(20));
ALTER TABLE prnameinfocontrol ADD COLUMN IF NOT EXISTS itemno int4, ADD COLUMN IF NOT EXISTS comment varchar(100), ADD
  COLUMN IF NOT EXISTS ino int4;
CREATE TABLE IF NOT EXISTS prnamehistrycontrol (itemname varchar(20));
ALTER TABLE prnamehistrycontrol ADD COLUMN IF NOT EXISTS itemno int4, ADD COLUMN IF NOT EXISTS comment varchar(100),
  ADD COLUMN IF NOT EXISTS ino int4;

-- Info (name, furigana): slot n of the name (two characters) and of the furigana (three characters) have itemno = ino
-- = n, as SaveInfoConvert and GetInfoConvert pick slots by itemno: names up to 20 characters, furigana up to 27.
INSERT INTO prnameinfocontrol (itemname, itemno, comment, ino)
  SELECT k, n, CASE k WHEN 'name' THEN '氏名' ELSE 'フリガナ' END, n
  FROM (SELECT 'name' AS k, generate_series(1, 10) AS n UNION ALL SELECT 'furigana', generate_series(1, 9)) s
  WHERE NOT EXISTS (SELECT 1 FROM prnameinfocontrol);
-- History (contact data): the item order GetHistryData reads (address slot itemno 1 to 9, three characters each).
INSERT INTO prnamehistrycontrol (itemname, itemno, comment, ino)
  SELECT v.k, v.n, v.c, v.i FROM (VALUES ('adr', 2, '住所', 1), ('tel', 0, '電話番号', 2), ('adr', 3, '住所', 3),
    ('mobiletel', 0, '携帯番号', 4), ('adr', 1, '住所', 5), ('mail', 0, 'メールアドレス', 6), ('postno', 0, '郵便番号', 7),
    ('adr', 4, '住所', 8), ('umare', 0, '生年月日', 9), ('adr', 6, '住所', 10), ('adr', 8, '住所', 11), ('adr', 5, '住所', 12),
    ('adr', 7, '住所', 13), ('fax', 0, 'FAX番号', 14), ('adr', 9, '住所', 15)) AS v (k, n, c, i)
  WHERE NOT EXISTS (SELECT 1 FROM prnamehistrycontrol);
