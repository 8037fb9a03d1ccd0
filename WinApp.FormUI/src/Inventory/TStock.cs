
/*
 * Defines a two-value enum in which Purchase, as zero, is the default.
 */
namespace WinApp.FormUI.Inventory
{
    public enum TStock
    {
        Purchase = 0, //进货
        Return = 1  //退回
    }
}
