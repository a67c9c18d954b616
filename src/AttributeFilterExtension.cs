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
            // The filter value must be an object array whose elements are already of type T; the
            // casts unbox, so a boxed int will not convert to double.
            return ((object[])attr.Value).Select(s => (T)s).ToArray();
        }
    }
}
