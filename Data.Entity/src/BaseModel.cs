/*
 * Abstract base for every table model, supplying the autoincrement ID.
 */
using System;

namespace Data.Entity
{
    public abstract class BaseModel
    {
        [Except]
        public int ID { get; set; }
    }
}
