using System;
using System.Linq.Expressions;
using System.Reflection;

namespace WebApiClient.Helper
{
    /// <summary>
    /// Reflection-based copy helpers.
    /// </summary>
    public static class LogicHelper
    {
        // creates a new objects and transfers all properties if properties can be read and written. 
        public static T BufferCopy<T>(this  object source)
        {
            // Create a new instance of the target type and get the type of the source object
            T target = (T)Activator.CreateInstance(typeof(T));
            Type sourceType = source.GetType();

            // Get the type of the new instance and get all the properties (Public | Instance)
            Type targetType = target.GetType();
            PropertyInfo[] targetProperties = targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            // Loop throug all the properties
            // Check whether the source has that property and the target property can be written to, if so then set the value
            foreach (PropertyInfo pi in targetProperties)
            {
                // Source properties are looked up by name; only a readable one whose type fits the
                // target property is copied.
                PropertyInfo sourceProperty = sourceType.GetProperty(pi.Name);
                if (sourceProperty != null && sourceProperty.CanRead && pi.CanWrite && pi.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                {
                    pi.SetValue(target, sourceProperty.GetValue(source, null), null);
                }
            }

            return target;

        }

    }
}
