-- 账套数据库：ZdClass 读写的表和列
CREATE TABLE zd_account (accInfoCode nvarchar(20) PRIMARY KEY, accInfoName nvarchar(100), company nvarchar(100), admin nvarchar(50),
    startDate datetime, yueJieDate datetime, tradeId int, dataTables nvarchar(100), sn nvarchar(64))
GO
CREATE TABLE sys_group (groupId int PRIMARY KEY, groupName nvarchar(50))
GO
CREATE TABLE sys_auth (groupId int, tableName nvarchar(50), oprate int)
GO
CREATE TABLE sys_log (tableName nvarchar(50), content nvarchar(500), url nvarchar(200), userId int, ip nvarchar(50), addTime datetime)
GO
CREATE TABLE bd_account (codeCode nvarchar(20) PRIMARY KEY, codeName nvarchar(100), bd int, mb decimal(18, 2))
GO
CREATE TABLE gl_accvouch (accvouchCode nvarchar(20), years int, period int, dbill_date datetime, codeCode nvarchar(20),
    md decimal(18, 2), mc decimal(18, 2))
GO
CREATE TABLE gl_budget (codeCode nvarchar(20), years int, mb decimal(18, 2))
GO
CREATE TABLE bd_person (personCode nvarchar(20) PRIMARY KEY)
GO
CREATE TABLE gl_diges (digesCode nvarchar(20) PRIMARY KEY)
GO
CREATE TABLE bd_signs (signsCode nvarchar(20) PRIMARY KEY)
GO
CREATE TABLE bd_itemclass (itemClassCode nvarchar(20) PRIMARY KEY)
GO
