/*
 * Pairs a document head id with a payer value. Both are plain int properties over private fields,
 * so an unset value reads 0.
 */
namespace WMS.Domain.Android.Internal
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
