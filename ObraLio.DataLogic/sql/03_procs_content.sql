-- Stored procedures for categories, questions, answers, points, presents, ads and articles.
-- MariaDB dialect; load with the mariadb client after 01_tables.sql.
-- Parameters carry the names of the DataLogic command parameters (without @). Where a
-- parameter has the name of a column, columns are always written with their table alias:
-- an unqualified name inside a procedure means the parameter.
-- "Not set" search values, as the search keys in BusEntity.cs send them:
--   NULL always; -10 for numbers; '' for text and lists; a date in or before 1900;
--   255 for byte flags. Lists (AskState, AskClass, ObraLioClass) are comma lists of ids.
-- Paging: PageIndex starts at 1; RecordCount (and PageCount) return the totals.

DELIMITER $$

-- ---------------------------------------------------------------- categories (AskClass)

DROP PROCEDURE IF EXISTS up_AskClassByAll $$
CREATE PROCEDURE up_AskClassByAll()
BEGIN
  SELECT a.* FROM AskClass a ORDER BY a.ParID, a.TaxisID, a.RowID;
END $$

DROP PROCEDURE IF EXISTS up_AskClassByPK $$
CREATE PROCEDURE up_AskClassByPK(IN RowID INT)
BEGIN
  SELECT a.* FROM AskClass a WHERE a.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_AskClassByParID $$
CREATE PROCEDURE up_AskClassByParID(IN ParID INT)
BEGIN
  SELECT a.* FROM AskClass a WHERE a.ParID = ParID ORDER BY a.TaxisID, a.RowID;
END $$

DROP PROCEDURE IF EXISTS up_AskClassInsert $$
CREATE PROCEDURE up_AskClassInsert(OUT RowID INT, IN ClassType VARCHAR(100), IN ParID INT,
  IN TaxisID INT, IN IsHot TINYINT UNSIGNED, IN IsGroom TINYINT UNSIGNED, IN MetaKey VARCHAR(1000))
BEGIN
  INSERT INTO AskClass (ClassType, ParID, TaxisID, IsHot, IsGroom, MetaKey)
  VALUES (ClassType, ParID, TaxisID, IsHot, IsGroom, MetaKey);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_AskClassUpdate $$
CREATE PROCEDURE up_AskClassUpdate(IN RowID INT, IN ClassType VARCHAR(100), IN ParID INT,
  IN TaxisID INT, IN IsHot TINYINT UNSIGNED, IN IsGroom TINYINT UNSIGNED, IN MetaKey VARCHAR(1000))
BEGIN
  UPDATE AskClass a SET a.ClassType = ClassType, a.ParID = ParID, a.TaxisID = TaxisID,
    a.IsHot = IsHot, a.IsGroom = IsGroom, a.MetaKey = MetaKey
  WHERE a.RowID = RowID;
END $$

-- Removes the category, all categories under it, their questions and those questions' answers
-- (what the confirmation on the admin category page announces).
DROP PROCEDURE IF EXISTS up_AskClassDelete $$
CREATE PROCEDURE up_AskClassDelete(IN RowID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_delclass;
  CREATE TEMPORARY TABLE tmp_delclass (RowID INT PRIMARY KEY);
  INSERT INTO tmp_delclass
    WITH RECURSIVE t (id) AS (
      SELECT a.RowID FROM AskClass a WHERE a.RowID = RowID
      UNION
      SELECT a.RowID FROM AskClass a JOIN t ON a.ParID = t.id)
    SELECT t.id FROM t;
  DELETE w FROM ObraLioAnswer w JOIN ObraLioContent c ON c.RowID = w.ObraLioID
    JOIN tmp_delclass d ON d.RowID = c.AskClass;
  DELETE c FROM ObraLioContent c JOIN tmp_delclass d ON d.RowID = c.AskClass;
  DELETE a FROM AskClass a JOIN tmp_delclass d ON d.RowID = a.RowID;
  DROP TEMPORARY TABLE tmp_delclass;
END $$

-- The TaxisID a new category gets: one past the highest in use.
DROP PROCEDURE IF EXISTS up_AskClassgetLastSEQ $$
CREATE PROCEDURE up_AskClassgetLastSEQ()
BEGIN
  SELECT IFNULL(MAX(a.TaxisID), 0) + 1 AS LastSEQ FROM AskClass a;
END $$

-- The direct children of a category (RowID 0: the top-level categories).
DROP PROCEDURE IF EXISTS AskClassHasChild_sp $$
CREATE PROCEDURE AskClassHasChild_sp(IN RowID INT)
BEGIN
  SELECT a.* FROM AskClass a WHERE a.ParID = RowID ORDER BY a.TaxisID, a.RowID;
END $$

-- Action 'up' or 'down' (links on the admin category tree): swaps the category's place with
-- the sibling before or after it. Siblings are first numbered 1..n in their present order.
DROP PROCEDURE IF EXISTS ChangeRank_sp $$
CREATE PROCEDURE ChangeRank_sp(IN RowID INT, IN Action VARCHAR(8))
BEGIN
  DECLARE v_par, v_pos, v_new INT;
  SET v_par = (SELECT a.ParID FROM AskClass a WHERE a.RowID = RowID);
  IF v_par IS NOT NULL AND Action IN ('up', 'down') THEN
    UPDATE AskClass a JOIN (SELECT s.RowID AS id, ROW_NUMBER() OVER (ORDER BY s.TaxisID, s.RowID) AS n
                            FROM AskClass s WHERE s.ParID = v_par) r ON r.id = a.RowID
    SET a.TaxisID = r.n;
    SET v_pos = (SELECT a.TaxisID FROM AskClass a WHERE a.RowID = RowID);
    SET v_new = IF(Action = 'up', v_pos - 1, v_pos + 1);
    IF EXISTS (SELECT 1 FROM AskClass a WHERE a.ParID = v_par AND a.TaxisID = v_new) THEN
      UPDATE AskClass a SET a.TaxisID = v_pos WHERE a.ParID = v_par AND a.TaxisID = v_new;
      UPDATE AskClass a SET a.TaxisID = v_new WHERE a.RowID = RowID;
    END IF;
  END IF;
END $$

-- The parent category row, looked up by the child's ParID.
DROP PROCEDURE IF EXISTS getParent_sp $$
CREATE PROCEDURE getParent_sp(IN ParID INT)
BEGIN
  SELECT a.* FROM AskClass a WHERE a.RowID = ParID;
END $$

-- ---------------------------------------------------------------- questions (ObraLioContent)
-- AskState: 0 open, 1 timed out, 2 voting, 3 closed, 4 paused. DelFlag 1: deleted.

DROP PROCEDURE IF EXISTS up_ObraLioContentByAll $$
CREATE PROCEDURE up_ObraLioContentByAll()
BEGIN
  SELECT c.* FROM ObraLioContent c ORDER BY c.RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentByPK $$
CREATE PROCEDURE up_ObraLioContentByPK(IN RowID INT)
BEGIN
  SELECT c.*, a.ClassType FROM ObraLioContent c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  WHERE c.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentInsert $$
CREATE PROCEDURE up_ObraLioContentInsert(OUT RowID INT, IN Use_Username VARCHAR(50),
  IN UserName INT, IN AskTime DATETIME, IN AskTitle VARCHAR(100), IN AskContent VARCHAR(4000),
  IN AskState INT, IN LastUpdate DATETIME, IN DelFlag TINYINT UNSIGNED, IN DelTime DATETIME,
  IN AskIntegral INT, IN ViewCount INT, IN AskClass INT, IN IsTitle TINYINT UNSIGNED,
  IN IsSiteTitle TINYINT UNSIGNED, IN Mood VARCHAR(100), IN Comment VARCHAR(4000))
BEGIN
  INSERT INTO ObraLioContent (Use_Username, UserName, AskTime, AskTitle, AskContent, AskState,
    LastUpdate, DelFlag, DelTime, AskIntegral, ViewCount, AskClass, IsTitle, IsSiteTitle, Mood, Comment)
  VALUES (Use_Username, UserName, AskTime, AskTitle, AskContent, AskState,
    LastUpdate, DelFlag, DelTime, AskIntegral, ViewCount, AskClass, IsTitle, IsSiteTitle, Mood, Comment);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUpdate $$
CREATE PROCEDURE up_ObraLioContentUpdate(IN RowID INT, IN Use_Username VARCHAR(50),
  IN UserName INT, IN AskTime DATETIME, IN AskTitle VARCHAR(100), IN AskContent VARCHAR(4000),
  IN AskState INT, IN LastUpdate DATETIME, IN DelFlag TINYINT UNSIGNED, IN DelTime DATETIME,
  IN AskIntegral INT, IN ViewCount INT, IN AskClass INT, IN IsTitle TINYINT UNSIGNED,
  IN IsSiteTitle TINYINT UNSIGNED, IN Mood VARCHAR(100), IN Comment VARCHAR(4000))
BEGIN
  UPDATE ObraLioContent c SET c.Use_Username = Use_Username, c.UserName = UserName,
    c.AskTime = AskTime, c.AskTitle = AskTitle, c.AskContent = AskContent, c.AskState = AskState,
    c.LastUpdate = LastUpdate, c.DelFlag = DelFlag, c.DelTime = DelTime,
    c.AskIntegral = AskIntegral, c.ViewCount = ViewCount, c.AskClass = AskClass,
    c.IsTitle = IsTitle, c.IsSiteTitle = IsSiteTitle, c.Mood = Mood, c.Comment = Comment
  WHERE c.RowID = RowID;
END $$

-- Removes the question and its answers.
DROP PROCEDURE IF EXISTS up_ObraLioContentDelete $$
CREATE PROCEDURE up_ObraLioContentDelete(IN RowID INT)
BEGIN
  DELETE w FROM ObraLioAnswer w WHERE w.ObraLioID = RowID;
  DELETE c FROM ObraLioContent c WHERE c.RowID = RowID;
END $$

-- Questions by any mix of filters, one page. UserName is the asker's member id,
-- Use_Username the asker's name (exact); AskTitle, AskContent, Mood, Comment match a part.
-- SortColumns names one column (unknown names sort by RowID); MainTable_PK breaks ties.
DROP PROCEDURE IF EXISTS up_ObraLioContentAsPage $$
CREATE PROCEDURE up_ObraLioContentAsPage(IN Use_Username VARCHAR(50), IN UserName INT,
  IN AskTimeBegin DATETIME, IN AskTimeEnd DATETIME, IN AskTitle VARCHAR(100),
  IN AskContent VARCHAR(4000), IN AskState VARCHAR(1000), IN LastUpdateBegin DATETIME,
  IN LastUpdateEnd DATETIME, IN DelFlag TINYINT UNSIGNED, IN DelTimeBegin DATETIME,
  IN DelTimeEnd DATETIME, IN AskIntegral INT, IN ViewCount INT, IN AskClass VARCHAR(1000),
  IN IsTitle TINYINT UNSIGNED, IN IsSiteTitle TINYINT UNSIGNED, IN Mood VARCHAR(100),
  IN Comment VARCHAR(4000), IN PageIndex INT, IN PageSize INT, OUT PageCount INT,
  OUT RecordCount INT, IN SortColumns VARCHAR(500), IN IsDesc TINYINT, IN MainTable_PK VARCHAR(100),
  IN IsDistinct TINYINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;
  DECLARE v_sort, v_pk VARCHAR(64);
  DECLARE v_dir VARCHAR(5) DEFAULT IF(IFNULL(IsDesc, 1) = 0, 'ASC', 'DESC');

  DROP TEMPORARY TABLE IF EXISTS tmp_contentpage;
  CREATE TEMPORARY TABLE tmp_contentpage (RowID INT PRIMARY KEY);
  INSERT INTO tmp_contentpage
  SELECT c.RowID FROM ObraLioContent c
  WHERE (Use_Username IS NULL OR Use_Username = '' OR c.Use_Username = Use_Username)
    AND (UserName IS NULL OR UserName = -10 OR c.UserName = UserName)
    AND (AskTimeBegin IS NULL OR YEAR(AskTimeBegin) <= 1900 OR c.AskTime >= AskTimeBegin)
    AND (AskTimeEnd IS NULL OR YEAR(AskTimeEnd) <= 1900 OR c.AskTime < DATE(AskTimeEnd) + INTERVAL 1 DAY)
    AND (AskTitle IS NULL OR AskTitle = '' OR c.AskTitle LIKE CONCAT('%', AskTitle, '%'))
    AND (AskContent IS NULL OR AskContent = '' OR c.AskContent LIKE CONCAT('%', AskContent, '%'))
    AND (AskState IS NULL OR TRIM(AskState) = '' OR FIND_IN_SET(c.AskState, REPLACE(AskState, ' ', '')) > 0)
    AND (LastUpdateBegin IS NULL OR YEAR(LastUpdateBegin) <= 1900 OR c.LastUpdate >= LastUpdateBegin)
    AND (LastUpdateEnd IS NULL OR YEAR(LastUpdateEnd) <= 1900 OR c.LastUpdate < DATE(LastUpdateEnd) + INTERVAL 1 DAY)
    AND (DelFlag IS NULL OR DelFlag = 255 OR c.DelFlag = DelFlag)
    AND (DelTimeBegin IS NULL OR YEAR(DelTimeBegin) <= 1900 OR c.DelTime >= DelTimeBegin)
    AND (DelTimeEnd IS NULL OR YEAR(DelTimeEnd) <= 1900 OR c.DelTime < DATE(DelTimeEnd) + INTERVAL 1 DAY)
    AND (AskIntegral IS NULL OR AskIntegral = -10 OR c.AskIntegral = AskIntegral)
    AND (ViewCount IS NULL OR ViewCount = -10 OR c.ViewCount = ViewCount)
    AND (AskClass IS NULL OR TRIM(AskClass) = '' OR FIND_IN_SET(c.AskClass, REPLACE(AskClass, ' ', '')) > 0)
    AND (IsTitle IS NULL OR IsTitle = 255 OR c.IsTitle = IsTitle)
    AND (IsSiteTitle IS NULL OR IsSiteTitle = 255 OR c.IsSiteTitle = IsSiteTitle)
    AND (Mood IS NULL OR Mood = '' OR c.Mood LIKE CONCAT('%', Mood, '%'))
    AND (Comment IS NULL OR Comment = '' OR c.Comment LIKE CONCAT('%', Comment, '%'));

  SET RecordCount = (SELECT COUNT(*) FROM tmp_contentpage);
  SET PageCount = CEILING(RecordCount / v_size);

  -- sort columns must be columns of the table; they go into the text quoted
  SET v_sort = (SELECT k.COLUMN_NAME FROM information_schema.COLUMNS k
                WHERE k.TABLE_SCHEMA = DATABASE() AND LOWER(k.TABLE_NAME) = 'obraliocontent'
                  AND LOWER(k.COLUMN_NAME) = LOWER(TRIM(SortColumns)) LIMIT 1);
  SET v_pk = (SELECT k.COLUMN_NAME FROM information_schema.COLUMNS k
              WHERE k.TABLE_SCHEMA = DATABASE() AND LOWER(k.TABLE_NAME) = 'obraliocontent'
                AND LOWER(k.COLUMN_NAME) = LOWER(TRIM(MainTable_PK)) LIMIT 1);
  SET @content_page_sql = CONCAT(
    'SELECT ', IF(IFNULL(IsDistinct, 0) = 1, 'DISTINCT ', ''), 'c.*, a.ClassType',
    ' FROM tmp_contentpage t JOIN ObraLioContent c ON c.RowID = t.RowID',
    ' LEFT JOIN AskClass a ON a.RowID = c.AskClass',
    ' ORDER BY c.`', IFNULL(v_sort, 'RowID'), '` ', v_dir,
    ', c.`', IFNULL(v_pk, 'RowID'), '` ', v_dir, ' LIMIT ? OFFSET ?');
  PREPARE content_page_stmt FROM @content_page_sql;
  EXECUTE content_page_stmt USING v_size, v_off;
  DEALLOCATE PREPARE content_page_stmt;
  DROP TEMPORARY TABLE tmp_contentpage;
END $$

-- Questions the member (AnswerUser: the member's RowID as text) has answered, newest first.
DROP PROCEDURE IF EXISTS up_ObraLioContentbyAnswerAsPage $$
CREATE PROCEDURE up_ObraLioContentbyAnswerAsPage(IN AnswerUser VARCHAR(50), IN PageIndex INT,
  IN PageSize INT, OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;
  SET RecordCount = (SELECT COUNT(*) FROM ObraLioContent c
    WHERE EXISTS (SELECT 1 FROM ObraLioAnswer w WHERE w.ObraLioID = c.RowID
                  AND w.DelFlag = 0 AND CONCAT(w.AnswerUser) = TRIM(AnswerUser)));
  SELECT c.*, a.ClassType FROM ObraLioContent c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  WHERE EXISTS (SELECT 1 FROM ObraLioAnswer w WHERE w.ObraLioID = c.RowID
                AND w.DelFlag = 0 AND CONCAT(w.AnswerUser) = TRIM(AnswerUser))
  ORDER BY c.RowID DESC LIMIT v_size OFFSET v_off;
END $$

-- The first TopNum live questions of a kind: 'new' (states 0,2,3, newest first), 'over'
-- (state 3), 'default' (states 0,2), 'hot' (states 0,2,3 by views); any other value is
-- read as a comma list of states, and NULL or '' means every state.
DROP PROCEDURE IF EXISTS up_GetObraLioContentViewList $$
CREATE PROCEDURE up_GetObraLioContentViewList(IN TopNum INT, IN Type VARCHAR(1000))
BEGIN
  DECLARE v_top INT DEFAULT GREATEST(IFNULL(TopNum, 0), 0);
  DECLARE v_states VARCHAR(1000) DEFAULT CASE LOWER(TRIM(IFNULL(Type, '')))
    WHEN 'new' THEN '0,2,3' WHEN 'over' THEN '3' WHEN 'default' THEN '0,2' WHEN 'hot' THEN '0,2,3'
    ELSE REPLACE(IFNULL(Type, ''), ' ', '') END;
  DECLARE v_hot INT DEFAULT LOWER(TRIM(IFNULL(Type, ''))) = 'hot';
  SELECT c.*, a.ClassType FROM ObraLioContent c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  WHERE c.DelFlag = 0 AND (v_states = '' OR FIND_IN_SET(c.AskState, v_states) > 0)
  ORDER BY IF(v_hot, c.ViewCount, 0) DESC, c.RowID DESC
  LIMIT v_top;
END $$

-- Number of live questions in each state.
DROP PROCEDURE IF EXISTS up_CountContentbyType $$
CREATE PROCEDURE up_CountContentbyType()
BEGIN
  SELECT c.AskState,
    CASE c.AskState WHEN 0 THEN '普通提问' WHEN 1 THEN '过期提问' WHEN 2 THEN '投票提问'
      WHEN 3 THEN '已结束提问' WHEN 4 THEN '用户挂起' ELSE '' END AS TypeName,
    COUNT(*) AS Num
  FROM ObraLioContent c WHERE c.DelFlag = 0
  GROUP BY c.AskState ORDER BY c.AskState;
END $$

-- Number of live questions in state Askstate (NULL or -10: all states).
DROP PROCEDURE IF EXISTS get_iaskcontentcount $$
CREATE PROCEDURE get_iaskcontentcount(IN Askstate INT)
BEGIN
  SELECT COUNT(*) AS Num FROM ObraLioContent c
  WHERE c.DelFlag = 0 AND (Askstate IS NULL OR Askstate = -10 OR c.AskState = Askstate);
END $$

-- The TopNum most viewed live questions.
DROP PROCEDURE IF EXISTS gettopContent $$
CREATE PROCEDURE gettopContent(IN TopNum INT)
BEGIN
  DECLARE v_top INT DEFAULT GREATEST(IFNULL(TopNum, 0), 0);
  SELECT c.*, a.ClassType FROM ObraLioContent c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  WHERE c.DelFlag = 0 ORDER BY c.ViewCount DESC, c.RowID DESC
  LIMIT v_top;
END $$

-- ---------------------------------------------------------------- questions waiting for approval

DROP PROCEDURE IF EXISTS up_ObraLioContentUCByAll $$
CREATE PROCEDURE up_ObraLioContentUCByAll()
BEGIN
  SELECT c.* FROM ObraLioContentUC c ORDER BY c.RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUCByPK $$
CREATE PROCEDURE up_ObraLioContentUCByPK(IN RowID INT)
BEGIN
  SELECT c.*, a.ClassType FROM ObraLioContentUC c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  WHERE c.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUCInsert $$
CREATE PROCEDURE up_ObraLioContentUCInsert(OUT RowID INT, IN Use_Username VARCHAR(50),
  IN UserName INT, IN AskTime DATETIME, IN AskTitle VARCHAR(100), IN AskContent VARCHAR(4000),
  IN AskState INT, IN LastUpdate DATETIME, IN DelFlag TINYINT UNSIGNED, IN DelTime DATETIME,
  IN AskIntegral INT, IN ViewCount INT, IN AskClass INT, IN IsTitle TINYINT UNSIGNED,
  IN IsSiteTitle TINYINT UNSIGNED, IN Mood VARCHAR(100), IN Comment VARCHAR(4000))
BEGIN
  INSERT INTO ObraLioContentUC (Use_Username, UserName, AskTime, AskTitle, AskContent, AskState,
    LastUpdate, DelFlag, DelTime, AskIntegral, ViewCount, AskClass, IsTitle, IsSiteTitle, Mood, Comment)
  VALUES (Use_Username, UserName, AskTime, AskTitle, AskContent, AskState,
    LastUpdate, DelFlag, DelTime, AskIntegral, ViewCount, AskClass, IsTitle, IsSiteTitle, Mood, Comment);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUCUpdate $$
CREATE PROCEDURE up_ObraLioContentUCUpdate(IN RowID INT, IN Use_Username VARCHAR(50),
  IN UserName INT, IN AskTime DATETIME, IN AskTitle VARCHAR(100), IN AskContent VARCHAR(4000),
  IN AskState INT, IN LastUpdate DATETIME, IN DelFlag TINYINT UNSIGNED, IN DelTime DATETIME,
  IN AskIntegral INT, IN ViewCount INT, IN AskClass INT, IN IsTitle TINYINT UNSIGNED,
  IN IsSiteTitle TINYINT UNSIGNED, IN Mood VARCHAR(100), IN Comment VARCHAR(4000))
BEGIN
  UPDATE ObraLioContentUC c SET c.Use_Username = Use_Username, c.UserName = UserName,
    c.AskTime = AskTime, c.AskTitle = AskTitle, c.AskContent = AskContent, c.AskState = AskState,
    c.LastUpdate = LastUpdate, c.DelFlag = DelFlag, c.DelTime = DelTime,
    c.AskIntegral = AskIntegral, c.ViewCount = ViewCount, c.AskClass = AskClass,
    c.IsTitle = IsTitle, c.IsSiteTitle = IsSiteTitle, c.Mood = Mood, c.Comment = Comment
  WHERE c.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUCDelete $$
CREATE PROCEDURE up_ObraLioContentUCDelete(IN RowID INT)
BEGIN
  DELETE c FROM ObraLioContentUC c WHERE c.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioContentUCAsPage $$
CREATE PROCEDURE up_ObraLioContentUCAsPage(IN PageIndex INT, IN PageSize INT,
  OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;
  SET RecordCount = (SELECT COUNT(*) FROM ObraLioContentUC);
  SELECT c.*, a.ClassType FROM ObraLioContentUC c LEFT JOIN AskClass a ON a.RowID = c.AskClass
  ORDER BY c.RowID DESC LIMIT v_size OFFSET v_off;
END $$

-- ---------------------------------------------------------------- answers (ObraLioAnswer)
-- AnswerUser: the answering member's RowID; Username: that member's name.
-- DelFlag 1: deleted; IsBest 1: the chosen answer; AlloVote 1: in the vote.

DROP PROCEDURE IF EXISTS up_ObraLioAnswerByAll $$
CREATE PROCEDURE up_ObraLioAnswerByAll()
BEGIN
  SELECT w.* FROM ObraLioAnswer w ORDER BY w.RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerByPK $$
CREATE PROCEDURE up_ObraLioAnswerByPK(IN RowID INT)
BEGIN
  SELECT w.* FROM ObraLioAnswer w WHERE w.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerInsert $$
CREATE PROCEDURE up_ObraLioAnswerInsert(OUT RowID DECIMAL(18,0), IN Username VARCHAR(50),
  IN ObraLioID INT, IN AnswerUser INT, IN AnserDate DATETIME, IN LastUpdateTime DATETIME,
  IN AnswerTitle VARCHAR(100), IN AnswerContent VARCHAR(2000), IN DelFlag TINYINT UNSIGNED,
  IN DelTime DATETIME, IN RefURL VARCHAR(200), IN VotesNum INT, IN AlloVote TINYINT UNSIGNED,
  IN IsBest TINYINT UNSIGNED)
BEGIN
  INSERT INTO ObraLioAnswer (Username, ObraLioID, AnswerUser, AnserDate, LastUpdateTime,
    AnswerTitle, AnswerContent, DelFlag, DelTime, RefURL, VotesNum, AlloVote, IsBest)
  VALUES (Username, ObraLioID, AnswerUser, AnserDate, LastUpdateTime,
    AnswerTitle, AnswerContent, DelFlag, DelTime, RefURL, VotesNum, AlloVote, IsBest);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUpdate $$
CREATE PROCEDURE up_ObraLioAnswerUpdate(IN RowID DECIMAL(18,0), IN Username VARCHAR(50),
  IN ObraLioID INT, IN AnswerUser INT, IN AnserDate DATETIME, IN LastUpdateTime DATETIME,
  IN AnswerTitle VARCHAR(100), IN AnswerContent VARCHAR(2000), IN DelFlag TINYINT UNSIGNED,
  IN DelTime DATETIME, IN RefURL VARCHAR(200), IN VotesNum INT, IN AlloVote TINYINT UNSIGNED,
  IN IsBest TINYINT UNSIGNED)
BEGIN
  UPDATE ObraLioAnswer w SET w.Username = Username, w.ObraLioID = ObraLioID,
    w.AnswerUser = AnswerUser, w.AnserDate = AnserDate, w.LastUpdateTime = LastUpdateTime,
    w.AnswerTitle = AnswerTitle, w.AnswerContent = AnswerContent, w.DelFlag = DelFlag,
    w.DelTime = DelTime, w.RefURL = RefURL, w.VotesNum = VotesNum, w.AlloVote = AlloVote,
    w.IsBest = IsBest
  WHERE w.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerDelete $$
CREATE PROCEDURE up_ObraLioAnswerDelete(IN RowID INT)
BEGIN
  DELETE w FROM ObraLioAnswer w WHERE w.RowID = RowID;
END $$

-- Answers by filters, one page. AnswerUser is the answerer's name (exact), AnswerTitle
-- matches a part, ObraLioClass is a list of the questions' categories, AskTimeBegin/End
-- bound the answer date. With ObraLioID set the answers come oldest first, else newest first.
-- Also returns the question's AskTitle and AskClass.
DROP PROCEDURE IF EXISTS up_ObraLioAnswerAsPage $$
CREATE PROCEDURE up_ObraLioAnswerAsPage(IN RowID INT, IN ObraLioID INT, IN AnswerUser VARCHAR(50),
  IN ObraLioClass VARCHAR(4000), IN AnswerTitle VARCHAR(100), IN AskTimeBegin DATETIME,
  IN AskTimeEnd DATETIME, IN DelFlag TINYINT UNSIGNED, IN PageIndex INT, IN PageSize INT,
  OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;
  DECLARE v_one INT DEFAULT NOT (ObraLioID IS NULL OR ObraLioID = -10);

  DROP TEMPORARY TABLE IF EXISTS tmp_answerpage;
  CREATE TEMPORARY TABLE tmp_answerpage (RowID BIGINT PRIMARY KEY);
  INSERT INTO tmp_answerpage
  SELECT w.RowID FROM ObraLioAnswer w LEFT JOIN ObraLioContent c ON c.RowID = w.ObraLioID
  WHERE (RowID IS NULL OR RowID = -10 OR w.RowID = RowID)
    AND (ObraLioID IS NULL OR ObraLioID = -10 OR w.ObraLioID = ObraLioID)
    AND (AnswerUser IS NULL OR AnswerUser = '' OR w.Username = AnswerUser)
    AND (ObraLioClass IS NULL OR TRIM(ObraLioClass) = ''
         OR FIND_IN_SET(c.AskClass, REPLACE(ObraLioClass, ' ', '')) > 0)
    AND (AnswerTitle IS NULL OR AnswerTitle = '' OR w.AnswerTitle LIKE CONCAT('%', AnswerTitle, '%'))
    AND (AskTimeBegin IS NULL OR YEAR(AskTimeBegin) <= 1900 OR w.AnserDate >= AskTimeBegin)
    AND (AskTimeEnd IS NULL OR YEAR(AskTimeEnd) <= 1900 OR w.AnserDate < DATE(AskTimeEnd) + INTERVAL 1 DAY)
    AND (DelFlag IS NULL OR DelFlag = 255 OR w.DelFlag = DelFlag);

  SET RecordCount = (SELECT COUNT(*) FROM tmp_answerpage);
  SELECT w.*, c.AskTitle, c.AskClass
  FROM tmp_answerpage t JOIN ObraLioAnswer w ON w.RowID = t.RowID
  LEFT JOIN ObraLioContent c ON c.RowID = w.ObraLioID
  ORDER BY IF(v_one, w.RowID, -w.RowID) LIMIT v_size OFFSET v_off;
  DROP TEMPORARY TABLE tmp_answerpage;
END $$

-- ---------------------------------------------------------------- answers waiting for approval

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCByAll $$
CREATE PROCEDURE up_ObraLioAnswerUCByAll()
BEGIN
  SELECT w.* FROM ObraLioAnswerUC w ORDER BY w.RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCByPK $$
CREATE PROCEDURE up_ObraLioAnswerUCByPK(IN RowID INT)
BEGIN
  SELECT w.* FROM ObraLioAnswerUC w WHERE w.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCInsert $$
CREATE PROCEDURE up_ObraLioAnswerUCInsert(OUT RowID DECIMAL(18,0), IN Username VARCHAR(50),
  IN ObraLioID INT, IN AnswerUser INT, IN AnserDate DATETIME, IN LastUpdateTime DATETIME,
  IN AnswerTitle VARCHAR(100), IN AnswerContent VARCHAR(2000), IN DelFlag TINYINT UNSIGNED,
  IN DelTime DATETIME, IN RefURL VARCHAR(200), IN VotesNum INT, IN AlloVote TINYINT UNSIGNED,
  IN IsBest TINYINT UNSIGNED)
BEGIN
  INSERT INTO ObraLioAnswerUC (Username, ObraLioID, AnswerUser, AnserDate, LastUpdateTime,
    AnswerTitle, AnswerContent, DelFlag, DelTime, RefURL, VotesNum, AlloVote, IsBest)
  VALUES (Username, ObraLioID, AnswerUser, AnserDate, LastUpdateTime,
    AnswerTitle, AnswerContent, DelFlag, DelTime, RefURL, VotesNum, AlloVote, IsBest);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCUpdate $$
CREATE PROCEDURE up_ObraLioAnswerUCUpdate(IN RowID DECIMAL(18,0), IN Username VARCHAR(50),
  IN ObraLioID INT, IN AnswerUser INT, IN AnserDate DATETIME, IN LastUpdateTime DATETIME,
  IN AnswerTitle VARCHAR(100), IN AnswerContent VARCHAR(2000), IN DelFlag TINYINT UNSIGNED,
  IN DelTime DATETIME, IN RefURL VARCHAR(200), IN VotesNum INT, IN AlloVote TINYINT UNSIGNED,
  IN IsBest TINYINT UNSIGNED)
BEGIN
  UPDATE ObraLioAnswerUC w SET w.Username = Username, w.ObraLioID = ObraLioID,
    w.AnswerUser = AnswerUser, w.AnserDate = AnserDate, w.LastUpdateTime = LastUpdateTime,
    w.AnswerTitle = AnswerTitle, w.AnswerContent = AnswerContent, w.DelFlag = DelFlag,
    w.DelTime = DelTime, w.RefURL = RefURL, w.VotesNum = VotesNum, w.AlloVote = AlloVote,
    w.IsBest = IsBest
  WHERE w.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCDelete $$
CREATE PROCEDURE up_ObraLioAnswerUCDelete(IN RowID INT)
BEGIN
  DELETE w FROM ObraLioAnswerUC w WHERE w.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioAnswerUCAsPage $$
CREATE PROCEDURE up_ObraLioAnswerUCAsPage(IN PageIndex INT, IN PageSize INT,
  OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;
  SET RecordCount = (SELECT COUNT(*) FROM ObraLioAnswerUC);
  SELECT w.*, c.AskTitle, c.AskClass
  FROM ObraLioAnswerUC w LEFT JOIN ObraLioContent c ON c.RowID = w.ObraLioID
  ORDER BY w.RowID DESC LIMIT v_size OFFSET v_off;
END $$

-- ---------------------------------------------------------------- points (ObraLioIntegral)

DROP PROCEDURE IF EXISTS up_ObraLioIntegralByAll $$
CREATE PROCEDURE up_ObraLioIntegralByAll()
BEGIN
  SELECT i.* FROM ObraLioIntegral i ORDER BY i.RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioIntegralByPK $$
CREATE PROCEDURE up_ObraLioIntegralByPK(IN RowID INT)
BEGIN
  SELECT i.* FROM ObraLioIntegral i WHERE i.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioIntegralInsert $$
CREATE PROCEDURE up_ObraLioIntegralInsert(OUT RowID INT, IN Integral INT, IN OccurDate DATETIME,
  IN AskLink INT, IN OccurResion VARCHAR(1000), IN IntegralType INT, IN MemberID INT)
BEGIN
  INSERT INTO ObraLioIntegral (Integral, OccurDate, AskLink, OccurResion, IntegralType, MemberID)
  VALUES (Integral, OccurDate, AskLink, OccurResion, IntegralType, MemberID);
  SET RowID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS up_ObraLioIntegralUpdate $$
CREATE PROCEDURE up_ObraLioIntegralUpdate(IN RowID INT, IN Integral INT, IN OccurDate DATETIME,
  IN AskLink INT, IN OccurResion VARCHAR(1000), IN IntegralType INT, IN MemberID INT)
BEGIN
  UPDATE ObraLioIntegral i SET i.Integral = Integral, i.OccurDate = OccurDate,
    i.AskLink = AskLink, i.OccurResion = OccurResion, i.IntegralType = IntegralType,
    i.MemberID = MemberID
  WHERE i.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_ObraLioIntegralDelete $$
CREATE PROCEDURE up_ObraLioIntegralDelete(IN RowID INT)
BEGIN
  DELETE i FROM ObraLioIntegral i WHERE i.RowID = RowID;
END $$

-- A member's point history, newest first, with the point type's name and the question's title.
DROP PROCEDURE IF EXISTS Up_usintegraldetail $$
CREATE PROCEDURE Up_usintegraldetail(IN Userid INT)
BEGIN
  SELECT i.*, t.IntTypeName, c.AskTitle
  FROM ObraLioIntegral i
  LEFT JOIN IntegralType t ON t.RowID = i.IntegralType
  LEFT JOIN ObraLioContent c ON c.RowID = i.AskLink
  WHERE i.MemberID = Userid ORDER BY i.OccurDate DESC, i.RowID DESC;
END $$

-- ---------------------------------------------------------------- point types (IntegralType)

DROP PROCEDURE IF EXISTS up_IntegralTypeByAll $$
CREATE PROCEDURE up_IntegralTypeByAll()
BEGIN
  SELECT t.* FROM IntegralType t ORDER BY t.RowID;
END $$

DROP PROCEDURE IF EXISTS up_IntegralTypeByPK $$
CREATE PROCEDURE up_IntegralTypeByPK(IN RowID INT)
BEGIN
  SELECT t.* FROM IntegralType t WHERE t.RowID = RowID;
END $$

-- RowID comes in but the key is given by the table.
DROP PROCEDURE IF EXISTS up_IntegralTypeInsert $$
CREATE PROCEDURE up_IntegralTypeInsert(IN RowID INT, IN IntTypeName VARCHAR(100), IN IntNum INT,
  IN BaseRemark VARCHAR(2000))
BEGIN
  INSERT INTO IntegralType (IntTypeName, IntNum, BaseRemark) VALUES (IntTypeName, IntNum, BaseRemark);
END $$

DROP PROCEDURE IF EXISTS up_IntegralTypeUpdate $$
CREATE PROCEDURE up_IntegralTypeUpdate(IN RowID INT, IN IntTypeName VARCHAR(100), IN IntNum INT,
  IN BaseRemark VARCHAR(2000))
BEGIN
  UPDATE IntegralType t SET t.IntTypeName = IntTypeName, t.IntNum = IntNum, t.BaseRemark = BaseRemark
  WHERE t.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_IntegralTypeDelete $$
CREATE PROCEDURE up_IntegralTypeDelete(IN RowID INT)
BEGIN
  DELETE t FROM IntegralType t WHERE t.RowID = RowID;
END $$

-- ---------------------------------------------------------------- presents
-- IsUp_flag 1: approved and on offer; Isdelete 1: deleted.

DROP PROCEDURE IF EXISTS up_presentByAll $$
CREATE PROCEDURE up_presentByAll()
BEGIN
  SELECT p.* FROM present p ORDER BY p.RowID;
END $$

DROP PROCEDURE IF EXISTS up_presentByPK $$
CREATE PROCEDURE up_presentByPK(IN RowID DECIMAL(18,0))
BEGIN
  SELECT p.* FROM present p WHERE p.RowID = RowID;
END $$

-- PutDate is the time of the insert; a new present is not deleted.
DROP PROCEDURE IF EXISTS up_presentInsert $$
CREATE PROCEDURE up_presentInsert(IN PresentTitle VARCHAR(100), IN IntNum INT,
  IN BaseRemark VARCHAR(2000), IN PresentPic VARCHAR(1000), IN IsUp_flag TINYINT UNSIGNED)
BEGIN
  INSERT INTO present (PresentTitle, IntNum, BaseRemark, PresentPic, IsUp_flag, PutDate, Isdelete)
  VALUES (PresentTitle, IntNum, BaseRemark, PresentPic, IsUp_flag, NOW(), 0);
END $$

DROP PROCEDURE IF EXISTS up_presentUpdate $$
CREATE PROCEDURE up_presentUpdate(IN RowID DECIMAL(18,0), IN PresentTitle VARCHAR(100),
  IN IntNum INT, IN BaseRemark VARCHAR(2000), IN PresentPic VARCHAR(1000),
  IN IsUp_flag TINYINT UNSIGNED, IN PutDate DATETIME, IN Isdelete TINYINT UNSIGNED,
  IN Deletetime DATETIME)
BEGIN
  UPDATE present p SET p.PresentTitle = PresentTitle, p.IntNum = IntNum,
    p.BaseRemark = BaseRemark, p.PresentPic = PresentPic, p.IsUp_flag = IsUp_flag,
    p.PutDate = PutDate, p.Isdelete = Isdelete, p.Deletetime = Deletetime
  WHERE p.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_presentDelete $$
CREATE PROCEDURE up_presentDelete(IN RowID DECIMAL(18,0))
BEGIN
  DELETE p FROM present p WHERE p.RowID = RowID;
END $$

-- Presents by filters, newest first. PresentTitle and BaseRemark match a part; IntNum keeps
-- presents that cost at most that many points.
DROP PROCEDURE IF EXISTS up_presentAsPage $$
CREATE PROCEDURE up_presentAsPage(IN PresentTitle VARCHAR(100), IN IntNum INT,
  IN BaseRemark VARCHAR(2000), IN IsUp_flag TINYINT UNSIGNED, IN Isdelete TINYINT UNSIGNED,
  IN PageIndex INT, IN PageSize INT, OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;

  DROP TEMPORARY TABLE IF EXISTS tmp_presentpage;
  CREATE TEMPORARY TABLE tmp_presentpage (RowID BIGINT PRIMARY KEY);
  INSERT INTO tmp_presentpage
  SELECT p.RowID FROM present p
  WHERE (PresentTitle IS NULL OR PresentTitle = '' OR p.PresentTitle LIKE CONCAT('%', PresentTitle, '%'))
    AND (IntNum IS NULL OR IntNum = -10 OR p.IntNum <= IntNum)
    AND (BaseRemark IS NULL OR BaseRemark = '' OR p.BaseRemark LIKE CONCAT('%', BaseRemark, '%'))
    AND (IsUp_flag IS NULL OR IsUp_flag = 255 OR p.IsUp_flag = IsUp_flag)
    AND (Isdelete IS NULL OR Isdelete = 255 OR p.Isdelete = Isdelete);

  SET RecordCount = (SELECT COUNT(*) FROM tmp_presentpage);
  SELECT p.* FROM tmp_presentpage t JOIN present p ON p.RowID = t.RowID
  ORDER BY p.RowID DESC LIMIT v_size OFFSET v_off;
  DROP TEMPORARY TABLE tmp_presentpage;
END $$

-- The TopNum presents on offer that were ordered most, then the newest.
DROP PROCEDURE IF EXISTS gettopPresent $$
CREATE PROCEDURE gettopPresent(IN TopNum INT)
BEGIN
  DECLARE v_top INT DEFAULT GREATEST(IFNULL(TopNum, 0), 0);
  SELECT p.* FROM present p
  WHERE p.IsUp_flag = 1 AND p.Isdelete = 0
  ORDER BY (SELECT COUNT(*) FROM presentorder o WHERE o.PresentID = p.RowID) DESC, p.RowID DESC
  LIMIT v_top;
END $$

-- ---------------------------------------------------------------- present orders
-- State_flag: 0 new, 1 in hand, 2 done, 3 failed.

DROP PROCEDURE IF EXISTS up_presentorderByAll $$
CREATE PROCEDURE up_presentorderByAll()
BEGIN
  SELECT o.* FROM presentorder o ORDER BY o.RowID;
END $$

DROP PROCEDURE IF EXISTS up_presentorderByPK $$
CREATE PROCEDURE up_presentorderByPK(IN RowID DECIMAL(18,0))
BEGIN
  SELECT o.* FROM presentorder o WHERE o.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_presentorderInsert $$
CREATE PROCEDURE up_presentorderInsert(IN PresentID INT, IN UserID INT, IN UseDate DATETIME,
  IN PassDate VARCHAR(1000), IN State_flag TINYINT UNSIGNED, IN RealName VARCHAR(200),
  IN Address VARCHAR(200), IN PostCode VARCHAR(6), IN Tel VARCHAR(50), IN Email VARCHAR(100),
  IN IntNum INT)
BEGIN
  INSERT INTO presentorder (PresentID, UserID, UseDate, PassDate, State_flag, RealName, Address,
    PostCode, Tel, Email, IntNum)
  VALUES (PresentID, UserID, UseDate, IFNULL(PassDate, ''), State_flag, RealName, Address,
    PostCode, Tel, Email, IntNum);
END $$

DROP PROCEDURE IF EXISTS up_presentorderUpdate $$
CREATE PROCEDURE up_presentorderUpdate(IN RowID DECIMAL(18,0), IN PresentID INT, IN UserID INT,
  IN UseDate DATETIME, IN PassDate VARCHAR(1000), IN State_flag TINYINT UNSIGNED,
  IN RealName VARCHAR(200), IN Address VARCHAR(200), IN PostCode VARCHAR(6), IN Tel VARCHAR(50),
  IN Email VARCHAR(100), IN IntNum INT)
BEGIN
  UPDATE presentorder o SET o.PresentID = PresentID, o.UserID = UserID, o.UseDate = UseDate,
    o.PassDate = PassDate, o.State_flag = State_flag, o.RealName = RealName,
    o.Address = Address, o.PostCode = PostCode, o.Tel = Tel, o.Email = Email, o.IntNum = IntNum
  WHERE o.RowID = RowID;
END $$

DROP PROCEDURE IF EXISTS up_presentorderDelete $$
CREATE PROCEDURE up_presentorderDelete(IN RowID DECIMAL(18,0))
BEGIN
  DELETE o FROM presentorder o WHERE o.RowID = RowID;
END $$

-- Orders by order date range and state, newest first, with the present's title and the
-- member's name.
DROP PROCEDURE IF EXISTS up_presentorderAsPage $$
CREATE PROCEDURE up_presentorderAsPage(IN UseDateBegin DATETIME, IN UseDateEnd DATETIME,
  IN State_flag TINYINT UNSIGNED, IN PageIndex INT, IN PageSize INT, OUT RecordCount BIGINT)
BEGIN
  DECLARE v_size INT DEFAULT IF(PageSize IS NULL OR PageSize < 1, 10, PageSize);
  DECLARE v_off INT DEFAULT (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * v_size;

  DROP TEMPORARY TABLE IF EXISTS tmp_orderpage;
  CREATE TEMPORARY TABLE tmp_orderpage (RowID BIGINT PRIMARY KEY);
  INSERT INTO tmp_orderpage
  SELECT o.RowID FROM presentorder o
  WHERE (UseDateBegin IS NULL OR YEAR(UseDateBegin) <= 1900 OR o.UseDate >= UseDateBegin)
    AND (UseDateEnd IS NULL OR YEAR(UseDateEnd) <= 1900 OR o.UseDate < DATE(UseDateEnd) + INTERVAL 1 DAY)
    AND (State_flag IS NULL OR State_flag = 255 OR o.State_flag = State_flag);

  SET RecordCount = (SELECT COUNT(*) FROM tmp_orderpage);
  SELECT o.*, p.PresentTitle, u.Username
  FROM tmp_orderpage t JOIN presentorder o ON o.RowID = t.RowID
  LEFT JOIN present p ON p.RowID = o.PresentID
  LEFT JOIN User_Mst u ON u.RowID = o.UserID
  ORDER BY o.RowID DESC LIMIT v_size OFFSET v_off;
  DROP TEMPORARY TABLE tmp_orderpage;
END $$

-- ---------------------------------------------------------------- advertisements (Adver)
-- ClassID: the category an ad belongs to (0: none).

DROP PROCEDURE IF EXISTS m2_AdverByAll $$
CREATE PROCEDURE m2_AdverByAll()
BEGIN
  SELECT d.*, a.ClassType FROM Adver d LEFT JOIN AskClass a ON a.RowID = d.ClassID
  ORDER BY d.AdID;
END $$

DROP PROCEDURE IF EXISTS m2_AdverByPK $$
CREATE PROCEDURE m2_AdverByPK(IN AdID INT)
BEGIN
  SELECT d.* FROM Adver d WHERE d.AdID = AdID;
END $$

DROP PROCEDURE IF EXISTS m2_AdverByType $$
CREATE PROCEDURE m2_AdverByType(IN AdType INT)
BEGIN
  SELECT d.*, a.ClassType FROM Adver d LEFT JOIN AskClass a ON a.RowID = d.ClassID
  WHERE d.AdType = AdType ORDER BY d.AdID;
END $$

DROP PROCEDURE IF EXISTS m2_AdverByTypeClass $$
CREATE PROCEDURE m2_AdverByTypeClass(IN AdType INT, IN AdClass INT)
BEGIN
  SELECT d.* FROM Adver d WHERE d.AdType = AdType AND d.ClassID = AdClass ORDER BY d.AdID;
END $$

DROP PROCEDURE IF EXISTS m2_AdverInsert $$
CREATE PROCEDURE m2_AdverInsert(OUT AdID INT, IN AdTitle VARCHAR(50), IN AdURL VARCHAR(100),
  IN AdType INT, IN OverTime DATETIME, IN DefaultAdTitle VARCHAR(50),
  IN DefaultAdURL VARCHAR(100), IN ClassID INT)
BEGIN
  INSERT INTO Adver (AdTitle, AdURL, AdType, OverTime, DefaultAdTitle, DefaultAdURL, ClassID)
  VALUES (AdTitle, AdURL, AdType, OverTime, DefaultAdTitle, DefaultAdURL, ClassID);
  SET AdID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS m2_AdverUpdate $$
CREATE PROCEDURE m2_AdverUpdate(IN AdID INT, IN AdTitle VARCHAR(50), IN AdURL VARCHAR(100),
  IN AdType INT, IN OverTime DATETIME, IN DefaultAdTitle VARCHAR(50),
  IN DefaultAdURL VARCHAR(100), IN ClassID INT)
BEGIN
  UPDATE Adver d SET d.AdTitle = AdTitle, d.AdURL = AdURL, d.AdType = AdType,
    d.OverTime = OverTime, d.DefaultAdTitle = DefaultAdTitle, d.DefaultAdURL = DefaultAdURL,
    d.ClassID = ClassID
  WHERE d.AdID = AdID;
END $$

DROP PROCEDURE IF EXISTS m2_AdverDelete $$
CREATE PROCEDURE m2_AdverDelete(IN AdID INT)
BEGIN
  DELETE d FROM Adver d WHERE d.AdID = AdID;
END $$

-- ---------------------------------------------------------------- articles

DROP PROCEDURE IF EXISTS m2_ArticleByAll $$
CREATE PROCEDURE m2_ArticleByAll()
BEGIN
  SELECT r.*, t.ArticleType FROM Article r
  LEFT JOIN ArticleType t ON t.ArticleTypeID = r.ArticleTypeID
  ORDER BY r.ArticleID DESC;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleByPK $$
CREATE PROCEDURE m2_ArticleByPK(IN ArticleID INT)
BEGIN
  SELECT r.* FROM Article r WHERE r.ArticleID = ArticleID;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleByTypeID $$
CREATE PROCEDURE m2_ArticleByTypeID(IN ArticleTypeID INT)
BEGIN
  SELECT r.*, t.ArticleType FROM Article r
  LEFT JOIN ArticleType t ON t.ArticleTypeID = r.ArticleTypeID
  WHERE r.ArticleTypeID = ArticleTypeID ORDER BY r.ArticleID DESC;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleInsert $$
CREATE PROCEDURE m2_ArticleInsert(OUT ArticleID INT, IN ArticleTitle VARCHAR(100), IN IsURL TINYINT,
  IN URL VARCHAR(100), IN ArticleTypeID INT, IN Content VARCHAR(4000), IN InputTime DATETIME)
BEGIN
  INSERT INTO Article (ArticleTitle, IsURL, URL, ArticleTypeID, Content, InputTime)
  VALUES (ArticleTitle, IsURL, URL, ArticleTypeID, Content, InputTime);
  SET ArticleID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS m2_ArticleUpdate $$
CREATE PROCEDURE m2_ArticleUpdate(IN ArticleID INT, IN ArticleTitle VARCHAR(100), IN IsURL TINYINT,
  IN URL VARCHAR(100), IN ArticleTypeID INT, IN Content VARCHAR(4000), IN InputTime DATETIME)
BEGIN
  UPDATE Article r SET r.ArticleTitle = ArticleTitle, r.IsURL = IsURL, r.URL = URL,
    r.ArticleTypeID = ArticleTypeID, r.Content = Content, r.InputTime = InputTime
  WHERE r.ArticleID = ArticleID;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleDelete $$
CREATE PROCEDURE m2_ArticleDelete(IN ArticleID INT)
BEGIN
  DELETE r FROM Article r WHERE r.ArticleID = ArticleID;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleTypeByAll $$
CREATE PROCEDURE m2_ArticleTypeByAll()
BEGIN
  SELECT t.* FROM ArticleType t ORDER BY t.ArticleTypeID;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleTypeByPK $$
CREATE PROCEDURE m2_ArticleTypeByPK(IN ArticleTypeID INT)
BEGIN
  SELECT t.* FROM ArticleType t WHERE t.ArticleTypeID = ArticleTypeID;
END $$

DROP PROCEDURE IF EXISTS m2_ArticleTypeInsert $$
CREATE PROCEDURE m2_ArticleTypeInsert(OUT ArticleTypeID INT, IN ArticleType VARCHAR(100))
BEGIN
  INSERT INTO ArticleType (ArticleType) VALUES (ArticleType);
  SET ArticleTypeID = LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS m2_ArticleTypeUpdate $$
CREATE PROCEDURE m2_ArticleTypeUpdate(IN ArticleTypeID INT, IN ArticleType VARCHAR(100))
BEGIN
  UPDATE ArticleType t SET t.ArticleType = ArticleType WHERE t.ArticleTypeID = ArticleTypeID;
END $$

-- A type that still holds articles is kept (admin/ArticleType: "delete its articles first").
DROP PROCEDURE IF EXISTS m2_ArticleTypeDelete $$
CREATE PROCEDURE m2_ArticleTypeDelete(IN ArticleTypeID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Article r WHERE r.ArticleTypeID = ArticleTypeID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'the article type holds articles';
  END IF;
  DELETE t FROM ArticleType t WHERE t.ArticleTypeID = ArticleTypeID;
END $$

DELIMITER ;
