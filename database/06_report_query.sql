-- 工序汇报查询：查询过程、报检/判定读取的汇报单视图、汇报单状态更新

-- 汇报单列表（报检、判定窗体读取），每张汇报单一行，数量取表体合计
create view h_v_Sc_ProcessReportList as
select m.HInterID as HMainID, m.HBillNo as 单据号, m.HMaterID,
    ifnull(mat.HNumber, '') as 物料代码, ifnull(mat.HName, '') as 物料名称, ifnull(mat.HModel, '') as 规格型号,
    ifnull(s.HQty, 0) as 数量, ifnull(s.HBadCount, 0) as 不良数量, ifnull(s.HWasterQty, 0) as 报废数
from Sc_ProcessReportMain m
left join (select HInterID, sum(HQty) as HQty, sum(HBadCount) as HBadCount, sum(HWasterQty) as HWasterQty
           from Sc_ProcessReportSub group by HInterID) s on s.HInterID = m.HInterID
left join Gy_Material mat on mat.HItemID = m.HMaterID;

DELIMITER //

-- 工序汇报查询：日期范围；班组 0 为全部；任务单号为空为全部；状态 全部/合格/不合格（检验结果）
create procedure h_p_Sc_ProcessReportQuery(
    in pBeginDate date,
    in pEndDate date,
    in pGroupID bigint,
    in pICMOBillNo varchar(50),
    in pStatus varchar(20))
begin
    select m.HInterID as hmainid, m.HBillNo as 单据号, date_format(m.HDate, '%Y-%m-%d') as 日期,
        m.HICMOBillNo as 任务单号, ifnull(d.HName, '') as 部门, ifnull(g.HName, '') as 班组,
        ifnull(mat.HNumber, '') as 产品代码, ifnull(mat.HName, '') as 产品名称, ifnull(mat.HModel, '') as 规格型号,
        ifnull(u.HName, '') as 单位, m.HPlanQty as 计划数量,
        ifnull(s.HQty, 0) as 汇报数量, ifnull(s.HBadCount, 0) as 不良数量, ifnull(s.HWasterQty, 0) as 报废数,
        case m.HBillStatus when 15 then '已报检' when 16 then '检验合格' when 17 then '检验不合格' else '未报检' end as 状态,
        ifnull(m.HCheckStatus, '') as 检验结果
    from Sc_ProcessReportMain m
    left join (select HInterID, sum(HQty) as HQty, sum(HBadCount) as HBadCount, sum(HWasterQty) as HWasterQty
               from Sc_ProcessReportSub group by HInterID) s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Group g on g.HItemID = m.HGroupID
    left join Gy_Material mat on mat.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID
    where date(m.HDate) between pBeginDate and pEndDate
      and (pGroupID = 0 or m.HGroupID = pGroupID)
      and (pICMOBillNo = '' or m.HICMOBillNo = pICMOBillNo)
      and (pStatus = '全部' or m.HCheckStatus = pStatus)
    order by m.HDate, m.HBillNo;
end //

-- 设置汇报单状态（报检 15，合格 16，不合格 17）
create procedure h_p_Sc_UpDateProcessReportStatus(in pInterID bigint, in pBillStatus int)
begin
    update Sc_ProcessReportMain m set m.HBillStatus = pBillStatus where m.HInterID = pInterID;
end //

DELIMITER ;
