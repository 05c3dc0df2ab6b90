/*
 * Collects the result of a product exchange: a success flag, the products that changed and those
 * that failed, error messages, and a picking head id, all set and read through plain properties.
 */
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Response
{
    public class ImpExchangeProduct
    {
        private bool _success;
        private List<Product> _changedValues;
        private List<Product> _failedValues;
        private List<string> _errorList;
        private int _id_picking_head;

        /// <summary>
        /// Starts the three lists empty so results can be added without null checks, though any
        /// setter can still replace a list, even with null.
        /// </summary>
        public ImpExchangeProduct()
        {
            _changedValues = new List<Product>();
            _failedValues = new List<Product>();
            _errorList = new List<string>();
        }

        public bool Success
        {
            get => _success;
            set => _success = value;
        }

        public List<Product> ChangedValues
        {
            get => _changedValues;
            set => _changedValues = value;
        }

        public List<Product> FailedValues
        {
            get => _failedValues;
            set => _failedValues = value;
        }

        public List<string> ErrorList
        {
            get => _errorList;
            set => _errorList = value;
        }

        /// <summary>
        /// Reads 0 until assigned, since an int cannot be null.
        /// </summary>
        public int Id_picking_head
        {
            get => _id_picking_head;
            set => _id_picking_head = value;
        }
    }
}
