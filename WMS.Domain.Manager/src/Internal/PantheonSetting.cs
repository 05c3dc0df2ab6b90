/*
 * Holds a flat set of sixteen configuration values, each kept as a string in a private field
 * behind a get/set property. No property parses, validates or defaults its value, so a setting
 * that was never assigned reads as null and every caller must convert and check the text it reads.
 */
namespace WMS.Domain.Manager.Internal
{
   public class PantheonSetting
    {
        private string _cIsNegStock;
        public string cIsNegStock
        {
            get { return _cIsNegStock; }
            set { _cIsNegStock = value; }
        }
        /// <summary>
        /// The order and move head statuses are separate settings, so each can hold its own value
        /// and neither is derived from the other.
        /// </summary>
        private string _cHeadStatusOrder;
        public string cHeadStatusOrder
        {
            get { return _cHeadStatusOrder; }
            set { _cHeadStatusOrder = value; }
        }
        private string _cHeadStatusMove;
        public string cHeadStatusMove
        {
            get { return _cHeadStatusMove; }
            set { _cHeadStatusMove = value; }
        }
        private string _cFieldCostDrv;
        public string cFieldCostDrv
        {
            get { return _cFieldCostDrv; }
            set { _cFieldCostDrv = value; }
        }
        private string _cCostDrvExpect;
        public string cCostDrvExpect
        {
            get { return _cCostDrvExpect; }
            set { _cCostDrvExpect = value; }
        }
        private string _cFieldPayMethod;
        public string cFieldPayMethod
        {
            get { return _cFieldPayMethod; }
            set { _cFieldPayMethod = value; }
        }
        private string _cDocCont;
        public string cDocCont
        {
            get { return _cDocCont; }
            set { _cDocCont = value; }
        }
        private string _cSortItem;
        public string cSortItem
        {
            get { return _cSortItem; }
            set { _cSortItem = value; }
        }
        /// <summary>
        /// Like the head status pair, clerk filling has one setting for orders and one for moves,
        /// stored independently.
        /// </summary>
        private string _cFillClerkOrder;
        public string cFillClerkOrder
        {
            get { return _cFillClerkOrder; }
            set { _cFillClerkOrder = value; }
        }
        private string _cFillClerkMove;
      public string cFillClerkMove
      {
        get { return _cFillClerkMove; }
        set { _cFillClerkMove = value; }
      }
      
    private string     _cCreateDocOnLineError;
    public string cCreateDocOnLineError
    {
      get { return _cCreateDocOnLineError; }
      set { _cCreateDocOnLineError = value; }
    }

    private string _cFillOrderStatus;
    public string cFillOrderStatus
    {
      get { return _cFillOrderStatus; }
      set { _cFillOrderStatus = value; }
    }

    /// <summary>
    /// cFillOrderStatus and cFillOrderStatusFinished are independent strings; nothing here ties one
    /// to the other or checks that both are set.
    /// </summary>
    private string _cFillOrderStatusFinished;
    public string cFillOrderStatusFinished
    {
      get { return _cFillOrderStatusFinished; }
      set { _cFillOrderStatusFinished = value; }
    }

    private string _cForceUseDocument;
    public string cForceUseDocument
    {
      get { return _cForceUseDocument; }
      set { _cForceUseDocument = value; }
    }

    private string _cDocTypeForDuplicateLink;
    public string cDocTypeForDuplicateLink
    {
      get { return _cDocTypeForDuplicateLink; }
      set { _cDocTypeForDuplicateLink = value; }
    }

    /// <summary>
    /// Despite its n prefix, this value is a string like the rest, so a caller must parse it, for
    /// example turning text such as 0.5 into a decimal, and must handle null or malformed text
    /// itself.
    /// </summary>
    private string _nOrderAmountAllowedDeviation;
        public string nOrderAmountAllowedDeviation
        {
            get { return _nOrderAmountAllowedDeviation;}
            set { _nOrderAmountAllowedDeviation = value; }
        }

    }
}
