namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to change the status of picking heads.
    /// </summary>
    public class RequestUpdatePickingHeadStatus
    {
        public int picking_head { get; set; }
        public int id_status { get; set; }
    }
}
