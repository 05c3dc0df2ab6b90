/*
 * Groups print templates under one type id and description. ToString returns the description, and
 * the template list starts null, so readers must check it before iterating.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class PrintTemplateTypes
    {
        private int _id;
        private string _description;
        private List<PrintTemplate> _template_list;

        public override string ToString()
        {
            return this.description;
        }

        public int id { get => _id; set => _id = value; }
        public string description { get => _description; set => _description = value; }
        public List<PrintTemplate> template_list { get => _template_list; set => _template_list = value; }
    }
}
