using System;
using System.Collections.Generic;
using System.Reflection;

namespace WelbeVel.Common.Impl
{
    /// <summary>
    /// Creates instances of T by description. The constructor hands every type of this assembly
    /// to GetTypes, where subclasses pick the ones they can create.
    /// </summary>
    public class FactoryBase<T>
    {
        protected Dictionary<string, Type> _types = new Dictionary<string, Type>();

        public FactoryBase()
        {
            GetTypes(Assembly.GetExecutingAssembly().GetTypes());
        }

        protected virtual void GetTypes(Type[] typesInThisAssembly)
        {
        }

        /// <summary>
        /// A new instance of the type registered under the description (keys are lower case), or
        /// default when none is.
        /// </summary>
        public T Get(string description)
        {
            Type type;

            if (!_types.TryGetValue(description.ToLower(), out type))
            {
                return default(T);
            }

            return (T)Activator.CreateInstance(type);
        }
    }
}
