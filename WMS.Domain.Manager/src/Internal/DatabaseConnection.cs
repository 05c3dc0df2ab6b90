/*
 * Keeps the address, path, user id, password and a free-text note for a web service connection.
 * ToString renders a short label from some of them. The properties pass values through unchanged.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class DatabaseConnection
    {
        #region Stored fields
        string webserviseAddress;
        string webservisePath;
        string webserviseUid;
        string webservisePwd;
        string note;
        #endregion

        #region Getters/Setters

        public string WebserviseAddress
        {
            get { return webserviseAddress; }
            set { webserviseAddress = value; }
        }
        public string WebservisePath
        {
            get { return webservisePath; }
            set { webservisePath = value; }
        }
        public string WebserviseUid
        {
            get { return webserviseUid; }
            set { webserviseUid = value; }
        }
        public string WebservisePwd
        {
            get { return webservisePwd; }
            set { webservisePwd = value; }
        }
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
        #endregion

        /// <summary>
        /// Builds "address - uid - note" and leaves out the path and password. For example, address
        /// "a", uid "u" and note "n" give "a - u - n". A null part becomes empty text between the
        /// dashes.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} - {1} - {2}", this.WebserviseAddress, this.WebserviseUid, this.Note);
        }
    }
}
