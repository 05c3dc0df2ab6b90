/*
 * Links one document ERP setting to one print template, carrying the template's name, flags for
 * default and optional use, and an ERP document type string.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentPrintTemplates
    {
        private int _id_document_erp_setting;
        private int _id_print_template;
        private string _print_template_name;
        private bool _default_print_template;
        private bool _optional_print_template;

        public int id_document_erp_setting { get => _id_document_erp_setting; set => _id_document_erp_setting = value; }
		public int id_print_template { get => _id_print_template; set => _id_print_template = value; }
		public string print_template_name { get => _print_template_name; set => _print_template_name = value; }
		/// <summary>
		/// The two flags are independent booleans, so a row can be both default and optional or
		/// neither; nothing here forces a choice.
		/// </summary>
		public bool default_print_template { get => _default_print_template; set => _default_print_template = value; }
		public bool optional_print_template { get => _optional_print_template; set => _optional_print_template = value; }
		public string erp_document_type { get; set; }
	}
}
