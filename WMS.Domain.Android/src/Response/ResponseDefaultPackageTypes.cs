namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Default package type ids for single and multiple packages, domestic and international.
    /// </summary>
    public class ResponseDefaultPackageTypes
    {
        public int DomesticMultiple;
        public int DomesticSingle;
        public int InternationalMultiple;
        public int InternationalSingle;
    }
}
