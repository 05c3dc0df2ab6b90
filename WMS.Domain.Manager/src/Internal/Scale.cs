/*
 * Describes one scale: an id, a name, a port and an ip kept as strings, and a type held both as an
 * integer Id_type and a string Type. ToString returns the name, so anything that formats the
 * object as text shows the scale by name.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class Scale
    {
        #region Stored fields
        private int _id;
        private string _name;
        private string _port;
        private string _ip;
        private string _type;
        private int _id_type;
        #endregion

        /// <summary>
        /// Returns _name directly, so with no name set it returns null.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        #region Getters/Setters
        /// <summary>
        /// Identifier
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Scale name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        /// <summary>
        /// Port
        /// </summary>
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Ip
        /// </summary>
        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        /// <summary>
        /// Id_type and Type are stored independently; changing one does not update the other.
        /// </summary>
        public int Id_type
        {
            get { return _id_type; }
            set { _id_type = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion
    }
}
