/*
 * Declares a contract that returns a DataView of rows matching a given key string.
 */
using System.Windows.Forms;
using System.Data;

namespace WinApp.FormUI.Controls
{
    public interface IListDataAdapter
    {
        System.Data.DataView GetFitData(string keyValue);
    }
}
