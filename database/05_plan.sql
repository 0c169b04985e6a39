-- 工序计划、工艺路线、工序流转进度查询
-- 用到 02_base.sql 的基础资料表和 04_icmo.sql 的 Sc_ICMOBillStatus_Tmp（生产任务单状态）

-- 工序计划单（单据类型 3715）：表头对应一张生产任务单
create table Sc_ProcessPlanMain (
    HInterID int auto_increment primary key,
    HBillNo varchar(50) not null default '',
    HDate date null,
    HDeptID int not null default 0,
    HGroupID int not null default 0,
    HICMOInterID bigint not null default 0,   -- Sc_ICMOBillStatus_Tmp.HInterID
    HICMOEntryID bigint not null default 0    -- Sc_ICMOBillStatus_Tmp.HEntryID
);

-- 工序计划明细：每道工序一行
create table Sc_ProcessPlanSub (
    HInterID int not null,
    HEntryID int not null,
    HProcID int not null default 0,
    HSourceID int not null default 0,          -- 生产资源
    HWorkerID int not null default 0,          -- 操作员（Gy_Employee）
    HPlanQty decimal(18,4) not null default 0,
    HPlanTimes decimal(18,4) not null default 0,
    primary key (HInterID, HEntryID)
);

create view h_v_Sc_ProcessPlanList as
select m.HInterID as hmainid, s.HEntryID as hsubid, '3715' as hbilltype, m.HBillNo as 单据号,
       m.HDeptID, d.HName as 加工车间, m.HGroupID, g.HName as 班组名称,
       t.HMaterID, mt.HName as 物料名称, mt.HNumber as 物料代码, mt.HModel as 规格型号,
       t.HUnitID, u.HName as 计量单位, s.HPlanQty as 计划数量, t.HPlanQty as 生产数量,
       s.HProcID as hprocid, p.HName as 工序, s.HPlanTimes as 计划加工时间,
       m.HICMOInterID as hicmointerid, t.HICMOBillNo as 任务单号, s.HSourceID,
       s.HWorkerID, e.HNumber as 操作员代码, e.HName as 操作员
from Sc_ProcessPlanMain m
join Sc_ProcessPlanSub s on s.HInterID = m.HInterID
left join Sc_ICMOBillStatus_Tmp t on t.HInterID = m.HICMOInterID and t.HEntryID = m.HICMOEntryID
left join Gy_Department d on d.HItemID = m.HDeptID
left join Gy_Group g on g.HItemID = m.HGroupID
left join Gy_Material mt on mt.HItemID = t.HMaterID
left join Gy_Unit u on u.HItemID = t.HUnitID
left join Gy_Process p on p.HItemID = s.HProcID
left join Gy_Employee e on e.HItemID = s.HWorkerID;

-- 工作中心
create table Gy_WorkCenter (
    HItemID int auto_increment primary key,
    HNumber varchar(50) not null default '',
    HName varchar(100) not null default ''
);

-- 工艺路线：一个产品可有多张，HUseFlag<>0 为在用，HDeleteMan 非空为已删除
create table Gy_RoutingBillMain (
    HInterID int auto_increment primary key,
    HBillNo varchar(50) not null default '',
    HMaterID int not null default 0,
    HPicNo varchar(50) not null default '',
    HUseFlag int not null default 1,
    HDeleteMan varchar(50) not null default ''
);

create table Gy_RoutingBillSub (
    HInterID int not null,
    HEntryID int not null,
    HProcNo int not null default 0,
    HProcID int not null default 0,
    HCenterID int not null default 0,
    HEmpQty decimal(18,4) not null default 0,
    HPack varchar(50) not null default '',
    HPackStd varchar(50) not null default '',
    HPutArea varchar(50) not null default '',
    primary key (HInterID, HEntryID)
);

create view h_v_Gy_RoutingBillList as
-- 列名不分大小写：hmaterid 与 HMaterID 是同一列
select m.HMaterID as hmaterid, m.HUseFlag as 使用标记, mt.HName as 物料名称,
       mt.HNumber as 物料代码, mt.HModel as 规格型号, m.HPicNo, s.HProcNo as 工序号,
       s.HProcID as hprocid, p.HName as 工序, s.HCenterID, c.HNumber as 工作中心代码,
       c.HName as 工作中心名称, s.HEmpQty as 产线人数, s.HPack as 周转箱,
       s.HPackStd as 周转箱标准, s.HPutArea as 暂放区
from Gy_RoutingBillMain m
join Gy_RoutingBillSub s on s.HInterID = m.HInterID
left join Gy_Material mt on mt.HItemID = m.HMaterID
left join Gy_Process p on p.HItemID = s.HProcID
left join Gy_WorkCenter c on c.HItemID = s.HCenterID
where m.HDeleteMan = ''
order by m.HInterID, s.HProcNo;

DELIMITER //

-- 工序流转进度查询：日期范围内生产任务单的工序计划行
-- 资源、部门为 0、任务单为空时不过滤；状态：全部 / 开工（已开工未完工）/ 挂起 / 未完成（未完工）
create procedure h_p_Sc_ProcessFlowQuery(
    in pBeginDate date, in pEndDate date, in pSourceID int, in pDeptID int,
    in pICMOBillNo varchar(50), in pStatus varchar(20))
begin
    select m.HInterID as HProcPlanInterID, s.HEntryID as HProcPlanEntryID, s.HSourceID,
           t.HInterID as hMainID, t.HMaterID,
           t.HDate as 日期, t.HICMOBillNo as 任务单号, m.HBillNo as 计划单号,
           d.HName as 部门, r.HName as 生产资源, mt.HNumber as 物料代码, mt.HName as 物料名称,
           mt.HModel as 规格型号, u.HName as 计量单位, p.HName as 工序,
           t.HPlanQty as 计划数量, t.HDatePlanQty as 本日计划数, s.HPlanQty as 工序计划数,
           t.HBeginDate as 开工时间, t.HEndDate as 完工时间,
           case when t.HEndDate is not null then '完工' when t.HSuspend <> 0 then '挂起'
                when t.HBeginDate is not null then '开工' else '未开工' end as 状态
    from Sc_ProcessPlanMain m
    join Sc_ProcessPlanSub s on s.HInterID = m.HInterID
    join Sc_ICMOBillStatus_Tmp t on t.HInterID = m.HICMOInterID and t.HEntryID = m.HICMOEntryID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = s.HSourceID
    left join Gy_Material mt on mt.HItemID = t.HMaterID
    left join Gy_Unit u on u.HItemID = t.HUnitID
    left join Gy_Process p on p.HItemID = s.HProcID
    where t.HDate between pBeginDate and pEndDate
      and (pSourceID = 0 or s.HSourceID = pSourceID)
      and (pDeptID = 0 or m.HDeptID = pDeptID)
      and (pICMOBillNo = '' or t.HICMOBillNo like concat('%', pICMOBillNo, '%'))
      and (pStatus = '全部' or pStatus = ''
           or (pStatus = '开工' and t.HBeginDate is not null and t.HEndDate is null)
           or (pStatus = '挂起' and t.HSuspend <> 0)
           or (pStatus = '未完成' and t.HEndDate is null))
    order by t.HDate, t.HICMOBillNo, m.HInterID, s.HEntryID;
end //

-- 开工：pStatus = 1 时把任务单标为已开工（已开工的不再改时间）
create procedure h_p_Sc_UpDateICMOBillQualityStatus(in pICMOInterID bigint, in pStatus int)
begin
    if pStatus = 1 then
        update Sc_ICMOBillStatus_Tmp set HBeginDate = getdate()
        where HInterID = pICMOInterID and HBeginDate is null;
    end if;
end //

DELIMITER ;
