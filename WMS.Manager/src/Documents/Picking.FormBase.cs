using DevExpress.XtraEditors;

namespace WMS.Manager.Documents
{
    public partial class Picking : XtraForm
    {
    }
}
