using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Custom delivery data sent to a carrier: a row of delivery_custom_delivery_data that the
    /// close of work day selects from.
    /// </summary>
    public class DeliveryCustomDeliveryData
    {
        public int Id { get; set; }
        public int Id_document_head { get; set; }
        public string Pack_number { get; set; }
        public string Recipient_name { get; set; }
        public DateTime Insert_date { get; set; }
    }
}
