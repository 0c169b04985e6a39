-- 生产订单状态：每个订单行一行（HInterID 为生产订单内码），开工/完工时间，产量汇报，质量汇报
create table Sc_ICMOBillStatus_Tmp (
    HInterID bigint not null,
    HEntryID bigint not null,
    HICMOBillNo varchar(50) not null default '',
    HSplitNO varchar(50) not null default '',
    HSourceID int not null default 0,
    HMaterID int not null default 0,
    HUnitID int not null default 0,
    HPlanQty decimal(18,4) not null default 0,
    HDatePlanQty decimal(18,4) not null default 0,
    HDate date null,
    HBeginDate datetime null,
    HEndDate datetime null,
    HSuspend int not null default 0,
    primary key (HInterID, HEntryID)
);

-- 产量汇报：HInterID 为生产订单内码
create table Sc_ICMOBillWorkQtyStatus_Tmp (
    HItemID int auto_increment primary key,
    HInterID bigint not null,
    HSourceID int not null default 0,
    HBarCode varchar(100) not null default '',
    HPieceQty decimal(18,4) not null default 0,
    HQty decimal(18,4) not null default 0,
    HMaker varchar(50) not null default '',
    HMakeDate datetime null
);

-- 质量汇报
create table Sc_ICMOBillQualityStatus_Tmp (
    HItemID int auto_increment primary key,
    HInterID bigint not null,
    HSourceID int not null default 0,
    HBarCode varchar(100) not null default '',
    HBadQty decimal(18,4) not null default 0,
    HMaker varchar(50) not null default '',
    HMakeDate datetime null
);

DELIMITER //
-- 资源的生产订单（资源为 0 时全部），按订单号 like 过滤
create procedure h_p_Sc_DynamicDataQueryList(in sBillNo varchar(100), in lngSourceID bigint)
begin
    select a.HSourceID hsourceid, a.HInterID hmainid, a.HEntryID hsubid, a.HICMOBillNo 生产订单, a.HSplitNO 拆分号,
        s.HItemID, s.HNumber 资源代码, s.HName 资源名称,
        case when a.HEndDate is not null then '完工' when a.HBeginDate is not null then '开工' else '未开工' end 状态,
        m.HNumber 产品代码, m.HName 产品名称, m.HModel 规格型号,
        a.HPlanQty 计划数量, a.HDatePlanQty 日计划数量, ifnull(w.HQty, 0) 汇报数量,
        a.HDate 日期, a.HBeginDate 开工时间, a.HEndDate 完工时间
    from Sc_ICMOBillStatus_Tmp a
    left join Gy_Source s on s.HItemID = a.HSourceID
    left join Gy_Material m on m.HItemID = a.HMaterID
    left join (select HInterID, sum(HQty) HQty from Sc_ICMOBillWorkQtyStatus_Tmp group by HInterID) w on w.HInterID = a.HInterID
    where a.HICMOBillNo like sBillNo and (lngSourceID = 0 or a.HSourceID = lngSourceID)
    order by a.HICMOBillNo, a.HEntryID;
end //
DELIMITER ;
