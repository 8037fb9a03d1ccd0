/*
 * Declares a delegate type for handlers that take no arguments and return nothing.
 */
using System.Windows.Forms;
using iCMS.SpecialFees;
using Data.Entity;

namespace WinApp.FormUI.Common
{
    public delegate void GridOrderSetedHandler();
}
