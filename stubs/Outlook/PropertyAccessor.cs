// Stand-in for Outlook's object model: reads the one MAPI property its owner gives.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class PropertyAccessor
    {
        private readonly string schemaName;
        private readonly object value;

        internal PropertyAccessor(string schemaName, object value)
        {
            this.schemaName = schemaName;
            this.value = value;
        }

        public object GetProperty(string SchemaName)
        {
            if (SchemaName != schemaName || value == null)
            {
                throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
            }
            return value;
        }
    }
}
