/*
 * Holds one final-screen field together with the row linking it to a document setting, as plain
 * settable properties.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Field of the final screen that a document setting shows on the terminal.
    /// </summary>
    public class FinalScreenSetting
    {
        public int id_final_screen_setting { get; set; }
        public string title { get; set; }
        public bool allow_mandatory { get; set; }
        public int id_document_erp_setting { get; set; }
        /// <summary>
        /// Unlike allow_mandatory, these three may be null, so code that reads them has to handle
        /// the null case.
        /// </summary>
        public bool? is_mandatory { get; set; }
        public bool? allow_edit { get; set; }
        public int? display_order { get; set; }
        public int id_document_erp_setting_final_screen_setting_link { get; set; }
        public string group_name { get; set; }
        public int? id_signature_type { get; set; }
        public DateTime insert_date { get; set; }
        public bool is_selected { get; set; }
    }
}
