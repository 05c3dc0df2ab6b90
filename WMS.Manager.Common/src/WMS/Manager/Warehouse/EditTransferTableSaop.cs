using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// Shows one record of the second transfer tab with the data it sent, which can be saved to a file.
    /// </summary>
    public class EditTransferTableSaop : EditTransferTable
    {
        public EditTransferTableSaop(WmsSettings settings, TransferTablesDataSaop transferData)
            : base(settings, "EditTransferTableSaop", "EditTransferTable_lblOperationName", transferData.Id, transferData.OperationName,
                  transferData.DocumentHead, transferData.InsertDatetime.ToString(), transferData.SentData)
        {
        }
    }
}
