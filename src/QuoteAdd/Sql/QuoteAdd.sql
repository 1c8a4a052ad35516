-- 报价BOM（QuoteAdd）在U8账套库中的表、视图和存储过程
create table AM_D_Category (
    ID int identity(1,1) primary key,
    Name nvarchar(50) not null
)
go
create table AM_D_BomConfig (
    ID int identity(1,1) primary key,
    ConfigName nvarchar(100) not null
)
go
-- 配置的部位：Part 部位分类（面部、底部、服务），partsort 分类顺序，PartType 部位名称，SortID 部位顺序
create table AM_D_BomConfigs (
    AutoID int identity(1,1) primary key,
    ID int not null,
    Part nvarchar(20) not null,
    partsort int not null,
    PartType nvarchar(50) not null,
    SortID int not null
)
go
create table AM_D_QuoteBom (
    QuoteBomID int identity(1,1) primary key,
    FemaleName nvarchar(255),
    FemaleCode nvarchar(60),
    CusName nvarchar(100),
    CusCode nvarchar(30),
    BomConfigID int,
    imgName nvarchar(100),
    cInvCCode nvarchar(12),
    Quote nvarchar(20),
    SalesPrice float,
    Hight float,
    Category nvarchar(50),
    DocTime datetime,
    Remarks nvarchar(max),
    Audit nvarchar(20) default '未审核',
    Disable int default 0,
    EntryTime datetime default getdate()
)
go
create table AM_D_QuoteBoms (
    QuoteBomsID int identity(1,1) primary key,
    QuoteBomID int not null,
    SupName nvarchar(255),
    SupCode nvarchar(60),
    cComunitCode nvarchar(35),
    cComUnitName nvarchar(60),
    Quantity float,
    UnitPrice float,
    Part nvarchar(20),
    PartType nvarchar(50)
)
go
create table AM_D_QuoteBomHistory (
    ID int identity(1,1) primary key,
    QuoteBomID int not null,
    cUserName nvarchar(50),
    OperDate nvarchar(30),
    Remarks nvarchar(255),
    OperType int
)
go
-- 存货及其计量单位
create view v_quoteInvF as
select a.cInvCode, a.cInvName, a.cInvCCode, a.iInvRCost, a.cComunitCode, u.cComUnitName
from Inventory a left join ComputationUnit u on u.cComunitCode = a.cComunitCode
go
-- 尚无报价BOM的成品（H类）
create view v_QuoteBomAll as
select a.cInvName, a.cInvCode, '.' + a.cInvStd as style
from Inventory a
where a.cInvCCode = 'H' and not exists (select 1 from AM_D_QuoteBom q where q.FemaleCode = a.cInvCode)
go
create view v_Bom as
select q.QuoteBomID, q.Remarks, q.FemaleName, q.FemaleCode, q.Audit, q.Quote, q.Disable, q.Hight, q.EntryTime, q.DocTime,
    (select sum(b.Quantity * b.UnitPrice) from AM_D_QuoteBoms b where b.QuoteBomID = q.QuoteBomID) as Cost,
    q.SalesPrice, q.Category, q.imgName, q.BomConfigID
from AM_D_QuoteBom q
go
create view v_quoteBomSort as
select b.QuoteBomID, b.QuoteBomsID, q.BomConfigID, b.Part, b.PartType, b.SupCode, b.SupName, b.cComUnitName, b.cComunitCode,
    b.Quantity, b.UnitPrice, b.Quantity * b.UnitPrice as allMoney, s.SortID, s.partsort as partid
from AM_D_QuoteBoms b
join AM_D_QuoteBom q on q.QuoteBomID = b.QuoteBomID
left join AM_D_BomConfigs s on s.ID = q.BomConfigID and s.Part = b.Part and s.PartType = b.PartType
go
create view v_BomconfigAll as
select c.ID, s.Part, s.partsort, s.PartType, s.SortID
from AM_D_BomConfig c join AM_D_BomConfigs s on s.ID = c.ID
go
-- 执行窗体拼好的保存语句
create procedure AM_UP_inserQuote @sql nvarchar(max) as
exec(@sql)
go
-- 记录一次报价BOM操作
create procedure AM_UP_inserQuoteHistory @QuoteBomID int, @cUserName nvarchar(50), @OperDate nvarchar(30), @Remarks nvarchar(255), @OperType int as
insert AM_D_QuoteBomHistory (QuoteBomID, cUserName, OperDate, Remarks, OperType) values (@QuoteBomID, @cUserName, @OperDate, @Remarks, @OperType)
go
