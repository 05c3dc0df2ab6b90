/*
 * Carries one row of a picking import setting search: an id and name, the supplier, department,
 * warehouse and document names as text, and an import file type code. Properties pass values
 * straight through to fields.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponsePickingImportSettingSearch
    {
        private int id;
        private string name;
        private string supplierName;
        private string departmentName;
        private string warehouseName;
        private string documentName;
        /// <summary>
        /// A plain int code, so an unset row reads 0.
        /// </summary>
        private int importFileType;

        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public string SupplierName { get => supplierName; set => supplierName = value; }
        public string DepartmentName { get => departmentName; set => departmentName = value; }
        public string WarehouseName { get => warehouseName; set => warehouseName = value; }
        public int ImportFileType { get => importFileType; set => importFileType = value; }
        public string DocumentName { get => documentName; set => documentName = value; }
    }
}
