/*
 * Pairs a display string with a value that is fixed once constructed, plus a free Tag for extra
 * data.
 */
namespace WinApp.FormUI
{
    // Designed for Bind DataSource.
    public class ItemObject
    {
        public string DisplayMember { get; set; }
        public object ValueMember { get; private set; }
        public object Tag { get; set; }

        public ItemObject(string _displayMember, object _valueMember)
        {
            this.DisplayMember = _displayMember;
            this.ValueMember = _valueMember;
        }
    }
}
