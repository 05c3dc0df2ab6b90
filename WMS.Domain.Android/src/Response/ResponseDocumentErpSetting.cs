namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One ERP document setting: document type, title and the WMS number mask.
    /// </summary>
    public class ResponseDocumentErpSetting
    {
        public string erpDocumentType;
        public int id;
        public int idDocumentType;
        public int lastUsedWmsNum;
        public int status;
        public string title;
        public string wmsMask;
    }
}
