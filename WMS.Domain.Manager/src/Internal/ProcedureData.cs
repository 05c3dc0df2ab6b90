/*
 * Describes one procedure: its name and specific name, a list of ProcedureParameter entries, and
 * text metadata such as creation date, author, description and version.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class ProcedureData
    {
        private string _name;
        private string _specificName;
        /// <summary>
        /// Null until assigned; the property returns the list object itself, not a copy.
        /// </summary>
        private List<ProcedureParameter> _parameterList;
        private string _dateCreated;
        private string _author;
        private string _description;
        private string _version;

        /// <summary>
        /// The text form is the name alone; it returns null when the name is unset.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        public string Name { get => _name; set => _name = value; }
        public string SpecificName { get => _specificName; set => _specificName = value; }
        public List<ProcedureParameter> ParameterList { get => _parameterList; set => _parameterList = value; }
        public string DateCreated { get => _dateCreated; set => _dateCreated = value; }
        public string Author { get => _author; set => _author = value; }
        public string Description { get => _description; set => _description = value; }
        public string Version { get => _version; set => _version = value; }
    }
}
