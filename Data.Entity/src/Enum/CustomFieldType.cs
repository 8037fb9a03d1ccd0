namespace Data.Entity.Enum
{
    /// <summary>CustomField.Type.</summary>
    public enum CustomFieldType { 会员卡 = 1, MemberCard = 1, 商品 = 2, Commodity = 2 }
}
