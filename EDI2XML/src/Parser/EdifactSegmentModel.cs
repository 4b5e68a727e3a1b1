using System.Collections.Generic;
using System.Diagnostics;

namespace EDI2XML.Parser
{
    /// <summary>
    /// Segment part of the messages
    /// </summary>
    [DebuggerDisplay("SegmentType: {SegmentType}, DataElements.Count: {DataElements.Count}")]
    public class EdifactSegmentModel
    {
        /// <summary>
        /// Segment type (at least 2 characters)
        /// </summary>
        public string SegmentType { get; set; }

        /// <summary>
        /// Collection of data elements in the segment
        /// </summary>
        public List<EdifactDataElement> DataElements { get; private set; }

        /// <summary>
        /// For a segment without data elements, SegmentType is set at the terminator and
        /// DataElements stays empty. DataElements[0] is the first element after the tag.
        /// </summary>
        public EdifactSegmentModel()
        {
            this.DataElements = new List<EdifactDataElement>();
        }

        public EdifactSegmentModel(string segmentType)
            : this()
        {
            this.SegmentType = segmentType;
        }

        public override string ToString()
        {
            return $"SegmentType={this.SegmentType}, DataElements.Count={this.DataElements.Count}";
        }
    }
}
