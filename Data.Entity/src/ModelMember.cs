/*
 * Models a member card row in table MemCard: identity, contact details, birthday fields, expiry,
 * balances, points, counts, state and referrer. The [Ignore] members are computed in memory.
 * CardID "0" marks the walk-in placeholder, which drives IsFIT and PrintingName. Expired and
 * IsBirthDay compare against the clock each time they are read, so their result can change between
 * two calls on the same object.
 */
using System;
using Data.Entity.Enum;

namespace Data.Entity
{
    [DataTable("MemCard")]
    public class ModelMember : BaseModel
    {
        public string CardID { get; set; }
        public string CardmianID { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
        public string Photo { get; set; }
        public string Email { get; set; }
        public int Sex { get; set; }                 // 0 unknown, 1 male, 2 female
        public int LevelID { get; set; }             // -> CardLevel.ID (column nullable)
        public DateTime Birthday { get; set; }
        public int Birthday_Month { get; set; }
        public int Birthday_Day { get; set; }
        public int BirthdayType { get; set; }        // TinyInt; meaning not in code (solar/lunar?)
        public int EnableBirthday { get; set; }      // 1 = birthday set/enabled
        public int IsPast { get; set; }              // 1 = card has an expiry date
        public DateTime PastTime { get; set; }
        public int Point { get; set; }
        public decimal Money { get; set; }
        public decimal TotalMoney { get; set; }
        public int TotalCount { get; set; }
        public int OverCount { get; set; }
        public CardState State { get; set; }
        public int IsPointAuto { get; set; }         // 1 = auto level up/down by points
        public int RefererID { get; set; }
        public string RefererCard { get; set; }
        public string RefererName { get; set; }
        public DateTime CreateTime { get; set; }
        public decimal PayMoney { get; set; }
        public string Remark { get; set; }
        public DateTime LastTime { get; set; }       // column written by OrderLog.Add; optional property

        /// <summary>
        /// Filled by callers, not by mapping; it stays null unless assigned.
        /// </summary>
        [Ignore] public ModelMemberLevel MemberLevel { get; set; }
        [Ignore] public bool IsFIT { get { return CardID == "0"; } }
        /// <summary>
        /// With IsPast 1, a PastTime earlier than or equal to now counts as expired. With IsPast 0,
        /// the card never expires, whatever PastTime holds.
        /// </summary>
        [Ignore] public bool Expired { get { return IsPast == 1 && PastTime <= DateTime.Now; } }
        /// <summary>
        /// Gives the walk-in label for card "0". Otherwise it gives Name(CardID), for example Name
        /// plus "(1001)".
        /// </summary>
        [Ignore] public string PrintingName { get { return IsFIT ? "散客" : Name + "(" + CardID + ")"; } }
        /// <summary>
        /// Uses Birthday's month and day, not Birthday_Month and Birthday_Day, and ignores
        /// BirthdayType. A 29 February birthday therefore matches only in leap years.
        /// </summary>
        public bool IsBirthDay()
        {
            return EnableBirthday == 1 && Birthday.Month == DateTime.Today.Month && Birthday.Day == DateTime.Today.Day;
        }
    }
}
