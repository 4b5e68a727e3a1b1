/*
 * Defines a document record, a subclass adding two bool flags, and a transfer shape that bundles a
 * Kdoc with a file name, report text and a list of dcat_code strings. EditableDocu inherits every
 * Docu property, so it can be passed wherever a Docu is expected. None of these classes initialise
 * anything, so kdoc and dcat_codes start null.
 */
using System;
using System.Collections.Generic;

namespace FledgeApiModels.Documents
{
    public class Docu
    {
        public int admi_num { get; set; }
        public string docu_bestandsnaam { get; set; }
        public DateTime? docu_dat_aanmaak { get; set; }
        public DateTime? docu_dat_wijzig { get; set; }
        public string docu_gebr_code_aanmaak { get; set; }
        public string docu_gebr_code_wijzig { get; set; }
        public string docu_keywords { get; set; }
        public string docu_memo { get; set; }
        public int docu_num { get; set; }
        public string docu_oms_1 { get; set; }
        public string docu_oms_2 { get; set; }
        public string docu_oms_3 { get; set; }
        public string docu_rapport { get; set; }
        public int docu_user_aanmaak { get; set; }
        public int docu_user_wijzig { get; set; }
    }

    public class EditableDocu : Docu
    {
        public bool Selected { get; set; }
        /// <summary>
        /// Gebruikt MimeKit om uit het origineel bestand .eml aan
        /// te maken.
        /// Of gebruik PrintWord en ga naar Het document gaat door.
        /// </summary>
        public bool UseMimeKit { get; set; }
    }

    public class KdocDTO
    {
        /// <summary>
        /// kdoc is a public field, not a property. Mappers that only handle properties will not
        /// fill or emit it.
        /// </summary>
        public Kdoc kdoc;
        public string docu_bestandsnaam { get; set; }
        public string docu_rapport { get; set; }
        /// <summary>
        /// This list starts null, not empty, so callers must create it before adding codes.
        /// </summary>
        public List<string> dcat_codes { get; set; }
    }
}
