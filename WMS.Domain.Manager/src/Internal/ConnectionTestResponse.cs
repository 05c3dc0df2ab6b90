/*
 * Holds the result of a connection test as two pairs of a success flag and a text, one for ws and
 * one for db. The constructor sets nothing, so the flags start false and the texts start null.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ConnectionTestResponse
    {
        private bool _ws_conn_success;
        private string _ws_response_text;
        private bool _db_conn_response_success;
        private string _db_conn_response_text;




        public ConnectionTestResponse()
        {

        }

        public bool Ws_conn_success { get => _ws_conn_success; set => _ws_conn_success = value; }
        public string Ws_response_text { get => _ws_response_text; set => _ws_response_text = value; }
        public bool Db_conn_response_success { get => _db_conn_response_success; set => _db_conn_response_success = value; }
        public string Db_conn_response_text { get => _db_conn_response_text; set => _db_conn_response_text = value; }
    }
}
