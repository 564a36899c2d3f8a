/*
 * Copies each public instance property value from a source object onto the target's public
 * instance property of the same name, matching by name only.
 */
using System.Linq;
using System.Reflection;

namespace BelteTix
{
    public static class RenlatorExtensions
    {
        public static void MapTo<T, S>(this S source, T target)
        {
            // Runtime types are used rather than S and T, so properties declared on derived types
            // are copied too.
            var sourceType = source.GetType();
            var targetType = target.GetType();
            var properties = sourceType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();

            foreach (var property in properties)
            {
                if (targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public).Any(r => r.Name == property.Name))
                {
                    var value = property.GetValue(source, null);
                    targetType.GetProperty(property.Name).SetValue(target, value, null);
                }
            }
        }
    }
}
