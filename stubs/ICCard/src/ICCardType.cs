// Stand-in for the IC card reader library (WinApp.ICCard): no reader device is attached here. Not the real library.
namespace WinApp.ICCard
{
    /// <summary>
    /// 读卡器类型，无(NONE)为不用读卡器
    /// </summary>
    public enum ICCardType
    {
        无 = 0,
        NONE = 0
    }
}
