namespace WMS.Domain.Android.Response
{
    public class ResponseDocumentSSCCUnboundDetailsInfo
    {
        /// <summary>
        /// Če so single free detili
        /// </summary>
        public bool areAnyDetailFree;
        /// <summary>
        /// Če so detili v letvi pomešani, npr. naročilnica, prevzemnica
        /// </summary>
        public bool areDetailsMixed;
        /// <summary>
        /// Če so detili samo in izključno na eni lokaciji
        /// </summary>
        public bool areDetailsOnSameLocation;
    }
}
