/// <summary>
/// Carries the outcome of an HTTP call: OpalApiService.RequestActionAsync fills Response, Success
/// and Error, and never sets Pagination or Result.
/// </summary>
public class ApiResponse
{
    public Pagination Pagination { get; set; }
    public object Result { get; set; }
    public string Response { get; set; }
    public string Error { get; set; }
    public bool Success { get; set; }
}

/// <summary>
/// Every field is nullable, so a missing paging value stays distinct from zero.
/// </summary>
public class Pagination
{
    public int? Page { get; set; }
    public int? PerPage { get; set; }
    public int? NextPage { get; set; }
    public int? TotalPages { get; set; }
    public int? TotalItems { get; set; }
    public int? Offset { get; set; }
    public int? Fetch { get; set; }
}
