/*
 * Static fields shared with the selection dialogs: bomInv feeds the dialog's item list, and each
 * dialog resets its result fields when constructed.
 */
namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    /// <summary>
    /// 窗体与选择对话框之间共用的值；"0" 表示未选择
    /// </summary>
    public static class QuoteBomGlobals
    {
        //选中的BOM配置
        public static string bomConfigID = "0";
        //编辑的存货名称、编码
        public static string editInvName = "0";
        public static string editInvCode = "0";
        //未审核BOM：FemaleName|FemaleCode
        public static string[] bomInv;
    }
}
