/*
 * Describes one grid column by its field name, its caption text and a visibility flag that can be
 * changed.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Fx.Common;
using iMS.AppCore;

namespace WinApp.FormUI
{
    public class GridField
    {
        public readonly String Name;
        public readonly String Text;
        /// <summary>
        /// The constructor never sets this, so every column reports Decimal.
        /// </summary>
        public readonly Type Type = typeof(Decimal);
        public bool IsShow;
        public GridField(String name, String text, bool isshow=true)
        {
            Name = name; Text = text; IsShow = isshow;
        }
    }

}
