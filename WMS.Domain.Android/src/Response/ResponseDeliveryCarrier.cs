/*
 * Carrier record whose Id and Name are get/set properties over private fields, plus an
 * auto-property Id_delivery_method, with no checks.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseDeliveryCarrier
    {
        private int id;

        private string name;

        public int Id
        {
            get => id;
            set => id = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public int Id_delivery_method { get; set; }
    }
}
