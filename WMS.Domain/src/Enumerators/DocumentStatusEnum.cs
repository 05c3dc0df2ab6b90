namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Document status codes under the names the callers use, each one of the codes of
    /// EnumStatus. LOADED and WAITING_DELIVERY are the proof-of-delivery codes for packages on
    /// the truck and a prepared route.
    /// </summary>
    public class DocumentStatusEnum
    {
        public const int NEW = EnumStatus.ACTIVE_DOCUMENT;
        public const int ACTIVE = EnumStatus.ACTIVE_DOCUMENT;
        public const int ACTIVE_DOCUMENT = EnumStatus.ACTIVE_DOCUMENT;
        public const int WB_STATUS_OPENED = EnumStatus.ACTIVE_DOCUMENT;
        public const int MAKING = EnumStatus.IN_MAKING_DOCUMENT;
        public const int IN_MAKING_DOCUMENT = EnumStatus.IN_MAKING_DOCUMENT;
        public const int CLOSED_DOCUMENT = EnumStatus.CLOSED_DOCUMENT;
        public const int WB_STATUS_FINISHED = EnumStatus.CLOSED_DOCUMENT;
        public const int LOADED = EnumStatus.POD_PACKAGES_ON_TRUCK;
        public const int WAITING_DELIVERY = EnumStatus.POD_ROUTE_PREPARED;

        public static class StatusType
        {
            public const int ACTIVE = EnumStatus.ACTIVE_DOCUMENT;
        }
    }
}
