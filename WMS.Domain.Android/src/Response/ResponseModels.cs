/*
 * Defines the data shapes returned to the Android client: package types, document position details
 * carrying scan and SSCC lists, stock overview lists with totals, and product lists. Each type
 * holds plain public data and has no behaviour apart from the date wrappers and list constructors.
 * ResponseDocumentPositionDetail keeps its two serial dates as fixed-format strings and adds
 * nullable DateTime properties that parse and format those same strings. This way the string field
 * is the single stored value. The list wrappers create empty lists when constructed, so callers
 * can add items without checking for null first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Runtime.Serialization;
//using WMS.Domain.Android.Common.PalletValidation;
using WMS.Domain.Android.Request;
//using WMS.Domain.Common;
//using WMS.Domain.Common.Errors.Base;
//using WMS.Domain.Entities.Base.Base;
//using WMS.Domain.Entities.Entities.AndroidResponses;
//using WMS.Domain.Entities.Entities.DeliveryNote;
//using WMS.Domain.Entities.Entities.Integration;
//using WMS.Domain.Entities.Entities.Products;
//using WMS.Domain.Entities.Entities.SelectionLists;
//using WMS.Domain.Entities.Entities.Stocks;
//using WMS.Domain.Entities.Entities.System;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Manager.Managers.Logic.Base;
//using WMS.Domain.Manager.Managers.Logic.Base.ScannerRouting;
//using WMS.Domain.Manager.Managers.Logic.Base.ScannerRouting.Interfaces;
//using WMS.Domain.Manager.Managers.Logic.Base.ScannerRouting.LoginServices;
//using WMS.Domain.Manager.Managers.Logic.Base.ScannerRouting.RoutingService;
//using WMS.Domain.Manager.Managers.Logic.Base.ScannerRouting.Service;
//using static WMS.Domain.Entities.Entities.Products.Product;
//using static WMS.Domain.Entities.Entities.System.Common;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Every value here is a string, Weight included, so this type does no numeric parsing or
    /// validation.
    /// </summary>
    public class ResponsePackageType
    {
        private string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _weight;

        public string Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        private string _deliveryCarrierPackageTypesCode;

        public string DeliveryCarrierPackageTypesCode
        {
            get { return _deliveryCarrierPackageTypesCode; }
            set { _deliveryCarrierPackageTypesCode = value; }
        }
        private string _deliveryMethodCode;

        public string DeliveryMethodCode
        {
            get { return _deliveryMethodCode; }
            set { _deliveryMethodCode = value; }
        }
    }


    public class ResponseDocumentPositionDetail
    {
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;

        /// <summary>
        /// The string field behind this property is the only stored value. IgnoreDataMember keeps
        /// this typed view out of data contract serialization, so only the string form is written.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? serial_due_date_dt
        {
            get
            {
                // A null or empty string reads as null. Any other text that does not match the
                // year-month-day pattern exactly makes ParseExact throw a FormatException.
                if (String.IsNullOrEmpty(serial_due_date)) return null;
                else
                    return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                if (value == null) serial_due_date = null;
                else
                {
                    // Only the date part is kept, so a value set with a time of day reads back as
                    // midnight of that day.
                    serial_due_date = ((DateTime)value).ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Starts as true, so a detail counts as acceptable unless code sets this to false.
        /// </summary>
        public bool dueDateAcceptable = true;

        /// <summary>
        /// Unlike the due-date wrapper, this property has no IgnoreDataMember, so a data contract
        /// serializer may write it beside the string field.
        /// </summary>
        public DateTime? serial_manufacture_date_dt
        {
            get
            {
                // The expected pattern includes a 24-hour time with seconds, so a stored string
                // holding only a date makes ParseExact throw.
                if (String.IsNullOrEmpty(serial_manufacture_date)) return null;
                else
                    return DateTime.ParseExact(serial_manufacture_date, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            set
            {
                if (value == null) serial_manufacture_date = null;
                else
                {
                    // The value is stored to whole seconds, so any fraction of a second is lost on
                    // the next read.
                    serial_manufacture_date = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }

        public int? id; //ID premika-sum scan
        public int id_document_position;
        public string product_code;
        public decimal? detail_amount;
        public decimal? detail_expected_amount; //Pričakovane količine posameznega detaila po zakupu polne embalaže
        public decimal? position_sum_amount; //količina celotne pozicije
        public decimal? complete_position_sum_amount; //pričakovana količina celotne pozicije
        public decimal? position_expected_amount;//Pričakovane količine posamezne pozicije po zakupu polne embalaže
        public decimal? amount_in_pack; //količina, ki bi šla za spakirat ne nepopolno embalažo
        public string serial;
        public string serial_lot;
        public bool unchangeable_serial_or_lot;
        public string serial_description;
        public string serial_note;
        public DateTime? production_date;
        public string serial_manufacture_date;
        public decimal? serial_cleanliness;
        public bool serial_quarantine;
        //products_movement
        public int? id_stock_from;
        public string location_from_barcode;
        public int? location_from_id;
        public int? id_stock_to;
        public string location_to_barcode;
        public int? location_to_id;
        
        public int id_worker;
        public int id_product;
        public int id_product_type;
        /// <summary>
        /// This is a separate, non-nullable field, distinct from position_sum_amount above, and it
        /// defaults to zero.
        /// </summary>
        public decimal positionSumAmount;
        public int affectedRows;
        public bool parentPositionDeleted;
        public int? idDetailDeleted;
        public List<ResponsePositionDetailScan> scanList;
        public List<RequestSsccData> ssccList;

        public string sscc;

        public int? id_product_serial;

        public bool bad_serial_due_date;
    }

    public class ResponseStockOverviewList
    {
        public List<ResponseStockOverview> overviewList;
        public decimal? sumAmount;
        public decimal? sumAmountInPack;
        public decimal? sumAmountInPack2;

        /// <summary>
        /// Only the list is created here, so the three sums stay null until they are assigned.
        /// </summary>
        public ResponseStockOverviewList()
        {
            overviewList = new List<ResponseStockOverview>();
        }
    }

    public class ResponseProductList
    {
        public List<ResponseProduct> productList;

        /// <summary>
        /// Creating the list here means productList is never null after construction, unless it is
        /// reassigned later.
        /// </summary>
        public ResponseProductList()
        {
            productList = new List<ResponseProduct>();
        }
    }
}
