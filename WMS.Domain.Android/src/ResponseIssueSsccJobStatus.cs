/*
 * Data-contract job status whose members are serialized in the fixed order 1 to 7: boolval, status
 * code, progress percent, an optional result position id, then the error code, error message and
 * error strings. Declared outside any namespace.
 */
using System.Runtime.Serialization;

[DataContract]
public class ResponseIssueSsccJobStatus
{
    [DataMember(Order = 1)]
    public bool boolval { get; set; }

    [DataMember(Order = 2)]
    public int statusCode { get; set; }

    [DataMember(Order = 3)]
    public int progressPercent { get; set; }

    [DataMember(Order = 4)]
    public int? resultDocumentPositionId { get; set; }

    [DataMember(Order = 5)]
    public string errorCode { get; set; }

    [DataMember(Order = 6)]
    public string errorMessage { get; set; }

    [DataMember(Order = 7)]
    public string error { get; set; }
}
