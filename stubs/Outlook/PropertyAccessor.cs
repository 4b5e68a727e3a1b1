// Stand-in for Outlook's object model: reads the MAPI properties its owner gives.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class PropertyAccessor
    {
        private readonly IDictionary<string, object> properties;

        /// <summary>properties: value by schema name; a null value is a property the item does not have.</summary>
        internal PropertyAccessor(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetProperty(string SchemaName)
        {
            if (!properties.TryGetValue(SchemaName, out object value) || value == null)
            {
                throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
            }
            return value;
        }
    }
}
