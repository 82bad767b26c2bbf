-- ObraLio seed rows: what the site needs to start.
-- Administrator account: user name "admin", password "admin123"
-- (stored as the site stores passwords: upper-case hex MD5).
-- Member types: 1 = ordinary member (new members), 2 = administrator, 7 = expert
-- (the expert pages list members of type 7).
-- Load after 01_tables.sql with: mariadb DBNAME < 09_seed.sql

SET NAMES utf8mb4;

-- Site settings (one row). Points: AskBaseNum = points of a new member, BaseAskNum = cost
-- of a question, BaseAnswerNum = reward for an answer, MemberBaseNum = bonus for a best
-- answer. UploadSize in KB, TimeOutDate in days.
INSERT INTO SystemConfig (WebName, WebURL, KeyWords, CopyRight, ErrorPage, AllowReg, AutoPass,
  NewUserType, AllowFiletype, Wordssift, MemberBaseNum, AskBaseNum, SysHelp, BaseAskNum,
  BaseAnswerNum, UploadSize, AllowTimeOut, TimeOutDate, UserNameMin, UserNameMax, UserNamesift, Logo)
VALUES ('ObraLio 问答', 'http://127.0.0.1:8080', 'ObraLio,问答,知识', 'Copyright ObraLio', 'powerLogin.aspx', 1, 1,
  '1', 'jpg|gif|png|txt', 'fuck|shit', 20, 100,
  '<p>注册后即可提问和回答。提问花费积分，回答和最佳答案获得积分，积分可以兑换礼品。</p>', 5,
  2, 500, 1, 15, 3, 20, '管理员|admin|版主', 'images/logo.gif');

INSERT INTO SystemTemplate (TemplateName, TemplateViewName, TemplateDescription, TemplatePic, InUse)
VALUES ('default', '默认模板', '系统默认模板', '', 1);

-- Rights (Sys_Module ids) checked by the pages: 1 admin entry, 12 ask, 13 answer, the rest admin pages
INSERT INTO Sys_Module (ModuleID, ModuleName) VALUES
  (1, '后台管理'), (2, '会员管理'), (3, '问题管理'), (4, '回答管理'), (5, '分类管理'),
  (6, '添加分类'), (7, '积分规则'), (8, '头衔管理'), (9, '会员类型与权限'), (10, '帮助设置'),
  (11, '系统设置'), (12, '提问'), (13, '回答'), (15, '上传文件'), (16, '礼品管理'),
  (17, '礼品订单'), (18, '广告管理'), (19, '数据库备份'), (20, '文章管理'), (21, '模板管理');

-- Question categories
INSERT INTO AskClass (RowID, ClassType, ParID, TaxisID, IsHot, IsGroom, MetaKey) VALUES
  (1, '电脑网络', 0, 1, 1, 1, '电脑,网络'),
  (2, '生活', 0, 2, 0, 1, '生活'),
  (3, '编程', 1, 3, 0, 0, '编程,软件'),
  (4, '硬件', 1, 4, 0, 0, '硬件'),
  (5, '美食', 2, 5, 0, 0, '美食,烹饪');

-- Member types; ObralioRight = the categories whose questions the type may manage
INSERT INTO User_Type (Type_ID, TypeName, TypePicPath, InceptPoint, CreateTime, IsDelete_Flag, UserRight, ObralioRight) VALUES
  ('1', '普通会员', '', 0, NOW(), 0, '12,13,', ''),
  ('2', '管理员', '', 0, NOW(), 0, '1,2,3,4,5,6,7,8,9,10,11,12,13,15,16,17,18,19,20,21,', '1,2,3,4,5'),
  ('7', '专家', '', 0, NOW(), 0, '12,13,', '');

-- Settings read through roleconfig
INSERT INTO roleconfig (RoleKey, RoleValue, Comment) VALUES
  ('DefaultInput', '请在这里输入内容', '提问和回答框的默认文字'),
  ('autoInput', 'true', '提问和回答自动审核: true 自动, false 手动'),
  ('hotclicks', '100', '提问每被浏览这么多次'),
  ('hotScore', '5', '提问者得到的热点积分'),
  ('hotanswer', '10', '回答每得到这么多票'),
  ('hotAnswerscore', '5', '回答者得到的积分'),
  ('LoginScore', '1', '每次登录奖励的积分');

-- Point rules
INSERT INTO IntegralType (RowID, IntTypeName, IntNum, BaseRemark) VALUES
  (1, '优秀提问', 10, '优秀提问奖励'),
  (2, '优秀回答', 20, '优秀回答奖励'),
  (3, '违规', -10, '违规扣分');

-- Titles by points
INSERT INTO UserTitleType (UserTitleID, UserTitleName) VALUES (1, '默认头衔');
INSERT INTO UserTitleList (TitleType, DownLeavl, UpLeavl, TitleName) VALUES
  (1, 0, 50, '学童'), (1, 50, 200, '秀才'), (1, 200, 500, '举人'),
  (1, 500, 1000, '进士'), (1, 1000, 5000, '翰林'), (1, 5000, 1000000, '大学士');

-- Choice lists of the member form; members store the RowID
INSERT INTO SysDictionary (RowID, Owner, ModelComment) VALUES
  (1, 'sex', '男'), (2, 'sex', '女'), (3, 'sex', '保密'),
  (4, 'Card_Type', '身份证'), (5, 'Card_Type', '学生证'), (6, 'Card_Type', '护照'), (7, 'Card_Type', '其他'),
  (8, 'HeadPic_Type', '1.gif'), (9, 'HeadPic_Type', '2.gif'), (10, 'HeadPic_Type', '3.gif'),
  (11, 'Degree_Type', '高中'), (12, 'Degree_Type', '大专'), (13, 'Degree_Type', '本科'),
  (14, 'Degree_Type', '硕士'), (15, 'Degree_Type', '博士'), (16, 'Degree_Type', '其他'),
  (17, 'Earning_Type', '1000元以下'), (18, 'Earning_Type', '1000-3000元'),
  (19, 'Earning_Type', '3000-5000元'), (20, 'Earning_Type', '5000元以上'),
  (21, 'Animal_Type', '鼠'), (22, 'Animal_Type', '牛'), (23, 'Animal_Type', '虎'), (24, 'Animal_Type', '兔'),
  (25, 'Animal_Type', '龙'), (26, 'Animal_Type', '蛇'), (27, 'Animal_Type', '马'), (28, 'Animal_Type', '羊'),
  (29, 'Animal_Type', '猴'), (30, 'Animal_Type', '鸡'), (31, 'Animal_Type', '狗'), (32, 'Animal_Type', '猪'),
  (33, 'Blood_Type', 'A'), (34, 'Blood_Type', 'B'), (35, 'Blood_Type', 'AB'), (36, 'Blood_Type', 'O'),
  (37, 'Blood_Type', '其他'),
  (38, 'Star_Type', '白羊座'), (39, 'Star_Type', '金牛座'), (40, 'Star_Type', '双子座'),
  (41, 'Star_Type', '巨蟹座'), (42, 'Star_Type', '狮子座'), (43, 'Star_Type', '处女座'),
  (44, 'Star_Type', '天秤座'), (45, 'Star_Type', '天蝎座'), (46, 'Star_Type', '射手座'),
  (47, 'Star_Type', '摩羯座'), (48, 'Star_Type', '水瓶座'), (49, 'Star_Type', '双鱼座');

-- Provinces and cities (the pages pass and store the Chinese names)
INSERT INTO tbArea_Province (Province_ID, Country_ID, ProvinceChineseName, ProvinceEnglishName,
  ProvinceCapital, ProvinceAbbreviate, ProvincePostCode, ProvinceAreaCode) VALUES
  ('110000', '86', '北京', 'Beijing', '北京', '京', '100000', '010'),
  ('310000', '86', '上海', 'Shanghai', '上海', '沪', '200000', '021'),
  ('330000', '86', '浙江', 'Zhejiang', '杭州', '浙', '310000', '0571'),
  ('440000', '86', '广东', 'Guangdong', '广州', '粤', '510000', '020');
INSERT INTO tbArea_City (City_ID, Province_ID, CityChineseName, CityEnglishName,
  CityCapital, CityAbbreviate, CityPostCode, CityAreaCode) VALUES
  ('110101', '110000', '东城区', 'Dongcheng', '', '', '100010', '010'),
  ('110102', '110000', '西城区', 'Xicheng', '', '', '100032', '010'),
  ('110108', '110000', '海淀区', 'Haidian', '', '', '100080', '010'),
  ('310101', '310000', '黄浦区', 'Huangpu', '', '', '200001', '021'),
  ('310115', '310000', '浦东新区', 'Pudong', '', '', '200120', '021'),
  ('330100', '330000', '杭州', 'Hangzhou', '', '', '310000', '0571'),
  ('330200', '330000', '宁波', 'Ningbo', '', '', '315000', '0574'),
  ('440100', '440000', '广州', 'Guangzhou', '', '', '510000', '020'),
  ('440300', '440000', '深圳', 'Shenzhen', '', '', '518000', '0755');

-- Visit counter settings (one row)
INSERT INTO CounterInfo (programname, yesleft, yestop, yesto, whatcan, CookieExpires, adjtime,
  old_count, is_ipcheck, is_online, onlythesite1, onlythesite2, FlashWidth, FlashHeight,
  mPageSize, mPrecision, myURL, myName, myNameEn, adminName, adminPass, masterEmail, SiteBrief, copyright)
VALUES ('ObraLio 计数器', 1, 0, 0, 0, 24, 0,
  0, 1, 1, '127.0.0.1', 'localhost', 100, 30,
  20, 2, 'http://127.0.0.1:8080/', 'ObraLio', 'ObraLio', 'admin', 'counter123', 'admin@localhost', 'ObraLio 问答', 'Copyright ObraLio');

-- The administrator: admin / admin123, audited, not deleted, type 2. No security
-- question, so the forgotten-password pages cannot reset it.
INSERT INTO User_Mst (Username, Type_ID, PowerPwd, Card_Type, Sex, HeadPic_Type, EmailBack,
  LoginTimes, IsAudit_Flag, Auditer, AuditTime, Point, NetName, AreaProvince, AreaCity, Birthday,
  Degree_Type, Earning_Type, Animal_Type, Blood_Type, Star_Type, Title_Type, Del_Flag)
VALUES ('admin', '2', '0192023A7BBD73250516F069DF18B500', 4, 1, 8, 'admin@localhost',
  0, 1, 'admin', NOW(), 1000, '管理员', '北京', '海淀区', '1980-01-01',
  13, 17, 21, 33, 38, 1, 0);

-- One article type for the administration's articles (viewArticle.aspx).
INSERT INTO ArticleType (ArticleType) VALUES ('网站公告');
