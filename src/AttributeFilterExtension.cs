using System;
using System.Linq;
using ValmeTec.Common.EntityCollection.Query;

namespace ValmeTec.Common.EntityCollection
{
    static class AttributeFilterExtension
    {
        public static string[] GetValues(this AttributeFilter attr)
        {
            return GetValues<string>(attr);
        }
        public static T[] GetValues<T>(this AttributeFilter attr)
        {
            // The filter value must be an object array; each element is converted to T, so a
            // number given as text or as an int still selects a numeric attribute.
            return ((object[])attr.Value).Select(s => (T)Convert.ChangeType(s, typeof(T))).ToArray();
        }
    }
}
