-- 基础资料：部门、资源、物料、单位、班组、工序、职员、供应商、工序单价；源单类型
create table Gy_Department (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

-- 生产资源树：HParentID 为上级资源（0 为顶级），HDeptID 为所属部门
create table Gy_Source (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default '',
    HDeptID int not null default 0,
    HParentID int not null default 0
);

create table Gy_Material (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default '',
    HModel varchar(100) not null default '',
    HUnitID int not null default 0
);

create table Gy_Unit (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

create table Gy_Group (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

create table Gy_Process (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

create table Gy_Employee (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default '',
    HDeptID int not null default 0
);

create table Gy_Supplier (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

-- 工序单价：某产品在某工序的加工单价
create table Gy_ProcPrice (
    HItemID int auto_increment primary key,
    HMaterID int not null default 0,
    HProcID int not null default 0,
    HPrice decimal(18,4) not null default 0
);

-- 单据的源单类型（ClsPub_BLL.GetBillSource），按 HOrder 排列
create table Xt_BillSource (
    HItemID int auto_increment primary key,
    HModName varchar(50) not null default '',
    HName varchar(50) not null default '',
    HOrder int not null default 0
);
insert into Xt_BillSource (HModName, HName, HOrder) values
    ('3714', '工序计划单', 1),
    ('3714', '工序派工单', 2),
    ('3714', '手工录入', 3);
