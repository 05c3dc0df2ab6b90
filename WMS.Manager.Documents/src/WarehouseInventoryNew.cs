/*
 * Collects the settings for a new inventory and reports them to the caller. Picker dialogs fill
 * the private fields for document setting, warehouse and department. The two optional categories
 * are held in their editors' Tag until the user confirms. Each of the three start buttons checks
 * that a warehouse and a document are chosen, asks for confirmation, copies the category Tags into
 * fields, sets DialogResult to OK and closes. The caller should read the read-only properties only
 * after ShowDialog returns OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Response;
using WMS.Manager.Warehouse;

namespace WMS.Manager.Documents
{
    public partial class WarehouseInventoryNew : XtraForm
    {
        /// <summary>
        /// Passed to every picker dialog opened from this form, and its culture info drives the
        /// localised strings.
        /// </summary>
        private WmsSettings _settings = null;
        private LocalisedString ls = null;

        /// <summary>
        /// Set only by the department picker; no start button checks it, so it can still be null
        /// when the form returns OK.
        /// </summary>
        private Customer department = null;
        private Location warehouse = null;
        private Document  document = null;
        /// <summary>
        /// The start buttons always set both flags together: full gives true/false, partial gives
        /// false/false and multiple warehouses gives false/true, so both are never true at once.
        /// </summary>
        private bool isFullInventory;
        private bool isMultipleWarehousesInventory;
        /// <summary>
        /// Filled from the editors' Tag only when a start button is confirmed; a missing category
        /// stays null.
        /// </summary>
        private ProductCategory productCategory1 = null;
        private ProductCategory productCategory2 = null;

        /// <summary>
        /// Assigned by a start button only on the multiple-warehouses path; the other paths leave
        /// whatever the setter put here.
        /// </summary>
        private List<ResponseLocationGroup> locationsList = null;

        public WarehouseInventoryNew(WmsSettings settings)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            LocaliseFormControls();
            // Defaults to Cancel so that closing the form any other way reports Cancel; only a
            // confirmed start button switches it to OK.
            DialogResult = DialogResult.Cancel;
        }

        public Customer Department
        {
            get { return this.department; }
        }

        public Location Warehouse
        {
            get { return this.warehouse; }
        }

        public Document Document
        {
            get { return this.document; }
        }

        public bool IsFullInventory
        {
            get { return isFullInventory; }
        }

        public bool IsMultipleWarehousesInventory
        {
            get { return isMultipleWarehousesInventory; }
        }

        /// <summary>
        /// Setting this before the form is shown has no lasting effect once a start button is
        /// confirmed, because confirmation overwrites both categories from the editor Tags.
        /// </summary>
        public ProductCategory ProductCategory1
        {
            get { return productCategory1; }
            set { productCategory1 = value; }
        }

        public ProductCategory ProductCategory2
        {
            get { return productCategory2; }
            set { productCategory2 = value; }
        }

        public List<ResponseLocationGroup> LocationsList
        {
            get { return locationsList; }
            set { locationsList = value; }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with strings for the culture in the settings; the
        /// editors get their text later from the pickers.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("WarehouseInventoryNew_FormTitle");

            lblWarehouse.Text = ls.GetString("WarehouseInventoryNew_lblWarehouse");
            lblDepartment.Text = ls.GetString("WarehouseInventoryNew_lblDepartment");
            lblNewInventoryFull.Text = ls.GetString("WarehouseInventoryNew_lblNewInventoryFull");
            lblNewInventoryPartial.Text = ls.GetString("WarehouseInventoryNew_lblNewInventoryPartial");
            lblProductCategory1.Text = ls.GetString("WarehouseInventoryNew_lblProductCategory1");
            lblProductCategory2.Text = ls.GetString("WarehouseInventoryNew_lblProductCategory2");
            lblNewInventoryMultipleWarehouses.Text = ls.GetString("WarehouseInventoryNew_lblNewInventoryMultipleWarehouses");

            btnNewInventoryFull.Text = ls.GetString("WarehouseInventoryNew_btnNewInventoryFull");
            btnNewInventoryPartial.Text = ls.GetString("WarehouseInventoryNew_btnNewInventoryPartial");
            btnNewInventoryMultipleWarehouses.Text = ls.GetString("WarehouseInventoryNew_btnNewInventoryMultipleWarehouses");
        }

        /// <summary>
        /// Because of the short-circuit &amp;&amp;, a missing warehouse shows only the warehouse
        /// message, and the document check and the question are skipped.
        /// </summary>
        private void btnNewInventoryFull_Click(object sender, System.EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventoryNew_CreateNewFullInventory");
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

            if (IsWarehouseSelected() && IsDocumentSelected() &&
                XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
            {
                isFullInventory = true;
                isMultipleWarehousesInventory = false;
                // The Tag holds the object chosen in the category picker; a null Tag, or one of
                // another type, yields null, which makes the category optional.
                productCategory1 = (txtCategory1.Tag != null && txtCategory1.Tag is ProductCategory ? (ProductCategory)txtCategory1.Tag : null);
                productCategory2 = (txtCategory2.Tag != null && txtCategory2.Tag is ProductCategory ? (ProductCategory)txtCategory2.Tag : null);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Works like the full inventory path and differs only in the question text and in
        /// isFullInventory being false.
        /// </summary>
        private void btnNewInventoryPartial_Click(object sender, System.EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventoryNew_CreateNewPartialInventory");
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

            if (IsWarehouseSelected() && IsDocumentSelected() &&
                XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
            {
                isFullInventory = false;
                isMultipleWarehousesInventory = false;
                productCategory1 = (txtCategory1.Tag != null && txtCategory1.Tag is ProductCategory ? (ProductCategory)txtCategory1.Tag : null);
                productCategory2 = (txtCategory2.Tag != null && txtCategory2.Tag is ProductCategory ? (ProductCategory)txtCategory2.Tag : null);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The warehouse editor's text box is disabled, so this picker is the only way to set a
        /// warehouse; cancelling keeps the earlier choice.
        /// </summary>
        private void txtWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation s = new SearchLocation(_settings))
            {
                if (s.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    warehouse = s._selectedLocation;
                    txtWarehouse.Text = s._selectedLocation.name;
                }
            }
        }

        /// <summary>
        /// Shows the warning itself, so callers only branch on the result.
        /// </summary>
        private bool IsWarehouseSelected()
        {
            if (warehouse == null)
            {
                XtraMessageBox.Show(ls.GetString("WarehouseInventoryNew_SelectWarehouse"));
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool IsDocumentSelected()
        {
            // Reads the Document property, which returns the same field the document picker sets.
            if(Document == null)
            {
                XtraMessageBox.Show(ls.GetString("WarehouseInventoryNew_SelectDocument"));
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The department editor accepts typed text, but typing does not change the department
        /// field; only an OK from this picker does.
        /// </summary>
        private void txtDepartment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchCustomer s = new SearchCustomer(_settings, "", 3))
            {
                if (s.ShowDialog(this) == DialogResult.OK)
                {
                    department = s._selectedCustomer;
                    txtDepartment.Text = s._selectedCustomer.name;
                }
            }
        }

        private void txtDocumentErpSetting_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The document editor's text box is disabled, so this picker is the only way to set
            // the document; cancelling keeps the earlier one.
            using (SearchDocumentErpSetting s = new SearchDocumentErpSetting(_settings, "", -1, 4))
            {
                if (s.ShowDialog(this) == DialogResult.OK)
                {
                    document = s._selectedDocument;
                    txtDocumentErpSetting.Text = s._selectedDocument.title;
                }
            }
        }

        private void txtProductCategory1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The sender is the editor whose button was pressed, so both category editors share
            // one handler that works on the right control.
            txtProductCategory_ButtonClick((ButtonEdit)sender, e);
        }

        private void txtCategory2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            txtProductCategory_ButtonClick((ButtonEdit)sender, e);
        }

        /// <summary>
        /// The Ellipsis button opens the picker and the Delete button clears the editor; a button
        /// of any other kind does nothing.
        /// </summary>
        private void txtProductCategory_ButtonClick(ButtonEdit categoryEdit, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                using (SearchProductCategory s = new SearchProductCategory(_settings, ""))
                {
                    if (s.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The text shows the name, while the Tag keeps the object that a start
                        // button reads on confirmation.
                        categoryEdit.Text = s._selectedProductCategory.Name;
                        categoryEdit.Tag = s._selectedProductCategory;
                    }
                    else
                    {
                        // Cancelling the picker clears the category, its text as well as its Tag,
                        // so the editor shows no name that will not be used.
                        categoryEdit.Text = "";
                        categoryEdit.Tag = null;
                    }
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // With the Tag cleared, a later confirmation reads this category as null.
                categoryEdit.Text = "";
                categoryEdit.Tag = null;
            }
        }

        /// <summary>
        /// Unlike the other two paths, the checks run before anything is shown, and the location
        /// form opens before the confirmation question.
        /// </summary>
        private void btnNewInventoryMultipleWarehouses_Click(object sender, System.EventArgs e)
        {
            if (IsWarehouseSelected() && IsDocumentSelected())
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("WarehouseInventoryNew_CreateNewMultipleWarehousesInventory");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

                WarehouseInventoryNewMultipleWarehouses locationForm = new WarehouseInventoryNewMultipleWarehouses(_settings);
                locationForm.Owner = this;
                DialogResult result = locationForm.ShowDialog();

                // Cancelling the location form skips the question entirely, and answering Cancel
                // to the question leaves this form open with no flags changed.
                if (result == System.Windows.Forms.DialogResult.OK && XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The location list is taken from the child form only after the user confirms,
                    // so an abandoned attempt leaves locationsList unchanged.
                    locationsList = locationForm._locationsList;
                    isFullInventory = false;
                    isMultipleWarehousesInventory = true;
                    productCategory1 = (txtCategory1.Tag != null && txtCategory1.Tag is ProductCategory ? (ProductCategory)txtCategory1.Tag : null);
                    productCategory2 = (txtCategory2.Tag != null && txtCategory2.Tag is ProductCategory ? (ProductCategory)txtCategory2.Tag : null);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }
    }
}
