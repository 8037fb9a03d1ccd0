using System.Data;
using DataAccess.Core;
using Data.Entity;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class TimingServiceService : ServiceBase<ModelTimingService, ITimingService>
    {
        /// <summary>
        /// Adds a GetList for timing services that returns only the first table of the data layer's
        /// DataSet.
        /// </summary>
        public DataTable GetList()
        {
            return this.dal.GetList().Tables[0];
        }
    }
}
