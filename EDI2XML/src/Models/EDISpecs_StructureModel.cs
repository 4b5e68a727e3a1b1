/*
 * Node of a message's segment tree: ID matches a segment tag, and LEVEL lists the nodes allowed
 * beneath it.
 */
using System.Collections.Generic;

namespace EDI2XML.Models
{
    public class EDISpecs_StructureModel
    {
        public string ID { get; set; }
        public int MIN { get; set; }
        public int MAX { get; set; }
        public List<EDISpecs_StructureModel> LEVEL { get; set; }
    }
}
