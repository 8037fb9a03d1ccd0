namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// 提醒窗口的显示类型
    /// </summary>
    public enum FormRemindType
    {
        /// <summary>
        /// 登录系统后显示（可设置登录时是否显示）
        /// </summary>
        AfterLogin = 0,
        /// <summary>
        /// 点击提示信息查看
        /// </summary>
        OnlyView = 1
    }
}
