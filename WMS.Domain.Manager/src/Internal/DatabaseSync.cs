/*
 * Bundles the options for one sync request: an insert type, a code, four independent flags marking
 * which kinds of data are involved, and a date range; nothing is validated, so any flag
 * combination, including none set, is kept.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DatabaseSync
    {
        private int _insertType;
        private string _code;
        private bool _isItem;
        private bool _isClient;
        private bool _isDocument;
        private bool _isStock;
        private string _dateFrom;
        private string _dateTo;

        public int InsertType
        {
            get { return _insertType; }
            set { _insertType = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public bool IsItem
        {
            get { return _isItem; }
            set { _isItem = value; }
        }

        public bool IsClient
        {
            get { return _isClient; }
            set { _isClient = value; }
        }

        public bool IsDocument
        {
            get { return _isDocument; }
            set { _isDocument = value; }
        }

        public bool IsStock
        {
            get { return _isStock; }
            set { _isStock = value; }
        }

        /// <summary>
        /// The range bounds are kept as raw strings, not dates, so no format or ordering check is
        /// made and DateFrom may be later than DateTo.
        /// </summary>
        public string DateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        public string DateTo
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }
    }
}
