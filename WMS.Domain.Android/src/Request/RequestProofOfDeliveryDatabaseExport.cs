/*
 * Carries a device id and an sbyte[] payload, each held in a private field behind a plain get/set
 * property.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestProofOfDeliveryDatabaseExport
    {

        private string device_id;
        private sbyte[] dbBytes;

        public string Device_id
        {
            get { return device_id; }
            set { device_id = value; }
        }
        public sbyte[] DbBytes
        {
            get { return dbBytes; }
            set { dbBytes = value; }
        }

    }
}
