/*
 * Holds every segment definition of one release, searched by tag name.
 */
using System.Collections.Generic;

namespace EDI2XML.Models
{
    public class EDISpecs_RecordModel
    {
        public List<EDISpecs_TagModel> EDItags { get; set; }
    }
}
