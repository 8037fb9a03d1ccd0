/*
 * Gift available for point exchange in table ExchangGift; GiftID aliases ID.
 */
using System;

namespace Data.Entity
{
    [DataTable("ExchangGift")]
    public class ModelGift : BaseModel
    {
        /// <summary>
        /// [Ignore] keeps this alias out of mapping, so the ID column is not handled twice.
        /// </summary>
        [Ignore] public int GiftID { get { return ID; } set { ID = value; } }
        public string GiftCode { get; set; }
        public string GiftName { get; set; }
        public string Photo { get; set; }
        public int Point { get; set; }
        public int Number { get; set; }
        public int ExchangNum { get; set; }
    }
}
