using System.Collections.Generic;
using System.Diagnostics;

namespace EDI2XML.Parser
{
    /// <summary>
    /// Data element that is part of the message
    /// </summary>
    [DebuggerDisplay("Components.Count: {Components.Count}")]
    public class EdifactDataElement
    {
        /// <summary>
        /// Collection of components (content of this data element)
        /// </summary>
        public List<string> Components { get; private set; }

        /// <summary>
        /// Components keep their order in the segment; empty components are kept as empty strings
        /// so the positions of later ones hold.
        /// </summary>
        public EdifactDataElement()
        {
            this.Components = new List<string>();
        }

        public EdifactDataElement(string firstComponent)
            : this()
        {
            this.Components.Add(firstComponent);
        }

        public override string ToString()
        {
            return $"Components.Count={this.Components.Count}";
        }
    }
}
