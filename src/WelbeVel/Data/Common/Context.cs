using System.Collections.Generic;

namespace WelbeVel.Data.Common
{
    /// <summary>
    /// Base of the in-memory data stores. The base keeps its own record of what was added and
    /// deleted; subclasses keep their typed entries and answer the lookups.
    /// </summary>
    public abstract class Context
    {
        private readonly List<object> _entries = new List<object>();

        public virtual void Add(object objectToAdd)
        {
            _entries.Add(objectToAdd);
        }

        public virtual void Delete(object objectToDelete)
        {
            _entries.Remove(objectToDelete);
        }

        public abstract object Get(string name);

        public abstract void DeleteAll();

        public abstract object[] GetAll();
    }
}
