-- WebMonitor database: every table and stored procedure the data classes and forms call, with
-- the rows the program takes as given. Load into an empty database (utf8mb4), e.g.
--   mysql webmonitor < webmonitor.sql
-- Procedures called through CommonClass.Execute end with two OUT values: a flag (1 = success)
-- and an error text (empty = success).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- themes and keywords
CREATE TABLE theme (
  THEMEID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  THEMENAME VARCHAR(30) NOT NULL,
  PARENTID INT NOT NULL DEFAULT 1,          -- the catalog (theme type) it belongs to; 0 = top
  ISLEAF TINYINT(1) NOT NULL DEFAULT 1,     -- 1 theme, 0 theme type (catalog)
  STATION TINYINT(1) NOT NULL DEFAULT 1,
  INTEREST VARCHAR(20) NULL,
  MONITORTIME INT NOT NULL DEFAULT 0,
  ISUSABLE TINYINT(1) NOT NULL DEFAULT 1,
  ISSYSTEM TINYINT(1) NOT NULL DEFAULT 0,
  LASTTIME DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE keyword (
  KW_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KW_THEMEID INT NOT NULL,
  KW_TYPEID VARCHAR(20) NULL,
  KW_NAMEALL VARCHAR(50) NOT NULL,
  KW_NAMEANY VARCHAR(50) NULL,
  KW_NAMENOT VARCHAR(50) NULL,
  KW_SPELL VARCHAR(255) NULL,               -- pinyin initials of KW_NAMEALL
  KW_ALARMVALUE INT NOT NULL DEFAULT 0,
  KW_STATUS CHAR(1) NOT NULL DEFAULT '0',   -- '0' active, '1' switched off
  KW_DATE DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE clicklog (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SearchValue VARCHAR(255) NULL,
  KeywordId VARCHAR(20) NULL,
  SearchType VARCHAR(20) NULL,
  ClickTime DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- sites
CREATE TABLE sitecatalog (
  C_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  C_Name VARCHAR(100) NOT NULL,
  C_ParentID VARCHAR(10) NOT NULL DEFAULT 'D0000',   -- 'D0000' = under the root
  C_IsSystem TINYINT(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE mysite (
  siteid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  url VARCHAR(1000) NOT NULL,
  sitename VARCHAR(200) NULL,
  title VARCHAR(200) NULL,
  typeid VARCHAR(20) NULL,
  catalogid INT NOT NULL DEFAULT 1,
  depth INT NOT NULL DEFAULT 1,
  `rank` INT NOT NULL DEFAULT 0,
  ispost TINYINT(1) NOT NULL DEFAULT 0,
  postparam VARCHAR(1000) NULL,
  pageflag VARCHAR(200) NULL,
  linkhead VARCHAR(500) NULL, linktail VARCHAR(500) NULL,
  titlehead VARCHAR(500) NULL, titletail VARCHAR(500) NULL,
  contenthead VARCHAR(500) NULL, contenttail VARCHAR(500) NULL,
  sourcehead VARCHAR(500) NULL, sourcetail VARCHAR(500) NULL,
  dateformathead VARCHAR(500) NULL, dateformattail VARCHAR(500) NULL,
  remarkhead VARCHAR(500) NULL, remarktail VARCHAR(500) NULL,
  parentlinkxpath VARCHAR(500) NULL, linkxpath VARCHAR(500) NULL, titlexpath VARCHAR(500) NULL,
  contentxpath VARCHAR(500) NULL, sourcexpath VARCHAR(500) NULL, dateformatxpath VARCHAR(500) NULL,
  remarkxpath VARCHAR(500) NULL, divxpath VARCHAR(500) NULL,
  remark VARCHAR(500) NULL,
  isusable TINYINT(1) NOT NULL DEFAULT 1,
  issystem TINYINT(1) NOT NULL DEFAULT 0,
  addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  lastcrawldatetime DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- Crawler sites imported by the site manager (one row per company).
CREATE TABLE crawlersite (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyID VARCHAR(50) NOT NULL,
  regCode VARCHAR(50) NULL,
  MonTypeID INT NULL,
  sitetype INT NULL,
  `CorporateName` VARCHAR(200) NULL,
  `owner` VARCHAR(200) NULL,
  `CountyName` VARCHAR(200) NULL,
  `BuyerCity` VARCHAR(200) NULL,
  `Tofrom` VARCHAR(200) NULL,
  `LinkMan` VARCHAR(200) NULL,
  `Telphone` VARCHAR(200) NULL,
  `Mobile` VARCHAR(200) NULL,
  `Fax` VARCHAR(200) NULL,
  `Email` VARCHAR(200) NULL,
  `Address` VARCHAR(200) NULL,
  `bank` VARCHAR(200) NULL,
  `cardnumber` VARCHAR(200) NULL,
  `cardname` VARCHAR(200) NULL,
  `departname` VARCHAR(200) NULL,
  `administer` VARCHAR(200) NULL,
  `departLinkMan` VARCHAR(200) NULL,
  `departPhone` VARCHAR(200) NULL,
  `version` VARCHAR(200) NULL,
  `timestamp` VARCHAR(200) NULL,
  `effectivedate` VARCHAR(200) NULL,
  `sendmail` VARCHAR(200) NULL,
  `Notes` VARCHAR(200) NULL,
  `runstate` VARCHAR(200) NULL,
  issubmittoserver INT NULL,
  crawlerID INT NULL,
  returnVal INT NULL,
  UNIQUE KEY ux_crawlersite_company (companyID)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- news
CREATE TABLE sitenews (
  newsid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  siteid INT NOT NULL DEFAULT 0,
  newstitle VARCHAR(500) NULL,
  newsauthor VARCHAR(200) NULL,
  newssource VARCHAR(200) NULL,
  crawltime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  pubtime DATETIME NULL,
  newsflag TINYINT(1) NOT NULL DEFAULT 0,
  newstype INT NOT NULL DEFAULT 0,          -- 0 文章, 1 漫画, 2 图片
  keywords VARCHAR(1000) NULL,              -- the keywords found
  kwids VARCHAR(500) NULL,                  -- their ids, comma separated
  url VARCHAR(1000) NULL,
  newsdescription TEXT NULL,
  theme VARCHAR(500) NULL,                  -- the themes of those keywords
  newsenums VARCHAR(50) NULL,               -- the kind of monitor that found it
  PinglunCount INT NOT NULL DEFAULT 0,
  newslable INT NOT NULL DEFAULT 0,
  content MEDIUMTEXT NULL,                  -- named by NewsClass.DefaultColums only; the body is in sitenews_contents
  bgcolor VARCHAR(20) NULL,
  titlecolor VARCHAR(20) NULL,
  istitlebold TINYINT(1) NOT NULL DEFAULT 0,
  state INT NOT NULL DEFAULT 0,             -- warning state: 0 none, 1 warned, 2 alarm
  alert VARCHAR(500) NULL,
  md5 CHAR(32) NULL,
  KEY ix_sitenews_md5 (md5),
  KEY ix_sitenews_crawltime (crawltime)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE sitenews_contents (
  newsid INT NOT NULL PRIMARY KEY,
  content MEDIUMTEXT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE newslable (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL,
  BgColor VARCHAR(20) NULL,
  FontColor VARCHAR(20) NULL,
  IsSystem TINYINT(1) NOT NULL DEFAULT 0,
  OrderNum INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- The news with their full text, as the pager reads them with content.
CREATE VIEW seeds_pros AS
  SELECT n.newsid, n.siteid, n.newstitle, n.newsauthor, n.newssource, n.crawltime, n.pubtime, n.newsflag, n.newstype, n.keywords,
    n.kwids, n.url, n.newsdescription, n.theme, n.newsenums, n.PinglunCount, n.newslable, c.content, n.bgcolor, n.titlecolor,
    n.istitlebold, n.state, n.alert, n.md5
  FROM sitenews n LEFT JOIN sitenews_contents c ON c.newsid = n.newsid;
-- The news and their sites under the names the export dialog queries.
CREATE VIEW tb_sitenews AS
  SELECT n.*, n.siteid AS SiteNum, n.newslable AS LableID, n.newstype AS NewsClass, 1 AS IsValid, n.crawltime AS CrawlDate
  FROM seeds_pros n;
CREATE VIEW tb_siteconfig AS SELECT s.*, s.siteid AS SiteNum FROM mysite s;

-- ---------------------------------------------------------------- settings and reports
CREATE TABLE syssettings (
  `index` VARCHAR(50) NOT NULL PRIMARY KEY,
  `value` VARCHAR(200) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report (
  REPORT_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PARENT_ID INT NOT NULL DEFAULT 0,
  REPORT_NAME VARCHAR(100) NOT NULL,
  REPORTTYPE TINYINT NOT NULL DEFAULT 0,    -- 0 catalog, 1 report
  BEGINTIME DATETIME NULL,
  ENDTIME DATETIME NULL,
  NEWSIDLIST TEXT NULL,
  COMMENT TEXT NULL
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- rows the program takes as given
INSERT INTO theme (THEMEID, THEMENAME, PARENTID, ISLEAF, ISSYSTEM) VALUES (1, '默认分类', 0, 0, 1);
INSERT INTO sitecatalog (C_ID, C_Name, C_ParentID, C_IsSystem) VALUES (1, '默认目录', 'D0000', 1);
INSERT INTO newslable (ID, Name, BgColor, FontColor, IsSystem, OrderNum) VALUES
  (1, '正面', '#E2F0D9', '#00B050', 1, 1),
  (2, '负面', '#FBE5D6', '#FF0000', 1, 2),
  (3, '中性', '#EDEDED', '#595959', 1, 3);
INSERT INTO syssettings (`index`, `value`) VALUES
  ('PermStation', '0'), ('ReListTime', '1'), ('SchOptTime', '60'), ('SchOptNum', '5'), ('autoDeleteMax', '500');

DELIMITER $$

-- A date and time as the program sends it in text: yyyy-mm-dd or yyyy/m/d (with or without the
-- time), or m/d/yyyy with a 24-hour or AM/PM time; empty gives NULL.
CREATE FUNCTION wm_datetime(t VARCHAR(50)) RETURNS DATETIME DETERMINISTIC
RETURN CASE
  WHEN IFNULL(t, '') = '' THEN NULL
  WHEN t REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4}' THEN
    STR_TO_DATE(t, IF(t REGEXP '[AP]M$', '%m/%d/%Y %h:%i:%s %p', IF(t LIKE '%:%', '%m/%d/%Y %H:%i:%s', '%m/%d/%Y')))
  ELSE CAST(REPLACE(t, '/', '-') AS DATETIME)
END$$

-- ================================================================ themes
CREATE PROCEDURE PRO_THEM_UPDATE(IN p_THEMEID INT, IN p_INTEREST VARCHAR(20), IN p_MONITORTIME INT, IN p_STATION TINYINT,
  IN p_THEMENAME VARCHAR(30), OUT v_rowID INT, OUT v_outMsg VARCHAR(200))
BEGIN
  SET v_rowID = -1, v_outMsg = '';
  IF EXISTS (SELECT 1 FROM theme WHERE THEMENAME = p_THEMENAME AND ISLEAF = 1 AND THEMEID <> IFNULL(p_THEMEID, 0)) THEN
    SET v_outMsg = '主题名称已存在';
  ELSEIF p_THEMEID IS NULL THEN
    INSERT INTO theme (THEMENAME, INTEREST, MONITORTIME, STATION, ISLEAF, LASTTIME)
      VALUES (p_THEMENAME, p_INTEREST, IFNULL(p_MONITORTIME, 0), IFNULL(p_STATION, 1), 1, NOW());
    SET v_rowID = LAST_INSERT_ID();
  ELSEIF NOT EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_THEMEID) THEN
    SET v_outMsg = '主题不存在';
  ELSE
    UPDATE theme SET THEMENAME = p_THEMENAME, INTEREST = p_INTEREST, MONITORTIME = IFNULL(p_MONITORTIME, 0),
      STATION = IFNULL(p_STATION, 1), LASTTIME = NOW() WHERE THEMEID = p_THEMEID;
    SET v_rowID = p_THEMEID;
  END IF;
END$$

CREATE PROCEDURE PRO_THEMTYPE_UPDATE(IN p_THEMEID VARCHAR(20), IN p_PARENTID INT, IN p_STATION TINYINT, IN p_THEMENAME VARCHAR(30),
  OUT v_rowID INT, OUT v_outMsg VARCHAR(200))
BEGIN
  SET v_rowID = -1, v_outMsg = '';
  IF EXISTS (SELECT 1 FROM theme WHERE THEMENAME = p_THEMENAME AND ISLEAF = 0 AND THEMEID <> IFNULL(p_THEMEID, 0)) THEN
    SET v_outMsg = '主题分类名称已存在';
  ELSEIF p_THEMEID IS NULL OR p_THEMEID = '' THEN
    INSERT INTO theme (THEMENAME, PARENTID, STATION, ISLEAF, LASTTIME) VALUES (p_THEMENAME, IFNULL(p_PARENTID, 0), IFNULL(p_STATION, 1), 0, NOW());
    SET v_rowID = LAST_INSERT_ID();
  ELSEIF NOT EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_THEMEID) THEN
    SET v_outMsg = '主题分类不存在';
  ELSE
    UPDATE theme SET THEMENAME = p_THEMENAME, PARENTID = IFNULL(p_PARENTID, PARENTID), STATION = IFNULL(p_STATION, 1), LASTTIME = NOW()
      WHERE THEMEID = p_THEMEID;
    SET v_rowID = p_THEMEID;
  END IF;
END$$

CREATE PROCEDURE PRO_THEM_UPDATESTATE(IN p_THEMEID INT, IN p_ISUSABLE TINYINT)
BEGIN
  UPDATE theme SET ISUSABLE = p_ISUSABLE WHERE THEMEID = p_THEMEID;
END$$

-- The caller reads v_outMsg as the status (-1 = failed) and v_rowID as the message.
CREATE PROCEDURE PRO_THEM_DELETE(IN p_THEMEID INT, OUT v_outMsg INT, OUT v_rowID VARCHAR(200))
BEGIN
  SET v_outMsg = -1, v_rowID = '';
  IF NOT EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_THEMEID) THEN
    SET v_rowID = '主题不存在';
  ELSEIF EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_THEMEID AND ISSYSTEM = 1) THEN
    SET v_rowID = '系统分类不能删除';
  ELSEIF EXISTS (SELECT 1 FROM theme WHERE PARENTID = p_THEMEID) THEN
    SET v_rowID = '该分类下还有主题，不能删除';
  ELSE
    DELETE FROM keyword WHERE KW_THEMEID = p_THEMEID;
    DELETE FROM theme WHERE THEMEID = p_THEMEID;
    SET v_outMsg = 1;
  END IF;
END$$

CREATE PROCEDURE PRO_THEM_SELECT(IN p_id INT)
BEGIN
  SELECT THEMENAME AS `主题`, THEMEID, PARENTID AS `父主题`, IF(STATION, 'True', 'False') AS `工作站`,
    INTEREST AS `兴趣点`, MONITORTIME AS `监测频率间隔`, ISUSABLE, ISSYSTEM, ISLEAF
  FROM theme WHERE THEMEID = p_id;
END$$

CREATE PROCEDURE PRO_THEM_SPLIT_ALL()
BEGIN
  SELECT THEMEID, THEMENAME, PARENTID, ISLEAF, STATION, INTEREST, MONITORTIME, ISUSABLE, ISSYSTEM FROM theme ORDER BY PARENTID, THEMEID;
END$$

-- p_theme: theme ids, comma separated; gives their active keywords, comma separated.
CREATE PROCEDURE PRO_THEM_KEYWORDS_GET(IN p_theme VARCHAR(1000))
BEGIN
  SELECT GROUP_CONCAT(KW_NAMEALL ORDER BY KW_ID SEPARATOR ',') FROM keyword
  WHERE FIND_IN_SET(KW_THEMEID, REPLACE(p_theme, ' ', '')) AND KW_STATUS = '0';
END$$

CREATE PROCEDURE PRO_THEM_CATALOGUPDATE(IN p_THEMEID INT, IN p_PARENTID INT, OUT v_rowID INT, OUT v_outMsg VARCHAR(200))
BEGIN
  SET v_rowID = 0, v_outMsg = '';
  IF NOT EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_THEMEID) THEN
    SET v_outMsg = '主题不存在';
  ELSEIF p_PARENTID <> 0 AND NOT EXISTS (SELECT 1 FROM theme WHERE THEMEID = p_PARENTID AND ISLEAF = 0) THEN
    SET v_outMsg = '目标分类不存在';
  ELSEIF p_PARENTID = p_THEMEID THEN
    SET v_outMsg = '不能移到自身下';
  ELSE
    UPDATE theme SET PARENTID = p_PARENTID WHERE THEMEID = p_THEMEID;
    SET v_rowID = 1;
  END IF;
END$$

-- ================================================================ keywords
CREATE PROCEDURE WebMonitorProAddKeyWord(IN keywordNameAll VARCHAR(50), IN keywordNameAny VARCHAR(50), IN keywordnameNot VARCHAR(50),
  IN alarmvalue INT, IN themeid INT, IN typeid VARCHAR(20), IN keywordNameSpell VARCHAR(255), OUT newKeywordid INT, OUT errorout VARCHAR(200))
BEGIN
  SET newKeywordid = 0, errorout = '';
  IF IFNULL(keywordNameAll, '') = '' THEN
    SET errorout = '关键词不能为空';
  ELSEIF NOT EXISTS (SELECT 1 FROM theme WHERE theme.THEMEID = themeid AND ISLEAF = 1) THEN
    SET errorout = '主题不存在';
  ELSEIF EXISTS (SELECT 1 FROM keyword WHERE KW_NAMEALL = keywordNameAll AND KW_THEMEID = themeid) THEN
    SET errorout = '该主题下已有此关键词';
  ELSE
    INSERT INTO keyword (KW_THEMEID, KW_TYPEID, KW_NAMEALL, KW_NAMEANY, KW_NAMENOT, KW_SPELL, KW_ALARMVALUE, KW_DATE)
      VALUES (themeid, typeid, keywordNameAll, keywordNameAny, keywordnameNot, keywordNameSpell, IFNULL(alarmvalue, 0), NOW());
    SET newKeywordid = LAST_INSERT_ID();
  END IF;
END$$

CREATE PROCEDURE WebMonitorProUpdateKeyWord(IN keywordid INT, IN themeid INT, IN alarmvalue INT, IN keywordnameAll VARCHAR(50),
  IN keywordnameAny VARCHAR(50), IN keywordnameNot VARCHAR(50), IN isusing VARCHAR(1), OUT newKeywordid INT, OUT errorout VARCHAR(200),
  IN keywordNameSpell VARCHAR(255))
BEGIN
  SET newKeywordid = 0, errorout = '';
  IF IFNULL(keywordnameAll, '') = '' THEN
    SET errorout = '关键词不能为空';
  ELSEIF EXISTS (SELECT 1 FROM keyword WHERE KW_NAMEALL = keywordnameAll AND KW_THEMEID = themeid AND KW_ID <> IFNULL(keywordid, 0)) THEN
    SET errorout = '该主题下已有此关键词';
  ELSEIF keywordid IS NULL THEN
    INSERT INTO keyword (KW_THEMEID, KW_NAMEALL, KW_NAMEANY, KW_NAMENOT, KW_SPELL, KW_ALARMVALUE, KW_STATUS, KW_DATE)
      VALUES (themeid, keywordnameAll, keywordnameAny, keywordnameNot, keywordNameSpell, IFNULL(alarmvalue, 0), IFNULL(NULLIF(isusing, ''), '0'), NOW());
    SET newKeywordid = LAST_INSERT_ID();
  ELSEIF NOT EXISTS (SELECT 1 FROM keyword WHERE KW_ID = keywordid) THEN
    SET errorout = '关键词不存在';
  ELSE
    UPDATE keyword SET KW_THEMEID = themeid, KW_ALARMVALUE = IFNULL(alarmvalue, 0), KW_NAMEALL = keywordnameAll, KW_NAMEANY = keywordnameAny,
      KW_NAMENOT = keywordnameNot, KW_SPELL = keywordNameSpell, KW_STATUS = IFNULL(NULLIF(isusing, ''), KW_STATUS), KW_DATE = NOW()
      WHERE KW_ID = keywordid;
    SET newKeywordid = keywordid;
  END IF;
END$$

CREATE PROCEDURE WebMonitorProGetSimpleKeywordList()
BEGIN
  SELECT k.KW_ID, t.THEMENAME AS KW_THEMEID, k.KW_NAMEALL, k.KW_NAMEANY, k.KW_NAMENOT, k.KW_ALARMVALUE,
    IF(k.KW_STATUS = '0', '激活', '不激活') AS KW_STATUS, k.KW_DATE
  FROM keyword k LEFT JOIN theme t ON t.THEMEID = k.KW_THEMEID ORDER BY k.KW_ID;
END$$

CREATE PROCEDURE WebMonitorProGetKeywordByID(IN keywordid INT)
BEGIN
  SELECT k.KW_ID AS Keywordid, k.KW_ALARMVALUE AS alarmvalue, k.KW_NAMEALL AS keywordnameAll, k.KW_NAMEANY AS keywordnameAny,
    k.KW_NAMENOT AS keywordnameNot, k.KW_STATUS AS State, k.KW_THEMEID AS themeId, t.THEMENAME AS keywordTheme, k.KW_DATE
  FROM keyword k LEFT JOIN theme t ON t.THEMEID = k.KW_THEMEID WHERE k.KW_ID = keywordid;
END$$

-- keyword: part of the text; keyword2: part of its pinyin initials.
CREATE PROCEDURE WebMonitorProKeywordLikeSearch(IN keyword VARCHAR(50), IN keyword2 VARCHAR(255))
BEGIN
  SELECT k.KW_ID, t.THEMENAME AS KW_THEMEID, k.KW_NAMEALL, k.KW_NAMEANY, k.KW_NAMENOT, k.KW_ALARMVALUE,
    IF(k.KW_STATUS = '0', '激活', '不激活') AS KW_STATUS, k.KW_DATE
  FROM keyword k LEFT JOIN theme t ON t.THEMEID = k.KW_THEMEID
  WHERE (IFNULL(keyword, '') <> '' AND k.KW_NAMEALL LIKE CONCAT('%', keyword, '%'))
     OR (IFNULL(keyword2, '') <> '' AND k.KW_SPELL LIKE CONCAT('%', keyword2, '%'))
  ORDER BY k.KW_ID;
END$$

CREATE PROCEDURE WebMonitorProDelKeywordByKeywordId(IN keywordid INT, OUT result INT, OUT errorout VARCHAR(200))
BEGIN
  SET result = 0, errorout = '';
  IF NOT EXISTS (SELECT 1 FROM keyword WHERE KW_ID = keywordid) THEN
    SET errorout = '关键词不存在';
  ELSE
    DELETE FROM keyword WHERE KW_ID = keywordid;
    SET result = 1;
  END IF;
END$$

-- istrue: '1' switches the keyword on, anything else off.
CREATE PROCEDURE WebMonitorProKeywordUpdateState(IN keywordid INT, IN istrue VARCHAR(1))
BEGIN
  UPDATE keyword SET KW_STATUS = IF(istrue = '1', '0', '1') WHERE KW_ID = keywordid;
END$$

CREATE PROCEDURE WebMonitorProGetClickLog()
BEGIN
  SELECT SearchValue, KeywordId, SearchType FROM clicklog ORDER BY ClickTime DESC, ID DESC;
END$$

CREATE PROCEDURE WebMonitorProAddWordClick(IN svalue VARCHAR(255), IN KId VARCHAR(20), IN Stype VARCHAR(20), IN `datetime` DATETIME)
BEGIN
  INSERT INTO clicklog (SearchValue, KeywordId, SearchType, ClickTime) VALUES (svalue, KId, Stype, IFNULL(`datetime`, NOW()));
END$$

CREATE PROCEDURE WebMonitorProClearClickLog()
BEGIN
  DELETE FROM clicklog;
END$$

-- ================================================================ sites
CREATE PROCEDURE proc_Add_URL(IN c_url VARCHAR(1000), IN c_typeid VARCHAR(20), IN c_catalogid INT, IN c_depth INT,
  OUT o_ret INT, OUT o_note VARCHAR(200), IN c_urlname VARCHAR(200), IN c_siteid INT)
BEGIN
  SET o_ret = 1, o_note = '';
  IF IFNULL(c_url, '') = '' THEN
    SET o_note = '网址不能为空';
  ELSEIF NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = c_catalogid) THEN
    SET o_note = '网站目录不存在';
  ELSEIF EXISTS (SELECT 1 FROM mysite WHERE url = c_url AND siteid <> IFNULL(c_siteid, 0)) THEN
    SET o_note = '该网址已存在';
  ELSEIF c_siteid IS NULL THEN
    INSERT INTO mysite (url, sitename, title, typeid, catalogid, depth) VALUES (c_url, c_urlname, c_urlname, c_typeid, c_catalogid, IFNULL(c_depth, 1));
    SET o_ret = 0, o_note = '添加成功';
  ELSE
    UPDATE mysite SET url = c_url, sitename = c_urlname, title = c_urlname, typeid = c_typeid, catalogid = c_catalogid, depth = IFNULL(c_depth, 1)
      WHERE siteid = c_siteid;
    SET o_ret = 0, o_note = '修改成功';
  END IF;
END$$

-- o_ret: the site's id, 0 on failure.
CREATE PROCEDURE proc_MySite_Update(IN c_url VARCHAR(1000), IN c_typeid VARCHAR(20), IN c_catalogid INT, IN c_depth INT,
  OUT o_ret INT, OUT o_note VARCHAR(200), IN c_sitename VARCHAR(200), IN c_title VARCHAR(200),
  IN c_linkhead VARCHAR(500), IN c_linktail VARCHAR(500), IN c_pageflag VARCHAR(200), IN c_postparam VARCHAR(1000),
  IN c_contenthead VARCHAR(500), IN c_contenttail VARCHAR(500), IN c_sourcehead VARCHAR(500), IN c_sourcetail VARCHAR(500),
  IN c_dateformathead VARCHAR(500), IN c_dateformattail VARCHAR(500), IN c_remarkhead VARCHAR(500), IN c_remarktail VARCHAR(500),
  IN c_titlehead VARCHAR(500), IN c_titletail VARCHAR(500), IN c_parentlinkxpath VARCHAR(500), IN c_linkxpath VARCHAR(500),
  IN c_titlexpath VARCHAR(500), IN c_contentxpath VARCHAR(500), IN c_sourcexpath VARCHAR(500), IN c_dateformatxpath VARCHAR(500),
  IN c_remarkxpath VARCHAR(500), IN c_divxpath VARCHAR(500), IN c_rank INT, IN c_ispost INT, IN c_siteid INT)
BEGIN
  SET o_ret = 0, o_note = '';
  IF IFNULL(c_url, '') = '' THEN
    SET o_note = '网址不能为空';
  ELSEIF EXISTS (SELECT 1 FROM mysite WHERE url = c_url AND siteid <> IFNULL(c_siteid, 0)) THEN
    SET o_note = '该网址已存在';
  ELSEIF c_siteid IS NOT NULL AND NOT EXISTS (SELECT 1 FROM mysite WHERE siteid = c_siteid) THEN
    SET o_note = '网站不存在';
  ELSE
    IF c_siteid IS NULL THEN
      INSERT INTO mysite (url) VALUES (c_url);
      SET c_siteid = LAST_INSERT_ID();
    END IF;
    UPDATE mysite SET url = c_url, typeid = c_typeid, catalogid = IFNULL(c_catalogid, 1), depth = IFNULL(c_depth, 1), sitename = c_sitename,
      title = c_title, linkhead = c_linkhead, linktail = c_linktail, pageflag = c_pageflag, postparam = c_postparam,
      contenthead = c_contenthead, contenttail = c_contenttail, sourcehead = c_sourcehead, sourcetail = c_sourcetail,
      dateformathead = c_dateformathead, dateformattail = c_dateformattail, remarkhead = c_remarkhead, remarktail = c_remarktail,
      titlehead = c_titlehead, titletail = c_titletail, parentlinkxpath = c_parentlinkxpath, linkxpath = c_linkxpath,
      titlexpath = c_titlexpath, contentxpath = c_contentxpath, sourcexpath = c_sourcexpath, dateformatxpath = c_dateformatxpath,
      remarkxpath = c_remarkxpath, divxpath = c_divxpath, `rank` = IFNULL(c_rank, 0), ispost = IFNULL(c_ispost, 0)
      WHERE siteid = c_siteid;
    SET o_ret = c_siteid, o_note = '保存成功';
  END IF;
END$$

CREATE PROCEDURE proc_MySite_Detail(IN c_siteid INT)
BEGIN
  SELECT * FROM mysite WHERE siteid = c_siteid;
END$$

-- c_where: a condition on the site columns (empty = all sites).
CREATE PROCEDURE proc_MySite_ListByWhere(IN c_where VARCHAR(2000))
BEGIN
  SET @wm_sql = CONCAT('SELECT siteid, sitename, url, typeid AS sitetype, catalogid, depth, IF(issystem, ''是'', ''否'') AS issystemdefault,',
    ' IF(isusable, ''1'', ''0'') AS runstate, lastcrawldatetime, addtime FROM mysite',
    IF(IFNULL(c_where, '') = '', '', CONCAT(' WHERE ', c_where)), ' ORDER BY siteid');
  PREPARE wm_stmt FROM @wm_sql;
  EXECUTE wm_stmt;
  DEALLOCATE PREPARE wm_stmt;
END$$

-- c_siteids: site ids, comma separated. o_ret 0 = deleted.
CREATE PROCEDURE proc_MySiteList_DeleteByID(IN c_siteids VARCHAR(2000), OUT o_ret INT, OUT o_note VARCHAR(200))
BEGIN
  DELETE FROM mysite WHERE FIND_IN_SET(siteid, REPLACE(c_siteids, ' ', '')) AND issystem = 0;
  IF ROW_COUNT() > 0 THEN
    SET o_ret = 0, o_note = '删除成功';
  ELSE
    SET o_ret = 1, o_note = '没有可删除的网站';
  END IF;
END$$

CREATE PROCEDURE proc_MySiteList_UpdateState(IN c_siteid INT, IN c_isusable TINYINT)
BEGIN
  UPDATE mysite SET isusable = c_isusable WHERE siteid = c_siteid;
END$$

CREATE PROCEDURE proc_SiteCatalog_List()
BEGIN
  SELECT C_ID, C_Name, C_ParentID, C_IsSystem FROM sitecatalog ORDER BY C_ID;
END$$

CREATE PROCEDURE get_SiteUrl()
BEGIN
  SELECT IFNULL(NULLIF(sitename, ''), url) AS Url, siteid AS CId, issystem AS IsSystem FROM mysite ORDER BY siteid;
END$$

-- vi_pid: the parent catalog, 0 = under the root.
CREATE PROCEDURE pr_siteCatalogInformation_INSERT(IN vi_siteCatalogName VARCHAR(100), IN vi_pid INT,
  OUT vo_iReturnCatalogId INT, OUT vo_sMessage VARCHAR(200))
BEGIN
  SET vo_iReturnCatalogId = 0, vo_sMessage = '';
  IF IFNULL(vi_pid, 0) <> 0 AND NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_pid) THEN
    SET vo_sMessage = '上级目录不存在';
  ELSEIF EXISTS (SELECT 1 FROM sitecatalog WHERE C_Name = vi_siteCatalogName AND C_ParentID = IF(IFNULL(vi_pid, 0) = 0, 'D0000', vi_pid)) THEN
    SET vo_sMessage = '同级目录下已有此名称';
  ELSE
    INSERT INTO sitecatalog (C_Name, C_ParentID) VALUES (vi_siteCatalogName, IF(IFNULL(vi_pid, 0) = 0, 'D0000', vi_pid));
    SET vo_iReturnCatalogId = 1;
  END IF;
END$$

-- vi_isChildDelete: 1 deletes the sub-catalogs and their sites as well; 0 deletes an empty catalog only.
CREATE PROCEDURE pr_siteCatalogInfomation_DELETE(IN vi_siteCatalogId INT, IN vi_isChildDelete TINYINT, OUT vo_iReturn INT, OUT vo_sMessage VARCHAR(200))
BEGIN
  SET vo_iReturn = 0, vo_sMessage = '';
  IF NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_siteCatalogId) THEN
    SET vo_sMessage = '目录不存在';
  ELSEIF EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_siteCatalogId AND C_IsSystem = 1) THEN
    SET vo_sMessage = '系统目录不能删除';
  ELSEIF vi_isChildDelete = 0 AND (EXISTS (SELECT 1 FROM sitecatalog WHERE C_ParentID = CAST(vi_siteCatalogId AS CHAR))
      OR EXISTS (SELECT 1 FROM mysite WHERE catalogid = vi_siteCatalogId)) THEN
    SET vo_sMessage = '目录下还有子目录或网站';
  ELSE
    CREATE TEMPORARY TABLE IF NOT EXISTS wm_catalogs (C_ID INT PRIMARY KEY);
    DELETE FROM wm_catalogs;
    INSERT INTO wm_catalogs
      WITH RECURSIVE sub AS (SELECT C_ID FROM sitecatalog WHERE C_ID = vi_siteCatalogId
        UNION SELECT c.C_ID FROM sitecatalog c JOIN sub ON c.C_ParentID = CAST(sub.C_ID AS CHAR))
      SELECT C_ID FROM sub;
    DELETE FROM mysite WHERE catalogid IN (SELECT C_ID FROM wm_catalogs);
    DELETE FROM sitecatalog WHERE C_ID IN (SELECT C_ID FROM wm_catalogs);
    DROP TEMPORARY TABLE wm_catalogs;
    SET vo_iReturn = 1;
  END IF;
END$$

CREATE PROCEDURE pr_siteCatalogInformation_UPDATE_Catalog(IN vi_siteCataId INT, IN vi_newParentCatalogId INT, OUT vo_iReturn INT, OUT vo_sMessage VARCHAR(200))
BEGIN
  SET vo_iReturn = 0, vo_sMessage = '';
  IF NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_siteCataId) THEN
    SET vo_sMessage = '目录不存在';
  ELSEIF IFNULL(vi_newParentCatalogId, 0) <> 0 AND NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_newParentCatalogId) THEN
    SET vo_sMessage = '目标目录不存在';
  ELSEIF IFNULL(vi_newParentCatalogId, 0) <> 0 AND vi_siteCataId IN (
      WITH RECURSIVE up AS (SELECT C_ID, C_ParentID FROM sitecatalog WHERE C_ID = vi_newParentCatalogId
        UNION SELECT c.C_ID, c.C_ParentID FROM sitecatalog c JOIN up ON CAST(c.C_ID AS CHAR) = up.C_ParentID)
      SELECT C_ID FROM up) THEN
    SET vo_sMessage = '不能移到自身或下级目录下';
  ELSE
    UPDATE sitecatalog SET C_ParentID = IF(IFNULL(vi_newParentCatalogId, 0) = 0, 'D0000', vi_newParentCatalogId) WHERE C_ID = vi_siteCataId;
    SET vo_iReturn = 1;
  END IF;
END$$

CREATE PROCEDURE pr_siteUrl_DELETE(IN vi_siteId INT, OUT vo_iReturn INT, OUT vo_sMessage VARCHAR(200))
BEGIN
  SET vo_iReturn = 0, vo_sMessage = '';
  IF NOT EXISTS (SELECT 1 FROM mysite WHERE siteid = vi_siteId) THEN
    SET vo_sMessage = '网站不存在';
  ELSE
    DELETE FROM mysite WHERE siteid = vi_siteId;
    SET vo_iReturn = 1;
  END IF;
END$$

CREATE PROCEDURE pr_siteUrl_UPDATE_Catalog(IN vi_siteId INT, IN vi_siteCaTalogId INT, OUT vo_iReturn INT, OUT vo_sMessage VARCHAR(200))
BEGIN
  SET vo_iReturn = 0, vo_sMessage = '';
  IF NOT EXISTS (SELECT 1 FROM mysite WHERE siteid = vi_siteId) THEN
    SET vo_sMessage = '网站不存在';
  ELSEIF NOT EXISTS (SELECT 1 FROM sitecatalog WHERE C_ID = vi_siteCaTalogId) THEN
    SET vo_sMessage = '目标目录不存在';
  ELSE
    UPDATE mysite SET catalogid = vi_siteCaTalogId WHERE siteid = vi_siteId;
    SET vo_iReturn = 1;
  END IF;
END$$

-- Adds an imported crawler site, or updates the one with the same companyID; _resultID its id.
CREATE PROCEDURE insert_crawlersite(IN _companyID VARCHAR(50), IN _regCode VARCHAR(50), IN _MonTypeID INT, IN _sitetype INT,
  OUT _resultID INT, OUT _result VARCHAR(200),
  IN _CorporateName VARCHAR(200),
  IN _owner VARCHAR(200),
  IN _CountyName VARCHAR(200),
  IN _BuyerCity VARCHAR(200),
  IN _Tofrom VARCHAR(200),
  IN _LinkMan VARCHAR(200),
  IN _Telphone VARCHAR(200),
  IN _Mobile VARCHAR(200),
  IN _Fax VARCHAR(200),
  IN _Email VARCHAR(200),
  IN _Address VARCHAR(200),
  IN _bank VARCHAR(200),
  IN _cardnumber VARCHAR(200),
  IN _cardname VARCHAR(200),
  IN _departname VARCHAR(200),
  IN _administer VARCHAR(200),
  IN _departLinkMan VARCHAR(200),
  IN _departPhone VARCHAR(200),
  IN _version VARCHAR(200),
  IN _timestamp VARCHAR(200),
  IN _effectivedate VARCHAR(200),
  IN _sendmail VARCHAR(200),
  IN _Notes VARCHAR(200),
  IN _runstate VARCHAR(200),
  IN _issubmittoserver INT, IN _crawlerID INT, IN _returnVal INT)
BEGIN
  INSERT INTO crawlersite (companyID, regCode, MonTypeID, sitetype, `CorporateName`, `owner`, `CountyName`, `BuyerCity`, `Tofrom`, `LinkMan`, `Telphone`, `Mobile`, `Fax`, `Email`, `Address`, `bank`, `cardnumber`, `cardname`, `departname`, `administer`, `departLinkMan`, `departPhone`, `version`, `timestamp`, `effectivedate`, `sendmail`, `Notes`, `runstate`, issubmittoserver, crawlerID, returnVal)
  VALUES (_companyID, _regCode, _MonTypeID, _sitetype, _CorporateName, _owner, _CountyName, _BuyerCity, _Tofrom, _LinkMan, _Telphone, _Mobile, _Fax, _Email, _Address, _bank, _cardnumber, _cardname, _departname, _administer, _departLinkMan, _departPhone, _version, _timestamp, _effectivedate, _sendmail, _Notes, _runstate, _issubmittoserver, _crawlerID, _returnVal)
  ON DUPLICATE KEY UPDATE regCode = VALUES(regCode), MonTypeID = VALUES(MonTypeID), sitetype = VALUES(sitetype), `CorporateName` = VALUES(`CorporateName`), `owner` = VALUES(`owner`), `CountyName` = VALUES(`CountyName`), `BuyerCity` = VALUES(`BuyerCity`), `Tofrom` = VALUES(`Tofrom`), `LinkMan` = VALUES(`LinkMan`), `Telphone` = VALUES(`Telphone`), `Mobile` = VALUES(`Mobile`), `Fax` = VALUES(`Fax`), `Email` = VALUES(`Email`), `Address` = VALUES(`Address`), `bank` = VALUES(`bank`), `cardnumber` = VALUES(`cardnumber`), `cardname` = VALUES(`cardname`), `departname` = VALUES(`departname`), `administer` = VALUES(`administer`), `departLinkMan` = VALUES(`departLinkMan`), `departPhone` = VALUES(`departPhone`), `version` = VALUES(`version`), `timestamp` = VALUES(`timestamp`), `effectivedate` = VALUES(`effectivedate`), `sendmail` = VALUES(`sendmail`), `Notes` = VALUES(`Notes`), `runstate` = VALUES(`runstate`),
    issubmittoserver = VALUES(issubmittoserver), crawlerID = VALUES(crawlerID), returnVal = VALUES(returnVal);
  SELECT ID INTO _resultID FROM crawlersite WHERE companyID = _companyID;
  SET _result = '';
END$$

-- ================================================================ news
-- Reads one page (p_curpage from 1) of p_fields from the table p_datasource.
CREATE PROCEDURE proc_pager(IN p_datasource VARCHAR(100), IN p_fields VARCHAR(2000), IN p_curpage INT, IN p_pagerows INT,
  IN p_orderstr VARCHAR(200), IN p_wherestr VARCHAR(4000), OUT p_recordCount INT)
BEGIN
  SET @wm_where = IF(IFNULL(p_wherestr, '') = '', '', CONCAT(' WHERE ', p_wherestr));
  SET @wm_sql = CONCAT('SELECT COUNT(*) INTO @wm_count FROM ', p_datasource, @wm_where);
  PREPARE wm_stmt FROM @wm_sql;
  EXECUTE wm_stmt;
  DEALLOCATE PREPARE wm_stmt;
  SET p_recordCount = @wm_count;
  SET @wm_rows = GREATEST(IFNULL(p_pagerows, 20), 1);
  SET @wm_offset = (GREATEST(IFNULL(p_curpage, 1), 1) - 1) * @wm_rows;
  SET @wm_sql = CONCAT('SELECT ', p_fields, ' FROM ', p_datasource, @wm_where,
    IF(IFNULL(p_orderstr, '') = '', '', CONCAT(' ORDER BY ', p_orderstr)), ' LIMIT ?, ?');
  PREPARE wm_stmt FROM @wm_sql;
  EXECUTE wm_stmt USING @wm_offset, @wm_rows;
  DEALLOCATE PREPARE wm_stmt;
END$$

-- The rows of p_datasource whose column p_keyname equals p_keyvalue.
CREATE PROCEDURE proc_getentity(IN p_datasource VARCHAR(100), IN p_keyname VARCHAR(100), IN p_keyvalue VARCHAR(200), IN p_fields VARCHAR(2000))
BEGIN
  SET @wm_sql = CONCAT('SELECT ', p_fields, ' FROM ', p_datasource, ' WHERE ', p_keyname, ' = ?');
  SET @wm_value = p_keyvalue;
  PREPARE wm_stmt FROM @wm_sql;
  EXECUTE wm_stmt USING @wm_value;
  DEALLOCATE PREPARE wm_stmt;
END$$

CREATE PROCEDURE sp_sitenews_Update(IN rNewsID INT, IN rTitle VARCHAR(500), IN rDescription TEXT, IN rAuthor VARCHAR(200),
  IN rSource VARCHAR(200), IN rType INT, IN rPubTime VARCHAR(50), IN rContent MEDIUMTEXT, OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  SET rErrorNumber = 0, rErrorDescription = '';
  IF NOT EXISTS (SELECT 1 FROM sitenews WHERE newsid = rNewsID) THEN
    SET rErrorDescription = '新闻不存在';
  ELSE
    UPDATE sitenews SET newstitle = rTitle, newsdescription = rDescription, newsauthor = rAuthor, newssource = rSource,
      newstype = IFNULL(rType, 0), pubtime = wm_datetime(rPubTime) WHERE newsid = rNewsID;
    INSERT INTO sitenews_contents (newsid, content) VALUES (rNewsID, rContent) ON DUPLICATE KEY UPDATE content = rContent;
    SET rErrorNumber = 1;
  END IF;
END$$

CREATE PROCEDURE sp_sitenews_updatePingLunCount(IN rNewsID INT, IN rPingLunCount INT)
BEGIN
  UPDATE sitenews SET PinglunCount = rPingLunCount WHERE newsid = rNewsID;
END$$

-- rIds: news ids, comma separated.
CREATE PROCEDURE sp_sitenews_delete(IN rIds TEXT, OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  DELETE FROM sitenews_contents WHERE FIND_IN_SET(newsid, REPLACE(rIds, ' ', ''));
  DELETE FROM sitenews WHERE FIND_IN_SET(newsid, REPLACE(rIds, ' ', ''));
  SET rErrorNumber = 1, rErrorDescription = '';
END$$

-- The number of news crawled in the last rDays days.
CREATE PROCEDURE sp_sitenews_getcountbydays(IN rDays INT)
BEGIN
  SELECT COUNT(*) FROM sitenews WHERE crawltime >= CURDATE() - INTERVAL (IFNULL(rDays, 1) - 1) DAY;
END$$

CREATE PROCEDURE sp_sitenews_setbgcolor(IN rNewsId INT, IN rColor16 VARCHAR(20), OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  UPDATE sitenews SET bgcolor = rColor16 WHERE newsid = rNewsId;
  SET rErrorNumber = IF(EXISTS (SELECT 1 FROM sitenews WHERE newsid = rNewsId), 1, 0);
  SET rErrorDescription = IF(rErrorNumber = 1, '', '新闻不存在');
END$$

CREATE PROCEDURE sp_sitenews_settitlecolor(IN rNewsId INT, IN rColor16 VARCHAR(20), OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  UPDATE sitenews SET titlecolor = rColor16 WHERE newsid = rNewsId;
  SET rErrorNumber = IF(EXISTS (SELECT 1 FROM sitenews WHERE newsid = rNewsId), 1, 0);
  SET rErrorDescription = IF(rErrorNumber = 1, '', '新闻不存在');
END$$

CREATE PROCEDURE sp_sitenews_settitlebold(IN rNewsId INT, IN rIsBold TINYINT, OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  UPDATE sitenews SET istitlebold = rIsBold WHERE newsid = rNewsId;
  SET rErrorNumber = IF(EXISTS (SELECT 1 FROM sitenews WHERE newsid = rNewsId), 1, 0);
  SET rErrorDescription = IF(rErrorNumber = 1, '', '新闻不存在');
END$$

-- Marks the news, or unmarks it when it is marked already.
CREATE PROCEDURE sp_sitenews_setflag(IN rNewsId INT, OUT rErrorNumber INT, OUT rErrorDescription VARCHAR(200))
BEGIN
  UPDATE sitenews SET newsflag = NOT newsflag WHERE newsid = rNewsId;
  SET rErrorNumber = IF(EXISTS (SELECT 1 FROM sitenews WHERE newsid = rNewsId), 1, 0);
  SET rErrorDescription = IF(rErrorNumber = 1, '', '新闻不存在');
END$$

CREATE PROCEDURE sp_sitenews_getbyids(IN rNewsIds TEXT)
BEGIN
  SELECT n.newsid, n.siteid, n.newstitle, n.newsauthor, n.newssource, n.crawltime, n.pubtime, n.newsflag, n.newstype, n.keywords,
    n.url, n.newsdescription, n.theme, n.newsenums, n.PinglunCount, n.newslable, c.content
  FROM sitenews n LEFT JOIN sitenews_contents c ON c.newsid = n.newsid
  WHERE FIND_IN_SET(n.newsid, REPLACE(REPLACE(rNewsIds, ' ', ''), '''', '')) ORDER BY n.newsid;
END$$

-- ================================================================ analysis
CREATE PROCEDURE usp_fenxi_newstype()
BEGIN
  SELECT IFNULL(NULLIF(theme, ''), '未分类') AS first_name, COUNT(*) AS newsnum FROM sitenews GROUP BY first_name ORDER BY newsnum DESC LIMIT 10;
  SELECT IFNULL(NULLIF(newssource, ''), '未知') AS second_name, COUNT(*) AS newsnum FROM sitenews GROUP BY second_name ORDER BY newsnum DESC LIMIT 10;
  SELECT IFNULL(l.Name, '未标注') AS third_name, COUNT(*) AS newsnum FROM sitenews n LEFT JOIN newslable l ON l.ID = n.newslable
    GROUP BY third_name ORDER BY newsnum DESC LIMIT 10;
END$$

CREATE PROCEDURE usp_fenxi_hotkeyword()
BEGIN
  DECLARE t INT DEFAULT 0;
  WHILE t < 3 DO
    SELECT k.KW_NAMEALL AS keyword, COUNT(n.newsid) AS num, MAX(n.newstitle) AS description
    FROM keyword k JOIN sitenews n ON n.newstype = t AND FIND_IN_SET(k.KW_ID, REPLACE(n.kwids, ' ', ''))
    GROUP BY k.KW_ID, k.KW_NAMEALL ORDER BY num DESC LIMIT 10;
    SET t = t + 1;
  END WHILE;
END$$

CREATE PROCEDURE usp_fenxi_pnjustify()
BEGIN
  DECLARE t INT DEFAULT 0;
  WHILE t < 3 DO
    SELECT IFNULL(l.Name, '未标注') AS name, SUM(n.PinglunCount) AS num
    FROM sitenews n LEFT JOIN newslable l ON l.ID = n.newslable WHERE n.newstype = t GROUP BY name;
    SET t = t + 1;
  END WHILE;
END$$

-- ================================================================ reports
-- Catalogs (REPORTTYPE 0) and reports (REPORTTYPE 1), under the names both report trees read.
CREATE PROCEDURE usp_basereport_catalog_list()
BEGIN
  SELECT REPORT_ID AS REPORTID, PARENT_ID AS PARENTID, REPORT_NAME AS REPORTNAME, REPORT_NAME AS CATALOGNAME,
    REPORTTYPE, REPORTTYPE AS REPORTTYPE1, REPORT_ID, PARENT_ID, REPORT_NAME, REPORT_ID AS SIGN_VALUE,
    0 AS Root    -- the report tree's root node is named Root: its children are filtered on PARENT_ID = Root
  FROM report ORDER BY REPORT_ID;
END$$

CREATE PROCEDURE usp_basereport_catalog_Update(IN REPORTID INT, IN PARENTID INT, IN REPORTNAME VARCHAR(100), OUT StrREPORTID INT, OUT iResult VARCHAR(200))
BEGIN
  SET StrREPORTID = -1, iResult = '';
  IF IFNULL(REPORTNAME, '') = '' THEN
    SET iResult = '名称不能为空';
  ELSEIF REPORTID IS NULL THEN
    INSERT INTO report (PARENT_ID, REPORT_NAME, REPORTTYPE) VALUES (IFNULL(PARENTID, 0), REPORTNAME, 0);
    SET StrREPORTID = LAST_INSERT_ID();
  ELSEIF NOT EXISTS (SELECT 1 FROM report WHERE REPORT_ID = REPORTID) THEN
    SET iResult = '报表目录不存在';
  ELSE
    UPDATE report SET PARENT_ID = IFNULL(PARENTID, PARENT_ID), REPORT_NAME = REPORTNAME WHERE REPORT_ID = REPORTID;
    SET StrREPORTID = REPORTID;
  END IF;
END$$

CREATE PROCEDURE usp_report_Update(IN REPORTID INT, IN CATALOGID INT, IN REPORTNAME VARCHAR(100), IN BeginTime DATETIME, IN EndTime DATETIME,
  OUT StrREPORTID INT, OUT iResult VARCHAR(200))
BEGIN
  SET StrREPORTID = -1, iResult = '';
  IF IFNULL(REPORTNAME, '') = '' THEN
    SET iResult = '名称不能为空';
  ELSEIF REPORTID IS NULL THEN
    INSERT INTO report (PARENT_ID, REPORT_NAME, REPORTTYPE, BEGINTIME, ENDTIME) VALUES (IFNULL(CATALOGID, 0), REPORTNAME, 1, BeginTime, EndTime);
    SET StrREPORTID = LAST_INSERT_ID();
  ELSEIF NOT EXISTS (SELECT 1 FROM report WHERE REPORT_ID = REPORTID) THEN
    SET iResult = '报表不存在';
  ELSE
    UPDATE report SET PARENT_ID = IFNULL(CATALOGID, PARENT_ID), REPORT_NAME = REPORTNAME, BEGINTIME = IFNULL(BeginTime, report.BEGINTIME),
      ENDTIME = IFNULL(EndTime, report.ENDTIME) WHERE REPORT_ID = REPORTID;
    SET StrREPORTID = REPORTID;
  END IF;
END$$

CREATE PROCEDURE usp_report_detail(IN REPORTID INT)
BEGIN
  SELECT REPORT_ID AS id, REPORT_NAME AS reportName, BEGINTIME AS beginTime, ENDTIME AS endTime, NEWSIDLIST AS newslist
  FROM report WHERE REPORT_ID = REPORTID;
END$$

-- The news of a report, as the Word export fills its bookmarks.
CREATE PROCEDURE usp_report_GetContent(IN REPORTID INT)
BEGIN
  SELECT c.content, r.COMMENT AS comment, n.newstitle AS Title, n.url AS Url, n.newsauthor AS Author,
    n.newsenums AS MediaType, IFNULL(s.sitename, n.newssource) AS SiteName, n.crawltime AS CreateTime, n.pubtime AS CommitTime
  FROM report r JOIN sitenews n ON FIND_IN_SET(n.newsid, REPLACE(IFNULL(r.NEWSIDLIST, ''), ' ', ''))
    LEFT JOIN sitenews_contents c ON c.newsid = n.newsid LEFT JOIN mysite s ON s.siteid = n.siteid
  WHERE r.REPORT_ID = REPORTID ORDER BY n.newsid;
END$$

-- Two sets for the period: news per theme (name, count), and the alarmed news (Time, Title, SenstiveContent).
CREATE PROCEDURE usp_report_CreateTongJi(IN BeginTime VARCHAR(50), IN EndTime VARCHAR(50))
BEGIN
  DECLARE b DATETIME DEFAULT wm_datetime(BeginTime);
  DECLARE e DATETIME DEFAULT wm_datetime(EndTime);
  SELECT IFNULL(NULLIF(theme, ''), '未分类') AS name, COUNT(*) AS count FROM sitenews
    WHERE crawltime >= b AND crawltime < e + INTERVAL 1 DAY GROUP BY name ORDER BY count DESC;
  SELECT crawltime AS Time, newstitle AS Title, keywords AS SenstiveContent FROM sitenews
    WHERE crawltime >= b AND crawltime < e + INTERVAL 1 DAY AND state > 0 ORDER BY crawltime DESC;
END$$

CREATE PROCEDURE usp_report_Clear(IN REPORTID INT)
BEGIN
  UPDATE report SET NEWSIDLIST = NULL WHERE REPORT_ID = REPORTID;
END$$

CREATE PROCEDURE usp_report_Delete(IN REPORTID INT)
BEGIN
  DELETE FROM report WHERE REPORT_ID = REPORTID OR PARENT_ID = REPORTID;
END$$

CREATE PROCEDURE usp_report_Update_NewsIDList(IN REPORTID INT, IN NEWSIDLIST TEXT)
BEGIN
  UPDATE report SET NEWSIDLIST = NEWSIDLIST WHERE REPORT_ID = REPORTID;
END$$

DELIMITER ;

-- ================================================================ monitoring engine (Gartador)
-- The engine reads the sites of mysite by their type. A type key is an EnumType name (Whole, Yuan,
-- Bbs, Directional, Search, Weixin...), the same name with "Production"/"Difference" before it
-- (child links waiting / sites of the type), or a literal type the engine passes ("7" RSS sites,
-- "1" RSS feed links). A site matches its type by the name or by the EnumType number.
CREATE TABLE urltype (
  ID INT NOT NULL PRIMARY KEY,              -- the EnumType number
  TYPEID VARCHAR(20) NOT NULL,              -- the EnumType name
  TYPENAME VARCHAR(50) NOT NULL,
  `RANK` INT NULL
) DEFAULT CHARSET=utf8mb4;
INSERT INTO urltype (ID, TYPEID, TYPENAME, `RANK`) VALUES
  (1, 'Wholehigh', '舆情发掘', 1), (2, 'Whole', '全网', 2), (3, 'Yuan', '舆情', 3), (4, 'Bbs', '论坛', 4),
  (5, 'Directional', '定向', 5), (6, 'Blog', '博客', 6), (7, 'Weibo', '微博', 7), (8, 'Weixin', '微信', 8), (9, 'Search', '搜索', 9);

-- Links the producers found and the consumers crawl: state 0 waiting, 1 taken (batch names the taker).
CREATE TABLE childlink (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  url VARCHAR(1000) NOT NULL,
  siteid INT NOT NULL DEFAULT 0,
  linktype VARCHAR(20) NOT NULL,
  depth INT NOT NULL DEFAULT 1,
  keywordid INT NOT NULL DEFAULT 0,
  ischild TINYINT(1) NOT NULL DEFAULT 1,
  state TINYINT NOT NULL DEFAULT 0,
  batch CHAR(36) NULL,
  createtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_childlink_type (linktype, state)
) DEFAULT CHARSET=utf8mb4;

-- Source names learnt for addresses.
CREATE TABLE sourceinfo (
  url VARCHAR(100) NOT NULL PRIMARY KEY,
  name VARCHAR(100) NULL
) DEFAULT CHARSET=utf8mb4;

-- Warning words: type 1 warns, any other type alarms.
CREATE TABLE insteadword (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  INSTEAD_WORD VARCHAR(100) NOT NULL,
  type INT NOT NULL DEFAULT 1
) DEFAULT CHARSET=utf8mb4;

-- A site with its rules under the names the engine reads; LKIN_LEVEL is the site id.
CREATE VIEW wm_monitorsite AS
  SELECT siteid AS LKIN_LEVEL, sitename AS LKIN_COMMENT, typeid AS LKIN_DEFINE1, ispost AS ATTR4, postparam AS ATTR5,
    linkhead AS LINKHEAD, linktail AS LINKTAIL, titlehead AS TITLEHEAD, titletail AS TITLETAIL,
    contenthead AS CONTENTHEAD, contenttail AS CONTENTTAIL, remarkhead AS REMARKHEAD, remarktail AS REMARKTAIL,
    sourcehead AS SOURCEHEAD, sourcetail AS SOURCETAIL, dateformathead AS PUBDATEHEAD, dateformattail AS PUBDATETAIL,
    pageflag AS PAGEFLAG, contentxpath AS CONTENTPATH, sourcexpath AS SOURCEPATH, dateformatxpath AS PUBDATEPATH,
    remarkxpath AS REMARKPATH, titlexpath AS TITLEPATH, linkxpath AS LINKPATH, divxpath AS LINKCONTAINERXPATH,
    parentlinkxpath AS PARENTLINKXPATH, IFNULL(NULLIF(remark, ''), sitename) AS REMARK, depth AS MAXDEPTH, `rank` AS `RANK`,
    typeid, isusable
  FROM mysite;

DELIMITER $$

-- The link type a key names: "Production"/"Difference" taken off, "BbsSearch" is Bbs, and an
-- EnumType's name or Chinese name gives its name.
CREATE FUNCTION wm_linktype(k VARCHAR(50)) RETURNS VARCHAR(50) READS SQL DATA
BEGIN
  DECLARE t VARCHAR(50) DEFAULT REPLACE(REPLACE(REPLACE(IFNULL(k, ''), 'Production', ''), 'Differrence', ''), 'Difference', '');
  IF t = 'BbsSearch' THEN
    RETURN 'Bbs';
  END IF;
  RETURN IFNULL((SELECT TYPEID FROM urltype WHERE TYPEID = t OR TYPENAME = t LIMIT 1), t);
END$$

-- Whether a site's typeid belongs to the link type t (by name, or by the EnumType number).
CREATE FUNCTION wm_sitetypeis(p_typeid VARCHAR(20), p_type VARCHAR(50)) RETURNS TINYINT READS SQL DATA
RETURN p_typeid = p_type OR p_typeid = (SELECT CAST(ID AS CHAR) FROM urltype WHERE TYPEID = p_type)$$

CREATE PROCEDURE get_UrlType()
BEGIN
  SELECT ID, TYPEID, TYPENAME, `RANK` FROM urltype ORDER BY `RANK`;
END$$

-- The usable sites of a type.
CREATE PROCEDURE up_webmonitor_Mystiecode_Select(IN _typeid VARCHAR(50))
BEGIN
  DECLARE t VARCHAR(50) DEFAULT wm_linktype(_typeid);
  SELECT s.url AS LKIN_CODE, s.url AS LKIN_LINK, v.* FROM mysite s JOIN wm_monitorsite v ON v.LKIN_LEVEL = s.siteid
    WHERE s.isusable = 1 AND wm_sitetypeis(s.typeid, t) ORDER BY s.`rank` DESC, s.siteid;
END$$

-- Takes the waiting links of a type for one consumer and gives them with their site's rules.
CREATE PROCEDURE wm_childlink_take(IN _type VARCHAR(50))
BEGIN
  DECLARE b CHAR(36) DEFAULT UUID();
  UPDATE childlink SET state = 1, batch = b WHERE linktype = wm_linktype(_type) AND state = 0;
  SELECT c.url AS LKIN_CODE, c.url AS LKIN_LINK, c.keywordid AS CHILDLINK_keyword, v.*
    FROM childlink c JOIN wm_monitorsite v ON v.LKIN_LEVEL = c.siteid WHERE c.batch = b ORDER BY c.ID;
END$$

CREATE PROCEDURE up_webmonitor_ChildLink_Select(IN _type VARCHAR(50))
BEGIN
  CALL wm_childlink_take(_type);
END$$

CREATE PROCEDURE up_webmonitor_ChildLink_Select_yuan_optimization(IN _type VARCHAR(50))
BEGIN
  CALL wm_childlink_take(_type);
END$$

-- A crawled page link of a site (Whole, Directional); one already known for the type is not added again.
CREATE PROCEDURE insert_chlidlink(IN i_url VARCHAR(1000), IN i_enumType VARCHAR(50), IN i_siteid INT, IN i_isChild INT)
BEGIN
  DECLARE t VARCHAR(50) DEFAULT wm_linktype(i_enumType);
  IF NOT EXISTS (SELECT 1 FROM childlink WHERE linktype = t AND url = i_url) THEN
    INSERT INTO childlink (url, siteid, linktype, ischild) VALUES (i_url, i_siteid, t, IFNULL(i_isChild, 1));
  END IF;
END$$

-- A search link made from a site and a keyword (Yuan, Search, Bbs); added unless it is waiting already.
CREATE PROCEDURE AddYuanChildLink(IN v_url VARCHAR(1000), IN v_pertype VARCHAR(50), IN v_siteid INT, IN v_depth INT, IN v_keywordid INT)
BEGIN
  DECLARE t VARCHAR(50) DEFAULT wm_linktype(v_pertype);
  IF NOT EXISTS (SELECT 1 FROM childlink WHERE linktype = t AND url = v_url AND state = 0) THEN
    INSERT INTO childlink (url, siteid, linktype, depth, keywordid) VALUES (v_url, v_siteid, t, IFNULL(v_depth, 1), IFNULL(v_keywordid, 0));
  END IF;
END$$

-- A WeChat search link; stype is its depth.
CREATE PROCEDURE weixin_child_yuanlink_insert(IN url VARCHAR(1000), IN webname VARCHAR(50), IN siteid INT, IN stype INT, IN keyid INT)
BEGIN
  CALL AddYuanChildLink(url, 'Weixin', siteid, stype, keyid);
END$$

-- An RSS feed link of type _Type, made at _CreateTime.
CREATE PROCEDURE up_SaveChildLink(IN _Url VARCHAR(1000), IN _CreateTime VARCHAR(50), IN _SiteID INT, IN _Type INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM childlink WHERE linktype = CAST(_Type AS CHAR) AND url = _Url AND state = 0) THEN
    INSERT INTO childlink (url, siteid, linktype, createtime) VALUES (_Url, _SiteID, CAST(_Type AS CHAR), IFNULL(wm_datetime(_CreateTime), NOW()));
  END IF;
END$$

-- The RSS feed links still waiting; 0 = make them afresh.
CREATE PROCEDURE up_CheckRSS(IN _ExecuteTime VARCHAR(50))
BEGIN
  SELECT COUNT(*) FROM childlink WHERE linktype = '1' AND state = 0;
END$$

-- Forgets the links of a type that were crawled already.
CREATE PROCEDURE up_webmonitor_url_CLEARDATA(IN _typeid VARCHAR(50))
BEGIN
  DELETE FROM childlink WHERE linktype = wm_linktype(_typeid) AND state = 1;
END$$

-- The usable sites of a type.
CREATE PROCEDURE up_webmonitor_url_count(IN _type VARCHAR(50))
BEGIN
  DECLARE t VARCHAR(50) DEFAULT wm_linktype(_type);
  SELECT COUNT(*) FROM mysite WHERE isusable = 1 AND wm_sitetypeis(typeid, t);
END$$

-- The links of a type waiting to be crawled.
CREATE PROCEDURE up_webmonitor_ChildUrl_count(IN _type VARCHAR(50))
BEGIN
  SELECT COUNT(*) FROM childlink WHERE linktype = wm_linktype(_type) AND state = 0;
END$$

-- Stores a found item unless one with its MD5 is stored; _outputid its news id (NULL if not stored).
CREATE PROCEDURE up_webmonitor_url_Insert(IN _siteid INT, IN _url VARCHAR(1000), IN _describe TEXT, IN _title VARCHAR(500),
  IN _author VARCHAR(200), IN _comments VARCHAR(200), IN _state INT, IN _pubdatetime DATETIME, IN _alert INT,
  IN _MYWEBWARNINGROWIDS VARCHAR(500), IN _content MEDIUMTEXT, IN _md5 CHAR(32), IN _kwnames VARCHAR(1000),
  IN _sitetype VARCHAR(50), IN _themename VARCHAR(500), OUT _outputid INT)
BEGIN
  SET _outputid = NULL;
  IF NOT EXISTS (SELECT 1 FROM sitenews WHERE md5 = _md5) THEN
    INSERT INTO sitenews (siteid, url, newsdescription, newstitle, newsauthor, newssource, state, pubtime, alert, kwids,
      md5, keywords, newsenums, theme)
    VALUES (IFNULL(_siteid, 0), _url, _describe, _title, _author, _comments, IFNULL(_state, 0), _pubdatetime, _alert,
      _MYWEBWARNINGROWIDS, _md5, _kwnames, _sitetype, _themename);
    SET _outputid = LAST_INSERT_ID();
    INSERT INTO sitenews_contents (newsid, content) VALUES (_outputid, _content);
  END IF;
END$$

CREATE PROCEDURE up_webmonitor_md5_Select(IN _md5 VARCHAR(60))
BEGIN
  SELECT COUNT(*) FROM sitenews WHERE md5 = _md5;
END$$

CREATE PROCEDURE up_webmonitor_source_Select(IN _url VARCHAR(100))
BEGIN
  SELECT name FROM sourceinfo WHERE url = _url;
END$$

CREATE PROCEDURE up_webmonitor_source_Insert(IN _url VARCHAR(100), IN _name VARCHAR(100))
BEGIN
  INSERT INTO sourceinfo (url, name) VALUES (_url, _name) ON DUPLICATE KEY UPDATE name = _name;
END$$

-- The active keywords of usable themes ("-1"), or the keyword _kwid.
CREATE PROCEDURE up_webmonitor_key_Select(IN _kwid VARCHAR(20))
BEGIN
  SELECT k.KW_ID AS kwid, t.THEMENAME AS Themename, k.KW_NAMEALL AS kwnameall, k.KW_NAMEANY AS kwnameany,
    k.KW_NAMENOT AS kwnamenot, k.KW_ALARMVALUE
  FROM keyword k LEFT JOIN theme t ON t.THEMEID = k.KW_THEMEID
  WHERE (_kwid = '-1' AND k.KW_STATUS = '0' AND IFNULL(t.ISUSABLE, 1) = 1) OR CAST(k.KW_ID AS CHAR) = _kwid
  ORDER BY k.KW_ID;
END$$

CREATE PROCEDURE up_webmonitor_key_ById_Select(IN _keyword VARCHAR(200))
BEGIN
  SELECT KW_ID FROM keyword WHERE KW_NAMEALL = _keyword ORDER BY KW_ID LIMIT 1;
END$$

CREATE PROCEDURE up_webmonitor_instead_Select(IN _kwid VARCHAR(20))
BEGIN
  SELECT INSTEAD_WORD, type FROM insteadword ORDER BY ID;
END$$

-- The news stored today that carry the keyword _keyword.
CREATE PROCEDURE up_webmonitor_COUNTER_DAY_COUNT(IN _keyword VARCHAR(200))
BEGIN
  SELECT COUNT(*) FROM sitenews WHERE crawltime >= CURDATE() AND FIND_IN_SET(_keyword, REPLACE(keywords, ';', ','));
END$$

CREATE PROCEDURE up_webmonitor_URL_COUNT_Select()
BEGIN
  SELECT COUNT(*) FROM sitenews;
END$$

-- Row "-1" holds the most news kept (the autoDeleteMax setting).
CREATE PROCEDURE up_webmonitor_LIMIT_SELECT()
BEGIN
  SELECT '-1' AS ROWID, `value` AS ATTRIBUTENAME FROM syssettings WHERE `index` = 'autoDeleteMax';
END$$

-- Deletes the news crawled before _date.
CREATE PROCEDURE up_webmonitor_URL_CHECK_DELETE(IN _date DATETIME)
BEGIN
  DELETE FROM sitenews_contents WHERE newsid IN (SELECT newsid FROM sitenews WHERE crawltime < _date);
  DELETE FROM sitenews WHERE crawltime < _date;
END$$

DELIMITER ;
