using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class TimingRuleService : ServiceBase<ModelTimingRule, ITimingRule>
    {
        /// <summary>
        /// Adds a GetList for timing rules that returns only the first table of the data layer's
        /// DataSet.
        /// </summary>
        public DataTable GetList()
        {
            return dal.GetList().Tables[0];
        }
    }
}
