/*
 * Shows message boxes from any thread. The shorter overloads fill in the default caption, an OK
 * button and the information icon, then call the full overload. That overload asks UiForm for an
 * open form, and when the form belongs to another thread it marshals the box onto that thread with
 * the form as owner.
 */
using System;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 提示框，交给 MessageBox.Show。也可从后台线程调用（如退出时的邮件备份、打印线程）：
    /// 有已打开的窗体时转到其界面线程显示。
    /// 不是 static 类、构造函数为 protected，以便需要时在别的命名空间派生一个同名类来转发
    /// </summary>
    public class CustomMessageBox
    {
        /// <summary>
        /// 未给标题时的标题
        /// </summary>
        public const string DefaultCaption = "提示";

        protected CustomMessageBox()
        {
        }

        /// <summary>
        /// 标题“提示”，确定按钮，信息图标
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(text, DefaultCaption);
        }

        /// <summary>
        /// 确定按钮，信息图标
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Both null and "" captions become "提示".
            if (string.IsNullOrEmpty(caption))
            {
                caption = DefaultCaption;
            }
            // UiForm prefers a form of the calling thread. When it returns one, InvokeRequired is
            // false, so the box is shown directly below.
            Form owner = UiForm();
            if (owner != null && owner.InvokeRequired)
            {
                try
                {
                    // Invoke blocks until the user closes the box, so the caller receives the real
                    // DialogResult. It throws if the form's handle is destroyed in the meantime.
                    return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
                }
                catch (ObjectDisposedException)
                {
                    // 窗体在转交途中关闭，改在本线程显示
                }
                catch (InvalidOperationException)
                {
                }
            }
            // This line is reached when there is no usable form, when the form is on this thread,
            // or after a failed Invoke; in every one of these cases the box has no owner.
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// 句柄已建立、未释放的打开窗体，本线程的优先；没有时为 null
        /// </summary>
        private static Form UiForm()
        {
            Form found = null;
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsHandleCreated && !form.IsDisposed)
                    {
                        if (!form.InvokeRequired)
                        {
                            return form;
                        }
                        // The first form of another thread is kept as a fallback, but the loop
                        // goes on looking for one on the calling thread.
                        found = found ?? form;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 其他线程正在开关窗体，集合已变
            }
            // If the loop was interrupted by a changed collection, whatever fallback was found
            // before the change is returned.
            return found;
        }
    }
}
