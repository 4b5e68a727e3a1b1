using System.Collections.Generic;

namespace EDI2XML.Parser
{
    /// <summary>
    /// Represents an edifact message
    /// </summary>
    public class EdifactModel
    {
        /// <summary>
        /// Environment variables for the edifact message
        /// UNA segment is optional
        /// </summary>
        public EdifactParseSettings UNA { get; set; }

        /// <summary>
        /// Segments in the message
        /// </summary>
        public List<EdifactSegmentModel> Segments { get; private set; }

        /// <summary>
        /// Segments keep file order. A UNA header is never among them, because the reader consumes
        /// it before segment parsing starts.
        /// </summary>
        public EdifactModel()
        {
            this.Segments = new List<EdifactSegmentModel>();
        }

        public EdifactModel(EdifactSegmentModel segment)
            : this()
        {
            this.Segments.Add(segment);
        }

        public override string ToString()
        {
            return $"Segments.Count={this.Segments.Count}";
        }
    }
}
