/*
 * Declares a void Add for one ModelAdPointLog and a GetList that takes a where string and returns
 * a DataSet.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 积分记录接口
    /// </summary>
    [Impl("PointLog")]
    public interface IPointLog
    {
        void Add(ModelAdPointLog model);

        DataSet GetList(string strWhere);
    }
}
