/*
 * SSCC record with an id, a code, an optional insert date, a status id and a list of
 * ResponseStockProduct entries, all as get/set properties over private fields. The class does not
 * create the stock list, so it stays null until assigned. Insert_date is nullable, and Id_status
 * reads 0 when not set.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseSscc
    {
        private int _id;

        private string _code;

        private DateTime? _insert_date;

        private int _id_status;

        private List<ResponseStockProduct> _responseStockList;

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public string Code
        {
            get => _code;
            set => _code = value;
        }

        public DateTime? Insert_date
        {
            get => _insert_date;
            set => _insert_date = value;
        }

        public int Id_status
        {
            get => _id_status;
            set => _id_status = value;
        }

        public List<ResponseStockProduct> ResponseStockList
        {
            get => _responseStockList;
            set => _responseStockList = value;
        }
    }
}
