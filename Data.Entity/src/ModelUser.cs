/*
 * Operator account in table Master, with encrypted password, class and privilege list.
 */
using System;

namespace Data.Entity
{
    [DataTable("Master")]
    public class ModelUser : BaseModel
    {
        public string Account { get; set; }
        public string Password { get; set; }         // DESEncrypt.Encrypt(plain); '' for admin after ClearAllData
        public string Name { get; set; }
        public string Sex { get; set; }              // text
        public string Telephone { get; set; }
        public int ClassID { get; set; }             // -> MasterClass.ID
        public string Authority { get; set; }        // ",Priv1,Priv2,"
        /// <summary>
        /// The admin account, in any letter case, and an empty privilege always pass. Otherwise the
        /// comma-wrapped name is searched for. With Authority ",Sell,Stock,", "Sell" passes and
        /// "Sel" fails, because ",Sel," is not found. A null Authority denies all.
        /// </summary>
        public bool HasPrivilege(string privilege)
        {
            if (string.Equals(Account, "admin", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.IsNullOrEmpty(privilege)) return true;   // untagged buttons
            return (Authority ?? "").Contains("," + privilege + ",");
        }
    }
}
