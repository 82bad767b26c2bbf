-- ObraLio member procedures for MariaDB 10.11: templates, members, member types and
-- titles, settings, areas, choice lists, messages, favourites and two helpers.
-- One procedure per DataLogic command, named like its InitCommand argument, parameters
-- named like the command's without "@". Columns are always written with a table alias,
-- because a bare name that matches a parameter means the parameter.
-- AsPage: PageIndex starts at 1; the page's rows come back with LIMIT/OFFSET and
-- RecordCount holds the total.
-- Load after 01_tables.sql with: mariadb DBNAME < 02_procs_members.sql

DELIMITER //

DROP PROCEDURE IF EXISTS SystemTemplateByAll //
CREATE PROCEDURE SystemTemplateByAll()
BEGIN
  SELECT t.* FROM SystemTemplate t ORDER BY t.TemplateName;
END //

DROP PROCEDURE IF EXISTS SystemTemplateByPK //
CREATE PROCEDURE SystemTemplateByPK(
  IN TemplateName VARCHAR(50)
)
BEGIN
  SELECT t.* FROM SystemTemplate t WHERE t.TemplateName = TemplateName;
END //

-- the template in use
DROP PROCEDURE IF EXISTS SystemTemplateByUse //
CREATE PROCEDURE SystemTemplateByUse()
BEGIN
  SELECT t.* FROM SystemTemplate t WHERE t.InUse = 1 ORDER BY t.TemplateName;
END //

-- no template in use (SetInUse then marks the chosen one)
DROP PROCEDURE IF EXISTS SystemTemplateByCancelInUse //
CREATE PROCEDURE SystemTemplateByCancelInUse()
BEGIN
  UPDATE SystemTemplate t SET t.InUse = 0;
END //

DROP PROCEDURE IF EXISTS SystemTemplateInsert //
CREATE PROCEDURE SystemTemplateInsert(
  IN TemplateName VARCHAR(50),
  IN TemplateViewName VARCHAR(50),
  IN TemplateDescription VARCHAR(1000),
  IN TemplatePic VARCHAR(100),
  IN InUse TINYINT(1)
)
BEGIN
  INSERT INTO SystemTemplate (
    TemplateName,
    TemplateViewName,
    TemplateDescription,
    TemplatePic,
    InUse
  ) VALUES (
    TemplateName,
    TemplateViewName,
    TemplateDescription,
    TemplatePic,
    IFNULL(InUse, 0)
  );
END //

DROP PROCEDURE IF EXISTS SystemTemplateUpdate //
CREATE PROCEDURE SystemTemplateUpdate(
  IN TemplateName VARCHAR(50),
  IN TemplateViewName VARCHAR(50),
  IN TemplateDescription VARCHAR(1000),
  IN TemplatePic VARCHAR(100),
  IN InUse TINYINT(1)
)
BEGIN
  UPDATE SystemTemplate t SET
    t.TemplateViewName = TemplateViewName,
    t.TemplateDescription = TemplateDescription,
    t.TemplatePic = TemplatePic,
    t.InUse = IFNULL(InUse, 0)
  WHERE t.TemplateName = TemplateName;
END //

DROP PROCEDURE IF EXISTS SystemTemplateDelete //
CREATE PROCEDURE SystemTemplateDelete(
  IN TemplateName VARCHAR(50)
)
BEGIN
  DELETE FROM SystemTemplate WHERE SystemTemplate.TemplateName = TemplateName;
END //

DROP PROCEDURE IF EXISTS up_User_MstByAll //
CREATE PROCEDURE up_User_MstByAll()
BEGIN
  SELECT t.* FROM User_Mst t ORDER BY t.RowID;
END //

DROP PROCEDURE IF EXISTS up_User_MstByPK //
CREATE PROCEDURE up_User_MstByPK(
  IN RowID INT
)
BEGIN
  SELECT t.* FROM User_Mst t WHERE t.RowID = RowID;
END //

-- a member by user name
DROP PROCEDURE IF EXISTS up_User_MstByName //
CREATE PROCEDURE up_User_MstByName(
  IN Name VARCHAR(100)
)
BEGIN
  SELECT t.* FROM User_Mst t WHERE t.Username = Name ORDER BY t.RowID LIMIT 1;
END //

-- new member; RegTime takes the current time
DROP PROCEDURE IF EXISTS up_User_MstInsert //
CREATE PROCEDURE up_User_MstInsert(
  OUT RowID INT,
  IN Username VARCHAR(50),
  IN Type_ID VARCHAR(6),
  IN PowerPwd VARCHAR(50),
  IN Question VARCHAR(100),
  IN Answer VARCHAR(100),
  IN Card_Type INT,
  IN CardID VARCHAR(100),
  IN Sex INT,
  IN HeadPic_Type INT,
  IN EmailBack VARCHAR(100),
  IN HeadPicCustom VARCHAR(200),
  IN Photo VARCHAR(200),
  IN Nominate VARCHAR(50),
  IN LoginTimes INT,
  IN LoginLastIP VARCHAR(50),
  IN LoginLastTime DATETIME,
  IN ModifyPwdTime DATETIME,
  IN IsAudit_Flag TINYINT UNSIGNED,
  IN Auditer VARCHAR(50),
  IN AuditTime DATETIME,
  IN Point INT,
  IN EMoneyCount DECIMAL(18,2),
  IN EMoneyCurrent DECIMAL(18,2),
  IN EMoneyInputLast DECIMAL(18,2),
  IN EMoneyInputTime DATETIME,
  IN NetName VARCHAR(100),
  IN RealName VARCHAR(100),
  IN AreaProvince VARCHAR(100),
  IN AreaCity VARCHAR(100),
  IN AreaAddress VARCHAR(500),
  IN AreaPosttlCode VARCHAR(6),
  IN PhoneCode VARCHAR(50),
  IN PhoneMobile VARCHAR(50),
  IN Birthday DATETIME,
  IN QQ VARCHAR(50),
  IN MSN VARCHAR(50),
  IN UC VARCHAR(50),
  IN PoPo VARCHAR(50),
  IN Degree_Type INT,
  IN Earning_Type INT,
  IN Animal_Type INT,
  IN Blood_Type INT,
  IN Star_Type INT,
  IN Job VARCHAR(100),
  IN Company VARCHAR(100),
  IN School VARCHAR(100),
  IN Favourate VARCHAR(500),
  IN Special VARCHAR(500),
  IN Sign VARCHAR(500),
  IN HomePage VARCHAR(200),
  IN Blog VARCHAR(200),
  IN Remark VARCHAR(2000),
  IN Title_Type INT,
  IN Del_Flag TINYINT UNSIGNED
)
BEGIN
  INSERT INTO User_Mst (
    Username,
    Type_ID,
    PowerPwd,
    Question,
    Answer,
    Card_Type,
    CardID,
    Sex,
    HeadPic_Type,
    EmailBack,
    HeadPicCustom,
    Photo,
    Nominate,
    LoginTimes,
    LoginLastIP,
    LoginLastTime,
    ModifyPwdTime,
    IsAudit_Flag,
    Auditer,
    AuditTime,
    Point,
    EMoneyCount,
    EMoneyCurrent,
    EMoneyInputLast,
    EMoneyInputTime,
    NetName,
    RealName,
    AreaProvince,
    AreaCity,
    AreaAddress,
    AreaPosttlCode,
    PhoneCode,
    PhoneMobile,
    Birthday,
    QQ,
    MSN,
    UC,
    PoPo,
    Degree_Type,
    Earning_Type,
    Animal_Type,
    Blood_Type,
    Star_Type,
    Job,
    Company,
    School,
    Favourate,
    Special,
    Sign,
    HomePage,
    Blog,
    Remark,
    Title_Type,
    Del_Flag
  ) VALUES (
    Username,
    Type_ID,
    PowerPwd,
    Question,
    Answer,
    Card_Type,
    CardID,
    Sex,
    HeadPic_Type,
    EmailBack,
    HeadPicCustom,
    Photo,
    Nominate,
    LoginTimes,
    LoginLastIP,
    LoginLastTime,
    ModifyPwdTime,
    IsAudit_Flag,
    Auditer,
    AuditTime,
    Point,
    EMoneyCount,
    EMoneyCurrent,
    EMoneyInputLast,
    EMoneyInputTime,
    NetName,
    RealName,
    AreaProvince,
    AreaCity,
    AreaAddress,
    AreaPosttlCode,
    PhoneCode,
    PhoneMobile,
    Birthday,
    QQ,
    MSN,
    UC,
    PoPo,
    Degree_Type,
    Earning_Type,
    Animal_Type,
    Blood_Type,
    Star_Type,
    Job,
    Company,
    School,
    Favourate,
    Special,
    Sign,
    HomePage,
    Blog,
    Remark,
    Title_Type,
    Del_Flag
  );
  SET RowID = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS up_User_MstUpdate //
CREATE PROCEDURE up_User_MstUpdate(
  IN RowID INT,
  IN Username VARCHAR(50),
  IN Type_ID VARCHAR(6),
  IN PowerPwd VARCHAR(50),
  IN Question VARCHAR(100),
  IN Answer VARCHAR(100),
  IN Card_Type INT,
  IN CardID VARCHAR(100),
  IN Sex INT,
  IN HeadPic_Type INT,
  IN EmailBack VARCHAR(100),
  IN HeadPicCustom VARCHAR(200),
  IN Photo VARCHAR(200),
  IN Nominate VARCHAR(50),
  IN LoginTimes INT,
  IN LoginLastIP VARCHAR(50),
  IN LoginLastTime DATETIME,
  IN ModifyPwdTime DATETIME,
  IN IsAudit_Flag TINYINT UNSIGNED,
  IN Auditer VARCHAR(50),
  IN AuditTime DATETIME,
  IN Point INT,
  IN EMoneyCount DECIMAL(18,2),
  IN EMoneyCurrent DECIMAL(18,2),
  IN EMoneyInputLast DECIMAL(18,2),
  IN EMoneyInputTime DATETIME,
  IN NetName VARCHAR(100),
  IN RealName VARCHAR(100),
  IN AreaProvince VARCHAR(100),
  IN AreaCity VARCHAR(100),
  IN AreaAddress VARCHAR(500),
  IN AreaPosttlCode VARCHAR(6),
  IN PhoneCode VARCHAR(50),
  IN PhoneMobile VARCHAR(50),
  IN Birthday DATETIME,
  IN QQ VARCHAR(50),
  IN MSN VARCHAR(50),
  IN UC VARCHAR(50),
  IN PoPo VARCHAR(50),
  IN Degree_Type INT,
  IN Earning_Type INT,
  IN Animal_Type INT,
  IN Blood_Type INT,
  IN Star_Type INT,
  IN Job VARCHAR(100),
  IN Company VARCHAR(100),
  IN School VARCHAR(100),
  IN Favourate VARCHAR(500),
  IN Special VARCHAR(500),
  IN Sign VARCHAR(500),
  IN HomePage VARCHAR(200),
  IN Blog VARCHAR(200),
  IN Remark VARCHAR(2000),
  IN Title_Type INT,
  IN Del_Flag TINYINT UNSIGNED
)
BEGIN
  UPDATE User_Mst t SET
    t.Username = Username,
    t.Type_ID = Type_ID,
    t.PowerPwd = PowerPwd,
    t.Question = Question,
    t.Answer = Answer,
    t.Card_Type = Card_Type,
    t.CardID = CardID,
    t.Sex = Sex,
    t.HeadPic_Type = HeadPic_Type,
    t.EmailBack = EmailBack,
    t.HeadPicCustom = HeadPicCustom,
    t.Photo = Photo,
    t.Nominate = Nominate,
    t.LoginTimes = LoginTimes,
    t.LoginLastIP = LoginLastIP,
    t.LoginLastTime = LoginLastTime,
    t.ModifyPwdTime = ModifyPwdTime,
    t.IsAudit_Flag = IsAudit_Flag,
    t.Auditer = Auditer,
    t.AuditTime = AuditTime,
    t.Point = Point,
    t.EMoneyCount = EMoneyCount,
    t.EMoneyCurrent = EMoneyCurrent,
    t.EMoneyInputLast = EMoneyInputLast,
    t.EMoneyInputTime = EMoneyInputTime,
    t.NetName = NetName,
    t.RealName = RealName,
    t.AreaProvince = AreaProvince,
    t.AreaCity = AreaCity,
    t.AreaAddress = AreaAddress,
    t.AreaPosttlCode = AreaPosttlCode,
    t.PhoneCode = PhoneCode,
    t.PhoneMobile = PhoneMobile,
    t.Birthday = Birthday,
    t.QQ = QQ,
    t.MSN = MSN,
    t.UC = UC,
    t.PoPo = PoPo,
    t.Degree_Type = Degree_Type,
    t.Earning_Type = Earning_Type,
    t.Animal_Type = Animal_Type,
    t.Blood_Type = Blood_Type,
    t.Star_Type = Star_Type,
    t.Job = Job,
    t.Company = Company,
    t.School = School,
    t.Favourate = Favourate,
    t.Special = Special,
    t.Sign = Sign,
    t.HomePage = HomePage,
    t.Blog = Blog,
    t.Remark = Remark,
    t.Title_Type = Title_Type,
    t.Del_Flag = Del_Flag
  WHERE t.RowID = RowID;
END //

DROP PROCEDURE IF EXISTS up_User_MstDelete //
CREATE PROCEDURE up_User_MstDelete(
  IN RowID INT
)
BEGIN
  DELETE FROM User_Mst WHERE User_Mst.RowID = RowID;
END //

-- members page by page. Not set: Username '', Type_ID/LoginTimes -10, dates 1900-01-01,
-- Del_Flag/IsAudit_Flag 255 (or -10); LoginTimes is a minimum; end dates take the whole day
DROP PROCEDURE IF EXISTS up_User_MstAsPage //
CREATE PROCEDURE up_User_MstAsPage(
  IN Username VARCHAR(50),
  IN Type_ID INT,
  IN LoginTimes INT,
  IN LoginLastTimeBegin DATETIME,
  IN LoginLastTimeEnd DATETIME,
  IN RegTimeBegin DATETIME,
  IN RegTimeEnd DATETIME,
  IN Del_Flag INT,
  IN IsAudit_Flag INT,
  IN PageIndex INT,
  IN PageSize INT,
  OUT RecordCount BIGINT
)
BEGIN
  DECLARE v_size INT DEFAULT IFNULL(PageSize, 10);
  DECLARE v_skip INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * IFNULL(PageSize, 10);
  SELECT COUNT(*) INTO RecordCount FROM User_Mst t WHERE
    (Username IS NULL OR Username = '' OR t.Username LIKE CONCAT('%', Username, '%'))
    AND (Type_ID IS NULL OR Type_ID = -10 OR t.Type_ID = CAST(Type_ID AS CHAR))
    AND (LoginTimes IS NULL OR LoginTimes = -10 OR t.LoginTimes >= LoginTimes)
    AND (LoginLastTimeBegin IS NULL OR LoginLastTimeBegin <= '1900-01-01' OR t.LoginLastTime >= LoginLastTimeBegin)
    AND (LoginLastTimeEnd IS NULL OR LoginLastTimeEnd <= '1900-01-01' OR t.LoginLastTime < LoginLastTimeEnd + INTERVAL 1 DAY)
    AND (RegTimeBegin IS NULL OR RegTimeBegin <= '1900-01-01' OR t.RegTime >= RegTimeBegin)
    AND (RegTimeEnd IS NULL OR RegTimeEnd <= '1900-01-01' OR t.RegTime < RegTimeEnd + INTERVAL 1 DAY)
    AND (Del_Flag IS NULL OR Del_Flag IN (-10, 255) OR t.Del_Flag = Del_Flag)
    AND (IsAudit_Flag IS NULL OR IsAudit_Flag IN (-10, 255) OR t.IsAudit_Flag = IsAudit_Flag);
  SELECT t.* FROM User_Mst t WHERE
    (Username IS NULL OR Username = '' OR t.Username LIKE CONCAT('%', Username, '%'))
    AND (Type_ID IS NULL OR Type_ID = -10 OR t.Type_ID = CAST(Type_ID AS CHAR))
    AND (LoginTimes IS NULL OR LoginTimes = -10 OR t.LoginTimes >= LoginTimes)
    AND (LoginLastTimeBegin IS NULL OR LoginLastTimeBegin <= '1900-01-01' OR t.LoginLastTime >= LoginLastTimeBegin)
    AND (LoginLastTimeEnd IS NULL OR LoginLastTimeEnd <= '1900-01-01' OR t.LoginLastTime < LoginLastTimeEnd + INTERVAL 1 DAY)
    AND (RegTimeBegin IS NULL OR RegTimeBegin <= '1900-01-01' OR t.RegTime >= RegTimeBegin)
    AND (RegTimeEnd IS NULL OR RegTimeEnd <= '1900-01-01' OR t.RegTime < RegTimeEnd + INTERVAL 1 DAY)
    AND (Del_Flag IS NULL OR Del_Flag IN (-10, 255) OR t.Del_Flag = Del_Flag)
    AND (IsAudit_Flag IS NULL OR IsAudit_Flag IN (-10, 255) OR t.IsAudit_Flag = IsAudit_Flag)
  ORDER BY t.RowID DESC
  LIMIT v_size OFFSET v_skip;
END //

-- members with this name and hashed password who may log in: audited and not deleted
DROP PROCEDURE IF EXISTS up_checkUserLogin //
CREATE PROCEDURE up_checkUserLogin(
  IN UserName VARCHAR(100),
  IN Pasword VARCHAR(100)
)
BEGIN
  SELECT COUNT(*) FROM User_Mst t
  WHERE t.Username = UserName AND t.PowerPwd = Pasword
    AND t.IsAudit_Flag = 1 AND t.Del_Flag = 0;
END //

-- members with this name, whatever their state
DROP PROCEDURE IF EXISTS up_checkUserUsed //
CREATE PROCEDURE up_checkUserUsed(
  IN UserName VARCHAR(100)
)
BEGIN
  SELECT COUNT(*) FROM User_Mst t WHERE t.Username = UserName;
END //

-- members per member type
DROP PROCEDURE IF EXISTS up_CountUserbyType //
CREATE PROCEDURE up_CountUserbyType()
BEGIN
  SELECT ut.Type_ID, ut.TypeName, COUNT(t.RowID) AS UserCount
  FROM User_Type ut LEFT JOIN User_Mst t ON t.Type_ID = ut.Type_ID
  GROUP BY ut.Type_ID, ut.TypeName
  ORDER BY CAST(ut.Type_ID AS UNSIGNED);
END //

-- the TopNum members with the most points
DROP PROCEDURE IF EXISTS gettopUser //
CREATE PROCEDURE gettopUser(
  IN TopNum INT
)
BEGIN
  SELECT t.* FROM User_Mst t WHERE t.Del_Flag = 0
  ORDER BY t.Point DESC, t.RowID
  LIMIT TopNum;
END //

DROP PROCEDURE IF EXISTS up_User_TypeByAll //
CREATE PROCEDURE up_User_TypeByAll()
BEGIN
  SELECT t.* FROM User_Type t ORDER BY CAST(t.Type_ID AS UNSIGNED), t.Type_ID;
END //

DROP PROCEDURE IF EXISTS up_User_TypeByPK //
CREATE PROCEDURE up_User_TypeByPK(
  IN Type_ID VARCHAR(6)
)
BEGIN
  SELECT t.* FROM User_Type t WHERE t.Type_ID = Type_ID;
END //

DROP PROCEDURE IF EXISTS up_User_TypeInsert //
CREATE PROCEDURE up_User_TypeInsert(
  IN Type_ID VARCHAR(6),
  IN TypeName VARCHAR(100),
  IN TypePicPath VARCHAR(200),
  IN InceptPoint INT,
  IN MoneyDownLoad DECIMAL(18,2),
  IN MoneyBrower DECIMAL(18,2),
  IN MoneyPublish DECIMAL(18,2),
  IN CreateTime DATETIME,
  IN IsDelete_Flag TINYINT UNSIGNED,
  IN DeleteTime DATETIME,
  IN UserRight VARCHAR(4000),
  IN ObralioRight VARCHAR(4000)
)
BEGIN
  INSERT INTO User_Type (
    Type_ID,
    TypeName,
    TypePicPath,
    InceptPoint,
    MoneyDownLoad,
    MoneyBrower,
    MoneyPublish,
    CreateTime,
    IsDelete_Flag,
    DeleteTime,
    UserRight,
    ObralioRight
  ) VALUES (
    Type_ID,
    TypeName,
    TypePicPath,
    InceptPoint,
    MoneyDownLoad,
    MoneyBrower,
    MoneyPublish,
    IFNULL(CreateTime, NOW()),
    IsDelete_Flag,
    DeleteTime,
    UserRight,
    IFNULL(ObralioRight, '')
  );
END //

DROP PROCEDURE IF EXISTS up_User_TypeUpdate //
CREATE PROCEDURE up_User_TypeUpdate(
  IN Type_ID VARCHAR(6),
  IN TypeName VARCHAR(100),
  IN TypePicPath VARCHAR(200),
  IN InceptPoint INT,
  IN MoneyDownLoad DECIMAL(18,2),
  IN MoneyBrower DECIMAL(18,2),
  IN MoneyPublish DECIMAL(18,2),
  IN CreateTime DATETIME,
  IN IsDelete_Flag TINYINT UNSIGNED,
  IN DeleteTime DATETIME,
  IN UserRight VARCHAR(4000),
  IN ObralioRight VARCHAR(4000)
)
BEGIN
  UPDATE User_Type t SET
    t.TypeName = TypeName,
    t.TypePicPath = TypePicPath,
    t.InceptPoint = InceptPoint,
    t.MoneyDownLoad = MoneyDownLoad,
    t.MoneyBrower = MoneyBrower,
    t.MoneyPublish = MoneyPublish,
    t.CreateTime = CreateTime,
    t.IsDelete_Flag = IsDelete_Flag,
    t.DeleteTime = DeleteTime,
    t.UserRight = UserRight,
    t.ObralioRight = ObralioRight
  WHERE t.Type_ID = Type_ID;
END //

DROP PROCEDURE IF EXISTS up_User_TypeDelete //
CREATE PROCEDURE up_User_TypeDelete(
  IN Type_ID VARCHAR(6)
)
BEGIN
  DELETE FROM User_Type WHERE User_Type.Type_ID = Type_ID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleListByAll //
CREATE PROCEDURE up_UserTitleListByAll()
BEGIN
  SELECT t.* FROM UserTitleList t ORDER BY t.TitleType, t.DownLeavl, t.RowID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleListByPK //
CREATE PROCEDURE up_UserTitleListByPK(
  IN RowID INT
)
BEGIN
  SELECT t.* FROM UserTitleList t WHERE t.RowID = RowID;
END //

-- the titles of one title type, lowest range first
DROP PROCEDURE IF EXISTS up_UserTitleListByType //
CREATE PROCEDURE up_UserTitleListByType(
  IN TypeID INT
)
BEGIN
  SELECT t.* FROM UserTitleList t WHERE t.TitleType = TypeID ORDER BY t.DownLeavl, t.RowID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleListInsert //
CREATE PROCEDURE up_UserTitleListInsert(
  OUT RowID INT,
  IN TitleType INT,
  IN UpLeavl INT,
  IN DownLeavl INT,
  IN TitleName VARCHAR(50)
)
BEGIN
  INSERT INTO UserTitleList (
    TitleType,
    UpLeavl,
    DownLeavl,
    TitleName
  ) VALUES (
    TitleType,
    UpLeavl,
    DownLeavl,
    TitleName
  );
  SET RowID = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS up_UserTitleListUpdate //
CREATE PROCEDURE up_UserTitleListUpdate(
  IN RowID INT,
  IN TitleType INT,
  IN UpLeavl INT,
  IN DownLeavl INT,
  IN TitleName VARCHAR(50)
)
BEGIN
  UPDATE UserTitleList t SET
    t.TitleType = TitleType,
    t.UpLeavl = UpLeavl,
    t.DownLeavl = DownLeavl,
    t.TitleName = TitleName
  WHERE t.RowID = RowID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleListDelete //
CREATE PROCEDURE up_UserTitleListDelete(
  IN RowID INT
)
BEGIN
  DELETE FROM UserTitleList WHERE UserTitleList.RowID = RowID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleTypeByAll //
CREATE PROCEDURE up_UserTitleTypeByAll()
BEGIN
  SELECT t.* FROM UserTitleType t ORDER BY t.UserTitleID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleTypeByPK //
CREATE PROCEDURE up_UserTitleTypeByPK(
  IN UserTitleID INT
)
BEGIN
  SELECT t.* FROM UserTitleType t WHERE t.UserTitleID = UserTitleID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleTypeInsert //
CREATE PROCEDURE up_UserTitleTypeInsert(
  OUT UserTitleID INT,
  IN UserTitleName VARCHAR(50)
)
BEGIN
  INSERT INTO UserTitleType (
    UserTitleName
  ) VALUES (
    UserTitleName
  );
  SET UserTitleID = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS up_UserTitleTypeUpdate //
CREATE PROCEDURE up_UserTitleTypeUpdate(
  IN UserTitleID INT,
  IN UserTitleName VARCHAR(50)
)
BEGIN
  UPDATE UserTitleType t SET
    t.UserTitleName = UserTitleName
  WHERE t.UserTitleID = UserTitleID;
END //

DROP PROCEDURE IF EXISTS up_UserTitleTypeDelete //
CREATE PROCEDURE up_UserTitleTypeDelete(
  IN UserTitleID INT
)
BEGIN
  DELETE FROM UserTitleType WHERE UserTitleType.UserTitleID = UserTitleID;
END //

-- a member's title: the title of type TypeID whose range [DownLeavl, UpLeavl) holds Score;
-- no row when none does (the caller then shows "out of range")
DROP PROCEDURE IF EXISTS up_getUserType //
CREATE PROCEDURE up_getUserType(
  IN TypeID INT,
  IN Score INT
)
BEGIN
  SELECT t.TitleName FROM UserTitleList t
  WHERE t.TitleType = TypeID AND Score >= t.DownLeavl AND Score < t.UpLeavl
  ORDER BY t.DownLeavl
  LIMIT 1;
END //

DROP PROCEDURE IF EXISTS up_roleconfigByAll //
CREATE PROCEDURE up_roleconfigByAll()
BEGIN
  SELECT t.* FROM roleconfig t ORDER BY t.RoleKey;
END //

DROP PROCEDURE IF EXISTS up_roleconfigByPK //
CREATE PROCEDURE up_roleconfigByPK(
  IN RoleKey VARCHAR(50)
)
BEGIN
  SELECT t.* FROM roleconfig t WHERE t.RoleKey = RoleKey;
END //

DROP PROCEDURE IF EXISTS up_roleconfigInsert //
CREATE PROCEDURE up_roleconfigInsert(
  IN RoleKey VARCHAR(50),
  IN RoleValue VARCHAR(4000),
  IN Comment VARCHAR(4000)
)
BEGIN
  INSERT INTO roleconfig (
    RoleKey,
    RoleValue,
    Comment
  ) VALUES (
    RoleKey,
    RoleValue,
    Comment
  );
END //

DROP PROCEDURE IF EXISTS up_roleconfigUpdate //
CREATE PROCEDURE up_roleconfigUpdate(
  IN RoleKey VARCHAR(50),
  IN RoleValue VARCHAR(4000),
  IN Comment VARCHAR(4000)
)
BEGIN
  UPDATE roleconfig t SET
    t.RoleValue = RoleValue,
    t.Comment = IFNULL(Comment, t.Comment)
  WHERE t.RoleKey = RoleKey;
END //

DROP PROCEDURE IF EXISTS up_roleconfigDelete //
CREATE PROCEDURE up_roleconfigDelete(
  IN RoleKey VARCHAR(50)
)
BEGIN
  DELETE FROM roleconfig WHERE roleconfig.RoleKey = RoleKey;
END //

-- the site settings (one row)
DROP PROCEDURE IF EXISTS up_SystemConfigByAll //
CREATE PROCEDURE up_SystemConfigByAll()
BEGIN
  SELECT t.* FROM SystemConfig t LIMIT 1;
END //

DROP PROCEDURE IF EXISTS up_SystemConfigUpdate //
CREATE PROCEDURE up_SystemConfigUpdate(
  IN WebName VARCHAR(100),
  IN WebURL VARCHAR(200),
  IN KeyWords VARCHAR(1000),
  IN CopyRight VARCHAR(1000),
  IN ErrorPage VARCHAR(100),
  IN AllowReg TINYINT UNSIGNED,
  IN AutoPass TINYINT UNSIGNED,
  IN NewUserType VARCHAR(6),
  IN AllowFiletype VARCHAR(100),
  IN Wordssift VARCHAR(4000),
  IN MemberBaseNum INT,
  IN AskBaseNum INT,
  IN SysHelp TEXT,
  IN BaseAskNum INT,
  IN BaseAnswerNum INT,
  IN UploadSize INT,
  IN AllowTimeOut TINYINT UNSIGNED,
  IN TimeOutDate INT,
  IN UserNameMin INT,
  IN UserNameMax INT,
  IN UserNamesift VARCHAR(4000),
  IN Logo VARCHAR(100)
)
BEGIN
  UPDATE SystemConfig t SET
    t.WebName = WebName,
    t.WebURL = WebURL,
    t.KeyWords = KeyWords,
    t.CopyRight = CopyRight,
    t.ErrorPage = ErrorPage,
    t.AllowReg = AllowReg,
    t.AutoPass = AutoPass,
    t.NewUserType = NewUserType,
    t.AllowFiletype = AllowFiletype,
    t.Wordssift = Wordssift,
    t.MemberBaseNum = MemberBaseNum,
    t.AskBaseNum = AskBaseNum,
    t.SysHelp = SysHelp,
    t.BaseAskNum = BaseAskNum,
    t.BaseAnswerNum = BaseAnswerNum,
    t.UploadSize = UploadSize,
    t.AllowTimeOut = AllowTimeOut,
    t.TimeOutDate = TimeOutDate,
    t.UserNameMin = UserNameMin,
    t.UserNameMax = UserNameMax,
    t.UserNamesift = UserNamesift,
    t.Logo = Logo;
END //

DROP PROCEDURE IF EXISTS up_tbArea_ProvinceByAll //
CREATE PROCEDURE up_tbArea_ProvinceByAll()
BEGIN
  SELECT t.* FROM tbArea_Province t ORDER BY t.Province_ID;
END //

-- the command passes no key, so every province
DROP PROCEDURE IF EXISTS up_tbArea_ProvinceByPK //
CREATE PROCEDURE up_tbArea_ProvinceByPK()
BEGIN
  SELECT t.* FROM tbArea_Province t ORDER BY t.Province_ID;
END //

DROP PROCEDURE IF EXISTS up_tbArea_CityByAll //
CREATE PROCEDURE up_tbArea_CityByAll()
BEGIN
  SELECT t.* FROM tbArea_City t ORDER BY t.Province_ID, t.City_ID;
END //

-- the command passes no key, so every city
DROP PROCEDURE IF EXISTS up_tbArea_CityByPK //
CREATE PROCEDURE up_tbArea_CityByPK()
BEGIN
  SELECT t.* FROM tbArea_City t ORDER BY t.Province_ID, t.City_ID;
END //

-- cities of a province, given by its id or (as the pages pass it) its name
DROP PROCEDURE IF EXISTS up_tbArea_CityByProvince //
CREATE PROCEDURE up_tbArea_CityByProvince(
  IN Province_ID VARCHAR(6)
)
BEGIN
  SELECT t.* FROM tbArea_City t
  WHERE t.Province_ID = Province_ID
     OR t.Province_ID IN (SELECT p.Province_ID FROM tbArea_Province p WHERE p.ProvinceChineseName = Province_ID)
  ORDER BY t.City_ID;
END //

-- the text of one choice-list item
DROP PROCEDURE IF EXISTS up_getModelComment //
CREATE PROCEDURE up_getModelComment(
  IN RowID INT
)
BEGIN
  SELECT t.ModelComment FROM SysDictionary t WHERE t.RowID = RowID;
END //

-- one choice list (sex, Blood_Type ...)
DROP PROCEDURE IF EXISTS up_getModelCommentList //
CREATE PROCEDURE up_getModelCommentList(
  IN Owner VARCHAR(100)
)
BEGIN
  SELECT t.RowID, t.Owner, t.ModelComment FROM SysDictionary t WHERE t.Owner = Owner ORDER BY t.RowID;
END //

-- the rights a member type may hold
DROP PROCEDURE IF EXISTS up_getSys_Module //
CREATE PROCEDURE up_getSys_Module()
BEGIN
  SELECT t.ModuleID, t.ModuleName FROM Sys_Module t ORDER BY t.ModuleID;
END //

DROP PROCEDURE IF EXISTS m2_UserMsgByAll //
CREATE PROCEDURE m2_UserMsgByAll()
BEGIN
  SELECT t.* FROM UserMsg t ORDER BY t.MsgID DESC;
END //

DROP PROCEDURE IF EXISTS m2_UserMsgByPK //
CREATE PROCEDURE m2_UserMsgByPK(
  IN MsgID INT
)
BEGIN
  SELECT t.* FROM UserMsg t WHERE t.MsgID = MsgID;
END //

-- messages sent to a member, newest first
DROP PROCEDURE IF EXISTS m2_UserMsgByToUser //
CREATE PROCEDURE m2_UserMsgByToUser(
  IN Userid INT
)
BEGIN
  SELECT t.* FROM UserMsg t WHERE t.MsgTo = Userid ORDER BY t.MsgID DESC;
END //

-- number of unread messages of a member
DROP PROCEDURE IF EXISTS m2_UserMsgByToUserNew //
CREATE PROCEDURE m2_UserMsgByToUserNew(
  IN Userid INT
)
BEGIN
  SELECT COUNT(*) FROM UserMsg t WHERE t.MsgTo = Userid AND t.IsView = 0;
END //

-- messages sent to a member, page by page, newest first
DROP PROCEDURE IF EXISTS m2_UserMsgAsPage //
CREATE PROCEDURE m2_UserMsgAsPage(
  IN MsgTo INT,
  IN PageIndex INT,
  IN PageSize INT,
  OUT RecordCount INT
)
BEGIN
  DECLARE v_size INT DEFAULT IFNULL(PageSize, 10);
  DECLARE v_skip INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * IFNULL(PageSize, 10);
  SELECT COUNT(*) INTO RecordCount FROM UserMsg t WHERE t.MsgTo = MsgTo;
  SELECT t.*, u.Username AS MsgFromName FROM UserMsg t LEFT JOIN User_Mst u ON u.RowID = t.MsgFrom
  WHERE t.MsgTo = MsgTo
  ORDER BY t.MsgID DESC
  LIMIT v_size OFFSET v_skip;
END //

DROP PROCEDURE IF EXISTS m2_UserMsgInsert //
CREATE PROCEDURE m2_UserMsgInsert(
  OUT MsgID INT,
  IN MsgTitle VARCHAR(100),
  IN MsgContent VARCHAR(4000),
  IN MsgFrom INT,
  IN MsgTo INT,
  IN IsView TINYINT(1),
  IN InputTime DATETIME
)
BEGIN
  INSERT INTO UserMsg (
    MsgTitle,
    MsgContent,
    MsgFrom,
    MsgTo,
    IsView,
    InputTime
  ) VALUES (
    MsgTitle,
    MsgContent,
    MsgFrom,
    MsgTo,
    IFNULL(IsView, 0),
    InputTime
  );
  SET MsgID = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS m2_UserMsgUpdate //
CREATE PROCEDURE m2_UserMsgUpdate(
  IN MsgID INT,
  IN MsgTitle VARCHAR(100),
  IN MsgContent VARCHAR(4000),
  IN MsgFrom INT,
  IN MsgTo INT,
  IN IsView TINYINT(1),
  IN InputTime DATETIME
)
BEGIN
  UPDATE UserMsg t SET
    t.MsgTitle = MsgTitle,
    t.MsgContent = MsgContent,
    t.MsgFrom = MsgFrom,
    t.MsgTo = MsgTo,
    t.IsView = IFNULL(IsView, 0),
    t.InputTime = InputTime
  WHERE t.MsgID = MsgID;
END //

DROP PROCEDURE IF EXISTS m2_UserMsgDelete //
CREATE PROCEDURE m2_UserMsgDelete(
  IN MsgID INT
)
BEGIN
  DELETE FROM UserMsg WHERE UserMsg.MsgID = MsgID;
END //

DROP PROCEDURE IF EXISTS m2_UserFavByAll //
CREATE PROCEDURE m2_UserFavByAll()
BEGIN
  SELECT t.* FROM UserFav t ORDER BY t.Fav_ID;
END //

DROP PROCEDURE IF EXISTS m2_UserFavByPK //
CREATE PROCEDURE m2_UserFavByPK(
  IN Fav_ID INT
)
BEGIN
  SELECT t.* FROM UserFav t WHERE t.Fav_ID = Fav_ID;
END //

-- favourites of a member, newest first
DROP PROCEDURE IF EXISTS m2_UserFavByUser_ID //
CREATE PROCEDURE m2_UserFavByUser_ID(
  IN User_ID INT
)
BEGIN
  SELECT t.* FROM UserFav t WHERE t.User_ID = User_ID ORDER BY t.Fav_ID DESC;
END //

DROP PROCEDURE IF EXISTS m2_UserFavInsert //
CREATE PROCEDURE m2_UserFavInsert(
  OUT Fav_ID INT,
  IN User_ID INT,
  IN Fav_URL VARCHAR(100),
  IN Fav_Title VARCHAR(100)
)
BEGIN
  INSERT INTO UserFav (
    User_ID,
    Fav_URL,
    Fav_Title
  ) VALUES (
    User_ID,
    Fav_URL,
    Fav_Title
  );
  SET Fav_ID = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS m2_UserFavUpdate //
CREATE PROCEDURE m2_UserFavUpdate(
  IN Fav_ID INT,
  IN User_ID INT,
  IN Fav_URL VARCHAR(100),
  IN Fav_Title VARCHAR(100)
)
BEGIN
  UPDATE UserFav t SET
    t.User_ID = User_ID,
    t.Fav_URL = Fav_URL,
    t.Fav_Title = Fav_Title
  WHERE t.Fav_ID = Fav_ID;
END //

DROP PROCEDURE IF EXISTS m2_UserFavDelete //
CREATE PROCEDURE m2_UserFavDelete(
  IN Fav_ID INT
)
BEGIN
  DELETE FROM UserFav WHERE UserFav.Fav_ID = Fav_ID;
END //

-- largest value of column IdFiled in table TableName (0 when empty)
DROP PROCEDURE IF EXISTS usp_comGetMaxID //
CREATE PROCEDURE usp_comGetMaxID(
  IN TableName VARCHAR(100),
  IN IdFiled VARCHAR(100)
)
BEGIN
  DECLARE v_sql TEXT;
  SET v_sql = CONCAT('SELECT IFNULL(MAX(CAST(`', REPLACE(IdFiled, '`', '``'), '` AS SIGNED)), 0) FROM `',
                     REPLACE(TableName, '`', '``'), '`');
  PREPARE stmt FROM v_sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- runs the given statement
DROP PROCEDURE IF EXISTS up_commonexecSQL //
CREATE PROCEDURE up_commonexecSQL(
  IN `Sql` VARCHAR(2000)
)
BEGIN
  PREPARE stmt FROM `Sql`;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

DELIMITER ;
