/*
 * Declares a delegate with the standard sender and EventArgs signature, shaped like EventHandler.
 */
using System;
using System.Windows.Forms;

namespace WinApp.FormUI.Controls
{
    public delegate void PanelEventHandler(object sender, System.EventArgs e);
}
