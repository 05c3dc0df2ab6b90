/*
 * Pairs a document head id with an integer payer value. Both read 0 until set, and the properties
 * pass values through without checks.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ConsignmentPayer
    {
        private int documentHeadId;
        private int payer;

        public int DocumentHeadId
        {
            get
            {
                return documentHeadId;
            }

            set
            {
                documentHeadId = value;
            }
        }

        public int Payer
        {
            get
            {
                return payer;
            }

            set
            {
                payer = value;
            }
        }
    }
}
