-- ObraLio schema for MariaDB 10.11 (lower_case_table_names=1).
-- Columns carry the entity property names, in the entity's order, typed from the
-- DataLogic command parameters. Load with: mariadb DBNAME < 01_tables.sql

SET NAMES utf8mb4;

-- Question categories
DROP TABLE IF EXISTS AskClass;
CREATE TABLE AskClass (
  RowID INT NOT NULL AUTO_INCREMENT,
  ClassType VARCHAR(100),
  ParID INT DEFAULT 0,
  TaxisID INT DEFAULT 0,
  IsHot TINYINT UNSIGNED DEFAULT 0,
  IsGroom TINYINT UNSIGNED DEFAULT 0,
  MetaKey VARCHAR(1000),
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Point rules
DROP TABLE IF EXISTS IntegralType;
CREATE TABLE IntegralType (
  RowID INT NOT NULL AUTO_INCREMENT,
  IntTypeName VARCHAR(100),
  IntNum INT DEFAULT 0,
  BaseRemark VARCHAR(2000),
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Questions; UserName holds the asker's User_Mst.RowID, Use_Username the name
DROP TABLE IF EXISTS ObraLioContent;
CREATE TABLE ObraLioContent (
  RowID INT NOT NULL AUTO_INCREMENT,
  Use_Username VARCHAR(50),
  UserName INT DEFAULT 0,
  AskTime DATETIME,
  AskTitle VARCHAR(100),
  AskContent VARCHAR(4000),
  AskState INT DEFAULT 0,
  LastUpdate DATETIME,
  DelFlag TINYINT UNSIGNED DEFAULT 0,
  DelTime DATETIME,
  AskIntegral INT DEFAULT 0,
  ViewCount INT DEFAULT 0,
  AskClass INT DEFAULT 0,
  IsTitle TINYINT UNSIGNED DEFAULT 0,
  IsSiteTitle TINYINT UNSIGNED DEFAULT 0,
  Mood VARCHAR(100),
  Comment VARCHAR(4000),
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Questions waiting for audit (same columns)
DROP TABLE IF EXISTS ObraLioContentUC;
CREATE TABLE ObraLioContentUC LIKE ObraLioContent;

-- Answers; AnswerUser holds the answerer's User_Mst.RowID, Username the name
DROP TABLE IF EXISTS ObraLioAnswer;
CREATE TABLE ObraLioAnswer (
  RowID BIGINT NOT NULL AUTO_INCREMENT,
  Username VARCHAR(50),
  ObraLioID INT DEFAULT 0,
  AnswerUser INT DEFAULT 0,
  AnserDate DATETIME,
  LastUpdateTime DATETIME,
  AnswerTitle VARCHAR(100),
  AnswerContent VARCHAR(2000),
  DelFlag TINYINT UNSIGNED DEFAULT 0,
  DelTime DATETIME,
  RefURL VARCHAR(200),
  VotesNum INT DEFAULT 0,
  AlloVote TINYINT UNSIGNED DEFAULT 0,
  IsBest TINYINT UNSIGNED DEFAULT 0,
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Answers waiting for audit (same columns)
DROP TABLE IF EXISTS ObraLioAnswerUC;
CREATE TABLE ObraLioAnswerUC LIKE ObraLioAnswer;

-- Point history
DROP TABLE IF EXISTS ObraLioIntegral;
CREATE TABLE ObraLioIntegral (
  RowID INT NOT NULL AUTO_INCREMENT,
  Integral INT DEFAULT 0,
  OccurDate DATETIME,
  AskLink INT DEFAULT 0,
  OccurResion VARCHAR(1000),
  IntegralType INT DEFAULT 0,
  MemberID INT DEFAULT 0,
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Presents bought with points
DROP TABLE IF EXISTS present;
CREATE TABLE present (
  RowID BIGINT NOT NULL AUTO_INCREMENT,
  PresentTitle VARCHAR(100),
  IntNum INT DEFAULT 0,
  BaseRemark VARCHAR(2000),
  PresentPic VARCHAR(1000),
  IsUp_flag TINYINT UNSIGNED DEFAULT 0,
  PutDate DATETIME DEFAULT CURRENT_TIMESTAMP,
  Isdelete TINYINT UNSIGNED DEFAULT 0,
  Deletetime DATETIME,
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS presentorder;
CREATE TABLE presentorder (
  RowID BIGINT NOT NULL AUTO_INCREMENT,
  PresentID INT DEFAULT 0,
  UserID INT DEFAULT 0,
  UseDate DATETIME,
  PassDate VARCHAR(1000),
  State_flag TINYINT UNSIGNED DEFAULT 0,
  RealName VARCHAR(200),
  Address VARCHAR(200),
  PostCode VARCHAR(6),
  Tel VARCHAR(50),
  Email VARCHAR(100),
  IntNum INT DEFAULT 0,
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Advertisements
DROP TABLE IF EXISTS Adver;
CREATE TABLE Adver (
  AdID INT NOT NULL AUTO_INCREMENT,
  AdTitle VARCHAR(50),
  AdURL VARCHAR(100),
  AdType INT DEFAULT 0,
  OverTime DATETIME,
  DefaultAdTitle VARCHAR(50),
  DefaultAdURL VARCHAR(100),
  ClassID INT DEFAULT 0,
  PRIMARY KEY (AdID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Articles
DROP TABLE IF EXISTS Article;
CREATE TABLE Article (
  ArticleID INT NOT NULL AUTO_INCREMENT,
  ArticleTitle VARCHAR(100),
  IsURL TINYINT(1) DEFAULT 0,
  URL VARCHAR(100),
  ArticleTypeID INT DEFAULT 0,
  Content VARCHAR(4000),
  InputTime DATETIME,
  PRIMARY KEY (ArticleID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS ArticleType;
CREATE TABLE ArticleType (
  ArticleTypeID INT NOT NULL AUTO_INCREMENT,
  ArticleType VARCHAR(100),
  PRIMARY KEY (ArticleTypeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Members. RegTime is not an entity property: it backs the registration-date
-- filter of up_User_MstAsPage and is filled when the row is inserted.
DROP TABLE IF EXISTS User_Mst;
CREATE TABLE User_Mst (
  RowID INT NOT NULL AUTO_INCREMENT,
  Username VARCHAR(50),
  Type_ID VARCHAR(6),
  PowerPwd VARCHAR(50),
  Question VARCHAR(100),
  Answer VARCHAR(100),
  Card_Type SMALLINT DEFAULT 0,
  CardID VARCHAR(100),
  Sex SMALLINT DEFAULT 0,
  HeadPic_Type SMALLINT DEFAULT 0,
  EmailBack VARCHAR(100),
  HeadPicCustom VARCHAR(200),
  Photo VARCHAR(200),
  Nominate VARCHAR(50),
  LoginTimes INT DEFAULT 0,
  LoginLastIP VARCHAR(50),
  LoginLastTime DATETIME,
  ModifyPwdTime DATETIME,
  IsAudit_Flag TINYINT UNSIGNED DEFAULT 0,
  Auditer VARCHAR(50),
  AuditTime DATETIME,
  Point INT DEFAULT 0,
  EMoneyCount DECIMAL(18,2) DEFAULT 0,
  EMoneyCurrent DECIMAL(18,2) DEFAULT 0,
  EMoneyInputLast DECIMAL(18,2) DEFAULT 0,
  EMoneyInputTime DATETIME,
  NetName VARCHAR(100),
  RealName VARCHAR(100),
  AreaProvince VARCHAR(100),
  AreaCity VARCHAR(100),
  AreaAddress VARCHAR(500),
  AreaPosttlCode VARCHAR(6),
  PhoneCode VARCHAR(50),
  PhoneMobile VARCHAR(50),
  Birthday DATETIME,
  QQ VARCHAR(50),
  MSN VARCHAR(50),
  UC VARCHAR(50),
  PoPo VARCHAR(50),
  Degree_Type SMALLINT DEFAULT 0,
  Earning_Type SMALLINT DEFAULT 0,
  Animal_Type SMALLINT DEFAULT 0,
  Blood_Type SMALLINT DEFAULT 0,
  Star_Type SMALLINT DEFAULT 0,
  Job VARCHAR(100),
  Company VARCHAR(100),
  School VARCHAR(100),
  Favourate VARCHAR(500),
  Special VARCHAR(500),
  Sign VARCHAR(500),
  HomePage VARCHAR(200),
  Blog VARCHAR(200),
  Remark VARCHAR(2000),
  Title_Type INT DEFAULT 0,
  Del_Flag TINYINT UNSIGNED DEFAULT 0,
  RegTime DATETIME DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (RowID),
  KEY ix_User_Mst_Username (Username)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Messages between members
DROP TABLE IF EXISTS UserMsg;
CREATE TABLE UserMsg (
  MsgID INT NOT NULL AUTO_INCREMENT,
  MsgTitle VARCHAR(100),
  MsgContent VARCHAR(4000),
  MsgFrom INT DEFAULT 0,
  MsgTo INT DEFAULT 0,
  IsView TINYINT(1) DEFAULT 0,
  InputTime DATETIME,
  PRIMARY KEY (MsgID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Favourites
DROP TABLE IF EXISTS UserFav;
CREATE TABLE UserFav (
  Fav_ID INT NOT NULL AUTO_INCREMENT,
  User_ID INT DEFAULT 0,
  Fav_URL VARCHAR(100),
  Fav_Title VARCHAR(100),
  PRIMARY KEY (Fav_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Member types; UserRight lists Sys_Module ids, ObralioRight AskClass ids (comma-separated)
DROP TABLE IF EXISTS User_Type;
CREATE TABLE User_Type (
  Type_ID VARCHAR(6) NOT NULL,
  TypeName VARCHAR(100),
  TypePicPath VARCHAR(200),
  InceptPoint INT DEFAULT 0,
  MoneyDownLoad DECIMAL(18,2) DEFAULT 0,
  MoneyBrower DECIMAL(18,2) DEFAULT 0,
  MoneyPublish DECIMAL(18,2) DEFAULT 0,
  CreateTime DATETIME,
  IsDelete_Flag TINYINT UNSIGNED DEFAULT 0,
  DeleteTime DATETIME,
  UserRight VARCHAR(4000),
  ObralioRight VARCHAR(4000),
  PRIMARY KEY (Type_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Titles by points: TitleType is a UserTitleType id, [DownLeavl, UpLeavl) the point range
DROP TABLE IF EXISTS UserTitleList;
CREATE TABLE UserTitleList (
  RowID INT NOT NULL AUTO_INCREMENT,
  TitleType INT DEFAULT 0,
  UpLeavl INT DEFAULT 0,
  DownLeavl INT DEFAULT 0,
  TitleName VARCHAR(50),
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS UserTitleType;
CREATE TABLE UserTitleType (
  UserTitleID INT NOT NULL AUTO_INCREMENT,
  UserTitleName VARCHAR(50),
  PRIMARY KEY (UserTitleID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Named settings (DefaultInput, autoInput, hotclicks ...)
DROP TABLE IF EXISTS roleconfig;
CREATE TABLE roleconfig (
  RoleKey VARCHAR(50) NOT NULL,
  RoleValue VARCHAR(4000),
  Comment VARCHAR(4000),
  PRIMARY KEY (RoleKey)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Page templates; TemplateName is the folder under template/
DROP TABLE IF EXISTS SystemTemplate;
CREATE TABLE SystemTemplate (
  TemplateName VARCHAR(50) NOT NULL,
  TemplateViewName VARCHAR(50),
  TemplateDescription VARCHAR(1000),
  TemplatePic VARCHAR(100),
  InUse TINYINT(1) DEFAULT 0,
  PRIMARY KEY (TemplateName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Site settings: a single row
DROP TABLE IF EXISTS SystemConfig;
CREATE TABLE SystemConfig (
  WebName VARCHAR(100),
  WebURL VARCHAR(200),
  KeyWords VARCHAR(1000),
  CopyRight VARCHAR(1000),
  ErrorPage VARCHAR(100),
  AllowReg TINYINT UNSIGNED DEFAULT 0,
  AutoPass TINYINT UNSIGNED DEFAULT 0,
  NewUserType VARCHAR(6),
  AllowFiletype VARCHAR(100),
  Wordssift VARCHAR(4000),
  MemberBaseNum INT DEFAULT 0,
  AskBaseNum INT DEFAULT 0,
  SysHelp TEXT,
  BaseAskNum INT DEFAULT 0,
  BaseAnswerNum INT DEFAULT 0,
  UploadSize INT DEFAULT 0,
  AllowTimeOut TINYINT UNSIGNED DEFAULT 0,
  TimeOutDate INT DEFAULT 0,
  UserNameMin INT DEFAULT 0,
  UserNameMax INT DEFAULT 0,
  UserNamesift VARCHAR(4000),
  Logo VARCHAR(100)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tbArea_Province;
CREATE TABLE tbArea_Province (
  Province_ID VARCHAR(6) NOT NULL,
  Country_ID VARCHAR(6),
  ProvinceChineseName VARCHAR(50),
  ProvinceEnglishName VARCHAR(50),
  ProvinceCapital VARCHAR(50),
  ProvinceAbbreviate VARCHAR(10),
  ProvincePostCode VARCHAR(6),
  ProvinceAreaCode VARCHAR(10),
  PRIMARY KEY (Province_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tbArea_City;
CREATE TABLE tbArea_City (
  City_ID VARCHAR(6) NOT NULL,
  Province_ID VARCHAR(6),
  CityChineseName VARCHAR(50),
  CityEnglishName VARCHAR(50),
  CityCapital VARCHAR(50),
  CityAbbreviate VARCHAR(10),
  CityPostCode VARCHAR(6),
  CityAreaCode VARCHAR(10),
  PRIMARY KEY (City_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Choice lists of the member form (Owner: sex, Card_Type, HeadPic_Type ...);
-- members store the RowID of the chosen item
DROP TABLE IF EXISTS SysDictionary;
CREATE TABLE SysDictionary (
  RowID INT NOT NULL AUTO_INCREMENT,
  Owner VARCHAR(100),
  ModelComment VARCHAR(200),
  PRIMARY KEY (RowID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- System modules: the rights a member type may hold (User_Type.UserRight)
DROP TABLE IF EXISTS Sys_Module;
CREATE TABLE Sys_Module (
  ModuleID INT NOT NULL,
  ModuleName VARCHAR(100),
  PRIMARY KEY (ModuleID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Visit counter settings (counter/xgcounter.aspx): a single row
DROP TABLE IF EXISTS CounterInfo;
CREATE TABLE CounterInfo (
  programname VARCHAR(100),
  yesleft TINYINT(1) DEFAULT 0,
  yestop INT DEFAULT 0,
  yesto TINYINT(1) DEFAULT 0,
  whatcan INT DEFAULT 0,
  CookieExpires INT DEFAULT 0,
  adjtime INT DEFAULT 0,
  old_count INT DEFAULT 0,
  is_ipcheck TINYINT(1) DEFAULT 0,
  is_online TINYINT(1) DEFAULT 0,
  onlythesite1 VARCHAR(200),
  onlythesite2 VARCHAR(200),
  FlashWidth INT DEFAULT 0,
  FlashHeight INT DEFAULT 0,
  mPageSize INT DEFAULT 0,
  mPrecision INT DEFAULT 0,
  myURL VARCHAR(200),
  myName VARCHAR(100),
  myNameEn VARCHAR(100),
  adminName VARCHAR(50),
  adminPass VARCHAR(50),
  masterEmail VARCHAR(100),
  SiteBrief VARCHAR(1000),
  copyright VARCHAR(1000)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
