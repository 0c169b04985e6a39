/*
 * Holds one picked source-bill entry; the picker classes fill lists of these.
 */
namespace DAL
{
    /// <summary>
    /// 选中的一条源单分录：单据类型、主内码、子内码
    /// </summary>
    public class BillSelect
    {
        public string BillType = "";
        public long BillMainID;
        public long BillSubID;
    }
}
