/*
 * Adds one transfer log entry through an ITransferLog object from DataFactory and returns its
 * success flag.
 */
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class TransferLog
    {
        private readonly ITransferLog dal =DataFactory.CreateObject<ITransferLog>();
        public bool Add(ModelTransferLog model)
        {
            return dal.Add(model);  
        }
    }
}
