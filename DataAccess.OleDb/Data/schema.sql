-- iMS database schema (SQLite dialect), the stand-in for the original MS Access (.mdb) database.
--
-- Run as one script (sqlite3 CLI or Mono.Data.Sqlite ExecuteNonQuery) against an empty database.
-- It creates the 31 tables the code names in SQL and the rows the code assumes exist:
-- the admin operator, SmsTemplate 1-8, the walk-in card '0' and one default member level.
--
-- Declared types are a contract with the SQLite stand-in, which types result columns from them:
--   Access AutoNumber -> ID INTEGER PRIMARY KEY AUTOINCREMENT     Long Integer -> INTEGER
--   Byte -> TINYINT        Currency -> CURRENCY (System.Decimal)    Double -> DOUBLE
--   Date/Time -> DATETIME, stored as text 'yyyy-MM-dd HH:mm:ss'     Yes/No -> BIT
--   Text(n) / Memo -> TEXT(n) / TEXT, always COLLATE NOCASE (Jet compares text case-insensitively)
-- Numeric columns default to 0 as in Access; text and date columns may be NULL.
-- Exception: MemCard.LevelID has no default, so the walk-in card keeps LevelID NULL
-- (Context.GetTotalReportData counts members with "LevelID is not null").
-- MemCard.CreateTime defaults to the local time of insertion: the batch import (FrmMemberBatchInput)
-- does not write it, and the member list print converts it with Convert.ToDateTime.
--
-- Columns named C_xxx on MemCard and Goods are user-defined fields added and dropped at run time
-- (CustomField); they are not created here.

-- ------------------------------------------------------------------------------------------------
-- Members
-- ------------------------------------------------------------------------------------------------

-- Member cards (ModelMember). CardID '0' is the walk-in card (散客消费).
CREATE TABLE MemCard (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID          TEXT(50)   COLLATE NOCASE,
    CardmianID      TEXT(50)   COLLATE NOCASE,              -- card face number
    Name            TEXT(20)   COLLATE NOCASE,
    Password        TEXT(50)   COLLATE NOCASE,              -- batch import stores "-" + MD5 (33 chars)
    Mobile          TEXT(50)   COLLATE NOCASE,
    Photo           TEXT(200)  COLLATE NOCASE,
    Email           TEXT(50)   COLLATE NOCASE,
    Sex             INTEGER    DEFAULT 0,                    -- 0 unknown, 1 male, 2 female
    LevelID         INTEGER,                                 -- -> CardLevel.ID; NULL for the walk-in card
    Birthday        DATETIME,
    Birthday_Month  INTEGER    DEFAULT 0,
    Birthday_Day    INTEGER    DEFAULT 0,
    BirthdayType    TINYINT    DEFAULT 0,
    EnableBirthday  TINYINT    DEFAULT 0,
    IsPast          TINYINT    DEFAULT 0,                    -- 1 = card has an expiry date (PastTime)
    PastTime        DATETIME,
    Point           INTEGER    DEFAULT 0,
    Money           CURRENCY   DEFAULT 0,                    -- balance
    TotalMoney      CURRENCY   DEFAULT 0,                    -- accumulated spend
    TotalCount      INTEGER    DEFAULT 0,
    OverCount       INTEGER    DEFAULT 0,
    State           INTEGER    DEFAULT 0,                    -- CardState: 0 normal, 1 locked, 2 lost, 3 expired
    IsPointAuto     TINYINT    DEFAULT 0,
    RefererID       INTEGER    DEFAULT 0,
    RefererCard     TEXT(20)   COLLATE NOCASE,
    RefererName     TEXT(20)   COLLATE NOCASE,
    CreateTime      DATETIME   DEFAULT (datetime('now','localtime')),  -- batch import omits it; the list print needs it
    PayMoney        CURRENCY   DEFAULT 0,
    Remark          TEXT       COLLATE NOCASE,               -- Memo (bound as VarChar(1000))
    LastTime        DATETIME                                 -- last purchase, set by OrderLog.Add
);

-- Member levels (ModelMemberLevel).
CREATE TABLE CardLevel (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    LevelName       TEXT(50)   COLLATE NOCASE,
    NeedPoint       INTEGER    DEFAULT 0,                    -- points needed; model reads it as string, int.Parse
    Point           CURRENCY   DEFAULT 0,                    -- money per point
    Percent         DOUBLE     DEFAULT 0                     -- discount rate, 1 = no discount
);

-- Counting / period cards (ModelCardByCount).
CREATE TABLE CardByCount (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID          TEXT(50)   COLLATE NOCASE,               -- -> MemCard.CardID
    GoodsID         INTEGER    DEFAULT 0,                    -- -> Goods.ID
    ClassID         INTEGER    DEFAULT 0,                    -- -> GoodsClass.ID; 0 = per goods
    Msg             TEXT(50)   COLLATE NOCASE,
    Money           CURRENCY   DEFAULT 0,
    StartTime       DATETIME,
    EndTime         DATETIME,
    TotalCount      INTEGER    DEFAULT 0,
    OverCount       INTEGER    DEFAULT 0,
    CreateTime      DATETIME,
    IsClass         TINYINT    DEFAULT 0                     -- only named by the unused CardByCount.Add override
);

-- Recharge / top-up log (ModelRechargeLog).
CREATE TABLE RechargeLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID           INTEGER    DEFAULT 0,                    -- -> MemCard.ID
    CardID          TEXT(50)   COLLATE NOCASE,
    MemName         TEXT(50)   COLLATE NOCASE,
    Type            INTEGER    DEFAULT 0,                    -- RechargeType
    Money           CURRENCY   DEFAULT 0,
    MoneyInfo       TEXT(200)  COLLATE NOCASE,               -- gift amount as text; summed in reports
    CountInfo       TEXT(200)  COLLATE NOCASE,               -- "0|id|count|name|rechargeType"
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE,
    Remark          TEXT(255)  COLLATE NOCASE,
    CreateTime      DATETIME
);

-- Point changes (ModelAdPointLog).
CREATE TABLE PointLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID          TEXT(255)  COLLATE NOCASE,               -- -> MemCard.CardID
    MemName         TEXT(255)  COLLATE NOCASE,
    Point           DOUBLE     DEFAULT 0,                    -- bound as Decimal; may be fractional
    Type            INTEGER    DEFAULT 0,                    -- PointLogType / InPointType / IntegralLogType
    Info            TEXT(255)  COLLATE NOCASE,
    CreateTime      DATETIME,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE
);

-- Balance transfers between cards (ModelTransferLog).
CREATE TABLE TransferLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID           INTEGER    DEFAULT 0,                    -- from MemCard.ID
    CardID          TEXT(50)   COLLATE NOCASE,
    MemName         TEXT(50)   COLLATE NOCASE,
    GaveMemID       INTEGER    DEFAULT 0,                    -- to MemCard.ID
    GaveCardID      TEXT(50)   COLLATE NOCASE,
    GaveMemName     TEXT(50)   COLLATE NOCASE,
    Money           CURRENCY   DEFAULT 0,
    CreateTime      DATETIME,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE
);

-- User-defined fields on MemCard (Type 1) or Goods (Type 2) (ModelCustomField).
CREATE TABLE CustomField (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Type            INTEGER    DEFAULT 0,                    -- CustomFieldType
    FieldName       TEXT(20)   COLLATE NOCASE,               -- caption
    Field           TEXT(20)   COLLATE NOCASE,               -- column name C_xxx
    FieldType       TEXT(20)   COLLATE NOCASE,               -- varchar / date / select
    Info            TEXT(100)  COLLATE NOCASE,               -- options for "select"
    Length          INTEGER    DEFAULT 0
);

-- ------------------------------------------------------------------------------------------------
-- Goods
-- ------------------------------------------------------------------------------------------------

-- Goods and service items (ModelCommodity).
CREATE TABLE Goods (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    GoodsCode       TEXT(50)   COLLATE NOCASE,
    ClassID         INTEGER    DEFAULT 0,                    -- -> GoodsClass.ID
    Name            TEXT(50)   COLLATE NOCASE,
    NameCode        TEXT(50)   COLLATE NOCASE,               -- pinyin short code
    Unit            TEXT(10)   COLLATE NOCASE,
    Number          INTEGER    DEFAULT 0,                    -- stock; UI does int.Parse
    SaleNumber      INTEGER    DEFAULT 0,                    -- UI does int.Parse
    Price           CURRENCY   DEFAULT 0,
    Point           INTEGER    DEFAULT 0,
    MinPercent      DOUBLE     DEFAULT 0,                    -- lowest allowed discount rate
    GoodsType       TINYINT    DEFAULT 0,                    -- 0 stock goods, else service item
    IsPoint         TINYINT    DEFAULT 0,
    CreateTime      DATETIME,
    BuyPrice        CURRENCY   DEFAULT 0,
    BarginPrice     CURRENCY   DEFAULT 0,
    MoneyType       INTEGER    DEFAULT 0,                    -- commission: 1 rate x price, 2 fixed
    MoneyLimit      CURRENCY   DEFAULT 0
);

-- Goods classes, a tree (ModelCommodityClass).
CREATE TABLE GoodsClass (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassName       TEXT(50)   COLLATE NOCASE,
    ParentID        INTEGER    DEFAULT 0                     -- -> GoodsClass.ID; 0 = root
);

-- Per-level discount of a goods item (ModelDiscount).
CREATE TABLE GoodsDiscount (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    GoodsID         INTEGER    DEFAULT 0,                    -- -> Goods.ID
    LevelID         INTEGER    DEFAULT 0,                    -- -> CardLevel.ID
    Discount        DOUBLE     DEFAULT 0
);

-- Stock-in / stock-return records (ModelOrderGoods). Only emptied by the code; columns follow the model.
CREATE TABLE OrderGoods (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode       TEXT(50)   COLLATE NOCASE,
    Type            INTEGER    DEFAULT 0,                    -- TStock: 0 purchase, 1 return
    GoodsID         INTEGER    DEFAULT 0,
    GoodsCode       TEXT(50)   COLLATE NOCASE,
    GoodsName       TEXT(50)   COLLATE NOCASE,
    Number          INTEGER    DEFAULT 0,
    Price           CURRENCY   DEFAULT 0,
    CreateTime      DATETIME,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE,
    Remark          TEXT(255)  COLLATE NOCASE
);

-- Gifts exchangeable for points (ModelGift).
CREATE TABLE ExchangGift (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    GiftCode        TEXT(50)   COLLATE NOCASE,
    GiftName        TEXT(50)   COLLATE NOCASE,
    Photo           TEXT(200)  COLLATE NOCASE,
    Point           INTEGER    DEFAULT 0,
    Number          INTEGER    DEFAULT 0,                    -- stock
    ExchangNum      INTEGER    DEFAULT 0                     -- times exchanged
);

-- Gift exchanges (ModelExchangLog).
CREATE TABLE ExchangLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    MemID           INTEGER    DEFAULT 0,                    -- -> MemCard.ID
    MemCardID       TEXT(50)   COLLATE NOCASE,
    MemName         TEXT(50)   COLLATE NOCASE,
    GoodsID         INTEGER    DEFAULT 0,                    -- -> ExchangGift.ID
    GoodsCode       TEXT(50)   COLLATE NOCASE,
    GoodsName       TEXT(50)   COLLATE NOCASE,
    Number          INTEGER    DEFAULT 0,
    Point           INTEGER    DEFAULT 0,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE,
    CreateTime      DATETIME
);

-- ------------------------------------------------------------------------------------------------
-- Sales
-- ------------------------------------------------------------------------------------------------

-- Orders: sales, counting sales, returns, point cash-back (ModelOrderLog).
CREATE TABLE OrderLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode       TEXT(50)   COLLATE NOCASE,
    OrderType       TINYINT    DEFAULT 0,                    -- 0 sale, 1 counting, 2 return, 3 quick, 8 point cash-back
    MemID           INTEGER    DEFAULT 0,                    -- -> MemCard.ID
    CardID          TEXT(50)   COLLATE NOCASE,               -- -> MemCard.CardID
    MemName         TEXT(50)   COLLATE NOCASE,
    TotalNumber     INTEGER    DEFAULT 0,                    -- UI does int.Parse
    TotalMoney      CURRENCY   DEFAULT 0,
    DiscountMoney   CURRENCY   DEFAULT 0,
    PayInfo         TEXT(255)  COLLATE NOCASE,               -- "card|cash|credit|voucher"
    GavePoint       INTEGER    DEFAULT 0,
    CreateTime      DATETIME,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE,
    PayType         INTEGER    DEFAULT 0,                    -- OrderPayType
    ActIDs          TEXT(255)  COLLATE NOCASE,               -- activity ids; original OrderCode for returns
    Remark          TEXT(255)  COLLATE NOCASE,
    Recash          CURRENCY   DEFAULT 0
);

-- Order lines, joined to OrderLog by OrderCode (ModelOrderDetail).
CREATE TABLE OrderDetail (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode       TEXT(50)   COLLATE NOCASE,
    GoodsID         INTEGER    DEFAULT 0,                    -- -> Goods.ID
    GoodsCode       TEXT(50)   COLLATE NOCASE,
    GoodsName       TEXT(50)   COLLATE NOCASE,
    Price           CURRENCY   DEFAULT 0,
    Percent         DOUBLE     DEFAULT 0,
    DiscountPrice   CURRENCY   DEFAULT 0,                    -- line total after discount
    Number          INTEGER    DEFAULT 0                     -- OrderLog.Delete does int.Parse
);

-- Timed service sessions (ModelOrderTime).
CREATE TABLE OrderTime (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode       TEXT(255)  COLLATE NOCASE,
    CardID          TEXT(255)  COLLATE NOCASE,
    CardName        TEXT(255)  COLLATE NOCASE,
    CardType        INTEGER    DEFAULT 0,                    -- 0 member, 1 walk-in
    MarchTime       DATETIME,                                -- start time
    State           INTEGER    DEFAULT 0,                    -- 0 running, 1 ended
    OutTime         DATETIME,                                -- NULL while running
    StartID         INTEGER    DEFAULT 0,                    -- -> Master.ID
    StartName       TEXT(255)  COLLATE NOCASE,
    OutID           INTEGER    DEFAULT 0,                    -- -> Master.ID
    OutName         TEXT(255)  COLLATE NOCASE,
    Remark          TEXT(255)  COLLATE NOCASE,
    CreateTime      DATETIME,
    ServiceID       INTEGER    DEFAULT 0                     -- -> TimingService.ID
);

-- Timed services (ModelTimingService).
CREATE TABLE TimingService (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    ServiceName     TEXT(50)   COLLATE NOCASE,
    RuleID          INTEGER    DEFAULT 0                     -- -> TimingRule.ID
);

-- Timing price rules (ModelTimingRule).
CREATE TABLE TimingRule (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleName        TEXT(50)   COLLATE NOCASE
);

-- Promotions (ModelActivityRule).
CREATE TABLE ActivityRule (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Title           TEXT(50)   COLLATE NOCASE,
    Target          INTEGER    DEFAULT 0,
    DeadlineType    INTEGER    DEFAULT 0,                    -- 0 date range, 1 weekly, 2 monthly, 3 birthday
    Deadline        TEXT(255)  COLLATE NOCASE,               -- "yyyy/MM/dd|yyyy/MM/dd" or ",1,3,"
    Type            INTEGER    DEFAULT 0,                    -- 0 recharge, 1 consumption, 2 discount
    Rule            TEXT       COLLATE NOCASE,               -- XML <rule .../>
    Remark          TEXT(255)  COLLATE NOCASE,
    CreateTime      DATETIME
);

-- ------------------------------------------------------------------------------------------------
-- Staff and commission
-- ------------------------------------------------------------------------------------------------

-- Staff departments (ModelStaffClass).
CREATE TABLE StaffClass (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassName       TEXT(50)   COLLATE NOCASE,
    MoneyType       INTEGER    DEFAULT 0,                    -- 1 fixed, 2 rate
    MoneyLimit      CURRENCY   DEFAULT 0,
    Remark          TEXT(255)  COLLATE NOCASE
);

-- Staff (ModelStaff).
CREATE TABLE Staff (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassID         INTEGER    DEFAULT 0,                    -- -> StaffClass.ID
    Name            TEXT(50)   COLLATE NOCASE,
    Sex             TEXT(10)   COLLATE NOCASE,
    Telephone       TEXT(50)   COLLATE NOCASE,
    Address         TEXT(255)  COLLATE NOCASE,
    Remark          TEXT(255)  COLLATE NOCASE
);

-- Sales commission per order line (ModelStaffMoney).
CREATE TABLE StaffMoney (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    StaffID         INTEGER    DEFAULT 0,                    -- -> Staff.ID
    StaffName       TEXT(50)   COLLATE NOCASE,
    ClassID         INTEGER    DEFAULT 0,                    -- -> StaffClass.ID
    ClassName       TEXT(50)   COLLATE NOCASE,
    MoneyLimit      CURRENCY   DEFAULT 0,
    Money           CURRENCY   DEFAULT 0,
    OrderCode       TEXT(50)   COLLATE NOCASE,               -- -> OrderLog.OrderCode
    GoodsID         INTEGER    DEFAULT 0,                    -- -> Goods.ID; 0 for quick sales
    GoodsName       TEXT(50)   COLLATE NOCASE,
    CreateTime      DATETIME
);

-- Registration commission (ModelCardStaffMoney).
CREATE TABLE CardStaffMoney (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    StaffID         INTEGER    DEFAULT 0,                    -- -> Staff.ID
    CreateTime      DATETIME,
    StaffMoney      CURRENCY   DEFAULT 0
);

-- ------------------------------------------------------------------------------------------------
-- Operators and system
-- ------------------------------------------------------------------------------------------------

-- Operators (ModelUser). Password is DESEncrypt.Encrypt(plain); '' = empty password.
CREATE TABLE Master (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Account         TEXT(20)   COLLATE NOCASE,
    Password        TEXT(50)   COLLATE NOCASE,
    Name            TEXT(20)   COLLATE NOCASE,
    Sex             TEXT(10)   COLLATE NOCASE,
    Telephone       TEXT(20)   COLLATE NOCASE,
    ClassID         INTEGER    DEFAULT 0,                    -- -> MasterClass.ID
    Authority       TEXT       COLLATE NOCASE                -- ",Priv1,Priv2,"
);

-- Operator groups. Only emptied by the code (ClearAllData); columns besides ID are a guess.
CREATE TABLE MasterClass (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    ClassName       TEXT(50)   COLLATE NOCASE,
    Authority       TEXT       COLLATE NOCASE
);

-- Only emptied by the code (ClearAllData); no column is known besides ID.
CREATE TABLE Rule (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT
);

-- Only emptied by the code (ClearAllData); no column is known besides ID.
CREATE TABLE RuleInfo (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT
);

-- Operation log (ModelSysLog).
CREATE TABLE SysLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    MasterID        INTEGER    DEFAULT 0,
    MasterName      TEXT(50)   COLLATE NOCASE,
    Title           TEXT(50)   COLLATE NOCASE,               -- module
    Operation       TEXT(50)   COLLATE NOCASE,               -- Fx.Common.DbOperation name
    Content         TEXT       COLLATE NOCASE,
    CreateTime      DATETIME
);

-- SMS templates (ModelMessageTemplate); ids 1-8 are looked up by number.
CREATE TABLE SmsTemplate (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    TempName        TEXT(50)   COLLATE NOCASE,
    TempContent     TEXT       COLLATE NOCASE
);

-- Reminder rules (ModelRemindRule).
CREATE TABLE RemindRule (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Title           TEXT(50)   COLLATE NOCASE,
    Content         TEXT(255)  COLLATE NOCASE,
    MemID           TEXT(255)  COLLATE NOCASE,
    Type            TINYINT    DEFAULT 0,                    -- 0 once, 1 daily, 2 weekly, 3 monthly
    Date            TEXT(50)   COLLATE NOCASE,               -- short date, or ",1,3,5,"
    Rule            TEXT       COLLATE NOCASE,               -- XML
    RuleSql         TEXT       COLLATE NOCASE,               -- "select #Field# from T where ..."
    CreateTime      DATETIME
);

-- Reminders produced per day (ModelRemindLog). CreateTime holds a date without time.
CREATE TABLE RemindLog (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID          INTEGER    DEFAULT 0,                    -- -> RemindRule.ID
    Title           TEXT(255)  COLLATE NOCASE,
    Content         TEXT       COLLATE NOCASE,               -- XML
    CreateTime      DATETIME
);

-- ------------------------------------------------------------------------------------------------
-- Seed rows
-- ------------------------------------------------------------------------------------------------

-- The admin operator, password 'admin' (stored as DESEncrypt.Encrypt gives it). Account 'admin' passes
-- every privilege check, so its Authority list is empty (",").
INSERT INTO Master (ID, Account, Password, Name, Sex, Telephone, ClassID, Authority)
VALUES (1, 'admin', '00023E761B63C7F3', '管理员', '', '', 0, ',');

-- SMS templates 1-8, the texts Context.ClearAllData re-inserts.
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (1, '消费短信', '您尾号为{LCardID}的会员卡，于{Time}在本店消费{TempMoney}元，余额{Money}元，积分{Point}，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (2, '充值短信', '您尾号为{LCardID}的会员卡，于{Time}在本店充值{TempMoney}元，余额{Money}元，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (3, '充次短信', '您尾号为{LCardID}的计次卡，于{Time}在本店充次{TempMoney}元，剩余{Count}次，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (4, '积分返现', '您尾号为{LCardID}的会员卡，于{Time}在本店积分兑换返现{TempMoney}元，剩余{Point}分，感谢您的光临!');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (5, '积分兑换', '您尾号为{LCardID}的会员卡，于{Time}在本店花费{TempPoint}分兑换礼品，剩余{Point}分，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (6, '计次消费', '您尾号为{LCardID}的会员卡，于{Time}在本店计次消费{TempCount}次，剩余{Count}次，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (7, '会员登记', '恭喜您！您于{Time}成为本店会员，会员卡号为{CardID}，感谢您的光临！');
INSERT INTO SmsTemplate (ID, TempName, TempContent) VALUES (8, '生日短信', '您好，今天是您的生日，祝您生日快乐，心想事成！');

-- One default member level (registration needs a level; the batch-import template defaults to
-- LevelID 1). 1 money per point, no discount, no points needed.
INSERT INTO CardLevel (ID, LevelName, NeedPoint, Point, Percent)
VALUES (1, '普通会员', 0, 1, 1);

-- The walk-in card, exactly as Member.CreateFIT inserts it (LevelID stays NULL).
INSERT INTO MemCard (CardID, Name, IsPast, EnableBirthday, State, Point, Money)
VALUES ('0', '散客消费', 0, 0, 0, 0, 0);
