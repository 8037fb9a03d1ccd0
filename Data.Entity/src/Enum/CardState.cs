/*
 * Card states, where several names alias the same stored integer values.
 */
namespace Data.Entity.Enum
{
    /// <summary>MemCard.State.</summary>
    public enum CardState
    {
        正常 = 0, 锁定 = 1, 挂失 = 2, 失效 = 3,
        启用 = 0, Normal = 0, Locked = 1, Locking = 1, Lost = 2
    }
}
