-- Stand-in for U8's own tables that QuoteAdd reads (only the columns it uses), with demo data
-- so that a new user can try every job: products (class H), materials with units and costs,
-- shoe types and two BOM configurations.
create table ComputationUnit (
    cComunitCode nvarchar(35) primary key,
    cComUnitName nvarchar(60) not null
)
go
create table Inventory (
    cInvCode nvarchar(60) primary key,
    cInvName nvarchar(255) not null,
    cInvStd nvarchar(255),
    cInvCCode nvarchar(12),
    iInvRCost float,
    cComunitCode nvarchar(35),
    PictureGUID nvarchar(40)
)
go
create table AA_Picture (
    cGUID nvarchar(40) primary key,
    Picture varbinary(max)
)
go
insert ComputationUnit (cComunitCode, cComUnitName) values ('01', '双');
insert ComputationUnit (cComunitCode, cComUnitName) values ('02', '米');
insert ComputationUnit (cComunitCode, cComUnitName) values ('03', '次');
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('H001', '男士皮鞋', '42码', 'H', NULL, '01', 'PIC-H001');
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('H002', '女士运动鞋', NULL, 'H', NULL, '01', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('H003', '儿童凉鞋', '30码', 'H', NULL, '01', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('M001', '牛皮', NULL, '01', 35.5, '02', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('M002', '网布', NULL, '01', 12, '02', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('M003', '橡胶大底', NULL, '02', 18.8, '01', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('M004', '鞋带', NULL, '02', 0.5, '01', NULL);
insert Inventory (cInvCode, cInvName, cInvStd, cInvCCode, iInvRCost, cComunitCode, PictureGUID) values ('M005', '加工费', NULL, '03', 6, '03', NULL);
insert AA_Picture (cGUID, Picture) values ('PIC-H001', 0x89504e470d0a1a0a0000000d4948445200000018000000100203000000714a57060000000467414d410000b18f0bfc6105000000206348524d00007a26000080840000fa00000080e8000075300000ea6000003a98000017709cba513c00000009504c5445b04020f0e0c0ffffff6692c4fe00000001624b474402660b7c640000000774494d4507ea0c0a122e2b695f1853000000124944415408d76360c0074281801c0a370000538e0aa1b4104eb40000002574455874646174653a63726561746500323032362d31322d31305431383a34363a34332b30303a30302771ef3f0000002574455874646174653a6d6f6469667900323032362d31322d31305431383a34363a34332b30303a3030562c57830000000049454e44ae426082);
insert AM_D_Category (Name) values ('皮鞋');
insert AM_D_Category (Name) values ('运动鞋');
insert AM_D_Category (Name) values ('凉鞋');
insert AM_D_BomConfig (ConfigName) values ('皮鞋配置');
insert AM_D_BomConfig (ConfigName) values ('运动鞋配置');
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '面部', 1, '鞋面', 1);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '面部', 1, '内里', 2);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '面部', 1, '鞋带', 3);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '底部', 2, '大底', 4);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '底部', 2, '中底', 5);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (1, '服务', 3, '加工', 6);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (2, '面部', 1, '鞋面', 1);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (2, '底部', 2, '大底', 2);
insert AM_D_BomConfigs (ID, Part, partsort, PartType, SortID) values (2, '服务', 3, '包装', 3);
go
