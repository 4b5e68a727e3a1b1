/*
 * Deserializes a JSON structure definition into EDISpecs_StructureModel, with a D98B subclass that
 * supplies the ORDERS structure from an embedded resource.
 */
using EDI2XML.Models;
using Newtonsoft.Json;
using System;
using System.Text;

namespace EDI2XML.Versions
{
    public class EDISpecs_Structure
    {
        public EDISpecs_StructureModel EDI_structure;

        #region Constructor
        public EDISpecs_Structure( string jsonStructure )
        {
            // Json.NET matches keys to the model's members by name and by default ignores JSON
            // keys that have no matching member.
            EDI_structure = JsonConvert.DeserializeObject<EDISpecs_StructureModel>(jsonStructure);
        }
        #endregion Constructor
    }

    [Obsolete]
    public class EDISpecs_Structure_D98B : EDISpecs_Structure
    {
        #region Constructor
        public EDISpecs_Structure_D98B() : base((Encoding.UTF8.GetString(EDI2XML.Properties.Resources.EDI_Structure_D98B_ORDERS)))
        {
        }
        #endregion Constructor
    }
}
