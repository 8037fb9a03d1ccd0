/*
 * Declares a delegate that receives only a PagingEventArgs, with no sender argument.
 */
using System.Windows.Forms;

namespace WinApp.FormUI.Controls
{
    public delegate void PagingEventHandler(PagingEventArgs e);
}
