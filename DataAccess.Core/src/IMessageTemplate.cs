/*
 * Extends the generic IDbAccess contract for ModelMessageTemplate with one unfiltered GetList that
 * returns a DataSet.
 */
using Data.Entity;
using System.Data;

namespace DataAccess.Core
{
    /// <summary>
    /// 短信模板
    /// </summary>
    [Impl("MessageTemplate")]
    public interface IMessageTemplate : IDbAccess<ModelMessageTemplate>
    {
        DataSet GetList();
    }
}
