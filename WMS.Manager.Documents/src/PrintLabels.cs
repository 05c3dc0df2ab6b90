/*
 * Shows a list of PrintLabel rows in a grid where the user ticks which rows to print and edits
 * their pack quantity and label count, either by hand or in bulk with the buttons. The bulk
 * buttons fill those fields from the product's two pack sizes or from the row's ordered amount.
 * _printLabelList is both the grid's data source and the result: confirming replaces it with only
 * the ticked rows and closes with OK. The saved grid layout is loaded in the constructor and saved
 * again when the form closes, under a path built from FormName.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
	public partial class PrintLabels : XtraForm
	{
		/// <summary>
		/// Also used by the designer as the form's Name and Text, and as the folder part of the
		/// grid layout file, so loading and saving use the same key.
		/// </summary>
		private const string FormName = "PrintLabels";

		private WmsSettings _settings = null;

		private LocalisedString ls = null;

		private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

		/// <summary>
		/// Filled by SetHiddenColumns before the constructor hands it to RenameAndHideColumns.
		/// </summary>
		private List<string> hiddenColumns = new List<string>();

		/// <summary>
		/// Maps upper-case field keys to localised captions. Keys are added with Dictionary.Add, so
		/// filling it a second time would throw on duplicates.
		/// </summary>
		private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

		/// <summary>
		/// Holds every row while the form is open. After confirm it holds only the rows whose Print
		/// is true.
		/// </summary>
		public List<PrintLabel> _printLabelList { get; internal set; }
		private DevExpress.XtraGrid.GridControl gcPrintLabels;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPrintLabels;
		private DevExpress.XtraEditors.SimpleButton btnSetAmountInPack1;
		private DevExpress.XtraEditors.SimpleButton btnSetAmountFromDocument;
		private PanelControl panelControl1;
		private Label lblLabel;
		private SimpleButton btnSetAmountInPack2;
		private Label lblGS1;
		private SimpleButton btnSetAmountInPack2Label;
		private SimpleButton btnSetAmountFromDocumentLabel;
		private SimpleButton btnSetAmountInPack1Label;
		private SimpleButton btnConfirm;
		private PanelControl panelControl2;
		private SimpleButton btnCancel;

		int _idPrinter = -1;
		/// <summary>
		/// Order matters here. ls must exist before LocaliseFormControls, which needs the controls
		/// from InitializeComponent. LocaliseFormControls also fills columnCaptions and
		/// hiddenColumns, which must be ready before RenameAndHideColumns reads them.
		/// </summary>
		public PrintLabels(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, List<PrintLabel> printLabelList, int idPrinter)
		{
			this._settings = settings;
			this._mainRibbonControl = ribbonControl;
			ls = new LocalisedString(this._settings.CInfo);
			this._printLabelList = printLabelList;
			_idPrinter = idPrinter;

			InitializeComponent();
			LocaliseFormControls();

			gcPrintLabels.ForceInitialize();
			gcPrintLabels.DataSource = _printLabelList;

			string gridFolder = FormName + "\\" + gvPrintLabels.Name + ".xml";
			new WMS.Manager.Common.SupportClasses.GridLocalisation().RenameAndHideColumns(gvPrintLabels, columnCaptions, hiddenColumns, gridFolder);
			new WMS.Manager.Common.SupportClasses.GridLocalisation().InitGrid(this.gcPrintLabels, FormName, gcPrintLabels.Name + ".xml");

			// Columns now come from the PrintLabel properties. Only Print, Amount_in_pack and
			// Label_amount stay editable; all other columns are locked. Matching uses exact,
			// case-sensitive property names.
			for (int i = 0; i < gvPrintLabels.Columns.Count; i++)
			{
				if ((gvPrintLabels.Columns[i].FieldName.Equals("Print")) ||
					(gvPrintLabels.Columns[i].FieldName.Equals("Amount_in_pack")) ||
					(gvPrintLabels.Columns[i].FieldName.Equals("Label_amount")))
				{
					gvPrintLabels.Columns[i].OptionsColumn.AllowEdit = true;
					gvPrintLabels.Columns[i].OptionsColumn.ReadOnly = false;
				}
				else
				{
					gvPrintLabels.Columns[i].OptionsColumn.AllowEdit = false;
					gvPrintLabels.Columns[i].OptionsColumn.ReadOnly = true;
				}
			}
		}

		/// <summary>
		/// Sets the visible texts and tooltips, then builds the caption and hidden-column maps used
		/// by the constructor.
		/// </summary>
		private void LocaliseFormControls()
		{
			this.Text = ls.GetString("PrintLabels_FormTitle");
			btnConfirm.Text = ls.GetString("PrintLabels_btnConfirm");
			btnCancel.Text = ls.GetString("btnCancel");

			lblGS1.Text = ls.GetString("PrintLabels_lblGS1");
			btnSetAmountInPack1.ToolTip = ls.GetString("PrintLabels_btnSetAmountInPack1");
			btnSetAmountInPack2.ToolTip = ls.GetString("PrintLabels_btnSetAmountInPack2");
			btnSetAmountFromDocument.ToolTip = ls.GetString("PrintLabels_btnSetAmountFromDocument");

			lblLabel.Text = ls.GetString("PrintLabels_lblLabel");
			btnSetAmountInPack1Label.ToolTip = ls.GetString("PrintLabels_btnSetAmountInPack1Label");
			btnSetAmountInPack2Label.ToolTip = ls.GetString("PrintLabels_btnSetAmountInPack2Label");
			btnSetAmountFromDocumentLabel.ToolTip = ls.GetString("PrintLabels_btnSetAmountFromDocumentLabel");

			SetColumnCaptions();
			SetHiddenColumns();
		}

		private void SetColumnCaptions()
		{
			columnCaptions.Add("PRINT", ls.GetString("PrintLabels_PRINT"));
			columnCaptions.Add("ID", ls.GetString("PrintLabels_ID"));
			columnCaptions.Add("ID_PRINTER", ls.GetString("PrintLabels_ID_PRINTER"));
			columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("PrintLabels_ID_DOCUMENT_HEAD"));
			columnCaptions.Add("ID_PICKING_HEAD", ls.GetString("PrintLabels_ID_PICKING_HEAD"));
			columnCaptions.Add("ID_PRODUCT", ls.GetString("PrintLabels_ID_PRODUCT"));
			columnCaptions.Add("NAME", ls.GetString("PrintLabels_PRODUCT_NAME"));
			columnCaptions.Add("BARCODE", ls.GetString("PrintLabels_PRODUCT_BARCODE"));
			columnCaptions.Add("SERIAL", ls.GetString("PrintLabels_PRODUCT_SERIAL"));
			columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("PrintLabels_SERIAL_DUE_DATE"));
			columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("PrintLabels_AMOUNT_IN_PACK"));
			columnCaptions.Add("LABEL_AMOUNT", ls.GetString("PrintLabels_LABEL_AMOUNT"));
			columnCaptions.Add("IS_PRINTED", ls.GetString("PrintLabels_IS_PRINTED"));

			columnCaptions.Add("PRODUCT", ls.GetString("PrintLabels_PRODUCT"));
			columnCaptions.Add("ORDERED_AMOUNT", ls.GetString("PrintLabels_ORDERED_AMOUNT"));
			columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("PrintLabels_EXPECTED_AMOUNT"));
			columnCaptions.Add("CODE", ls.GetString("PrintLabels_PRODUCT_CODE"));
			columnCaptions.Add("ERP_HEAD", ls.GetString("Column_ERP_HEAD_NUMBER"));
		}

		private void SetHiddenColumns()
		{
			hiddenColumns.Add("ID");
			hiddenColumns.Add("ID_PRINTER");
			hiddenColumns.Add("ID_DOCUMENT_HEAD");
			hiddenColumns.Add("ID_PICKING_HEAD");
			hiddenColumns.Add("ID_PRODUCT");
			hiddenColumns.Add("IS_PRINTED");

			hiddenColumns.Add("PRODUCT");
			hiddenColumns.Add("ORDERED_AMOUNT");
			hiddenColumns.Add("EXPECTED_AMOUNT");
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Sets OK before filtering, so the dialog result is OK even when no row is ticked and the
		/// list ends up empty. The grid keeps its old data source, but the form closes right away.
		/// </summary>
		private void btnConfirm_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;

			List<PrintLabel> nePrintLabelList = new List<PrintLabel>();
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if (_printLabel.Print)
				{
					nePrintLabelList.Add(_printLabel);
				}
			}
			_printLabelList = nePrintLabelList;

			this.Close();
		}

		/// <summary>
		/// Handler for btnSetAmountInPack1. It copies the product's first pack size into
		/// Amount_in_pack. Rows with no Product or a null pack size keep their value.
		/// RefreshDataSource makes the grid show the changed values.
		/// </summary>
		private void btnSetAmountInPack_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if (_printLabel.Product?.amount_in_pack != null)
					_printLabel.Amount_in_pack = _printLabel.Product.amount_in_pack;
			}
			gcPrintLabels.RefreshDataSource();
		}

		/// <summary>
		/// Only clicks on the Print column act. The handler finds the clicked row object in the
		/// list with == and flips its Print flag, stopping at the first match.
		/// </summary>
		private void gvPrintLabels_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
		{
			if (e.Column.FieldName.Equals("Print"))
			{
				PrintLabel _clickedPrintLabel = (PrintLabel)gvPrintLabels.GetRow(e.RowHandle);
				foreach (PrintLabel _printLabel in _printLabelList)
				{
					if (_printLabel == _clickedPrintLabel)
					{
						_printLabel.Print = !_printLabel.Print;
						break;
					}
				}
				gcPrintLabels.RefreshDataSource();
			}
		}

		/// <summary>
		/// Copies the ordered amount into Amount_in_pack, skipping rows where it is null.
		/// </summary>
		private void btnSetAmountFromDocument_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if (_printLabel.Ordered_amount != null)
					_printLabel.Amount_in_pack = _printLabel.Ordered_amount;
			}
			gcPrintLabels.RefreshDataSource();
		}

		/// <summary>
		/// Clears any auto-filter-row filter first, so the saved layout does not keep the current
		/// filter.
		/// </summary>
		private void PrintLabels_FormClosing(object sender, FormClosingEventArgs e)
		{
			gvPrintLabels.ClearColumnsFilter();
			new WMS.Manager.Common.SupportClasses.GridLocalisation().SaveGrid(this.gcPrintLabels, FormName, gcPrintLabels.Name + ".xml");
		}

		/// <summary>
		/// Same as btnSetAmountInPack_Click but uses the product's second pack size.
		/// </summary>
		private void btnSetAmountInPack2_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if (_printLabel.Product?.amount_in_pack_2 != null)
					_printLabel.Amount_in_pack = _printLabel.Product.amount_in_pack_2;
			}
			gcPrintLabels.RefreshDataSource();
		}

		/// <summary>
		/// Label_amount is the ordered amount rounded up. For example, 2.3 becomes 3 labels.
		/// </summary>
		private void btnSetAmountFromDocumentLabel_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if (_printLabel.Ordered_amount != null)
					_printLabel.Label_amount = (int)Math.Ceiling((decimal)_printLabel.Ordered_amount);
			}
			gcPrintLabels.RefreshDataSource();
		}

		/// <summary>
		/// One label per started pack of the first pack size. For example, ordered 25 with pack 12
		/// gives 25/12 ≈ 2.08, rounded up to 3. A pack size of zero or less falls back to the
		/// ordered amount cast to int, which truncates, so 7.6 gives 7. Rows missing either value
		/// are left unchanged.
		/// </summary>
		private void btnSetAmountInPack1Label_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if ((_printLabel.Product?.amount_in_pack != null) && (_printLabel.Ordered_amount != null))
				{
					if (_printLabel.Product?.amount_in_pack > 0)
						_printLabel.Label_amount = (int)Math.Ceiling((decimal)_printLabel.Ordered_amount / _printLabel.Product.amount_in_pack);
					else
						_printLabel.Label_amount = (int)_printLabel.Ordered_amount;
				}
			}
			gcPrintLabels.RefreshDataSource();
		}

		/// <summary>
		/// Same rule as btnSetAmountInPack1Label_Click, using the product's second pack size.
		/// </summary>
		private void btnSetAmountInPack2Label_Click(object sender, EventArgs e)
		{
			foreach (PrintLabel _printLabel in _printLabelList)
			{
				if ((_printLabel.Product?.amount_in_pack_2 != null) && (_printLabel.Ordered_amount != null))
				{
					if (_printLabel.Product?.amount_in_pack_2 > 0)
						_printLabel.Label_amount = (int)Math.Ceiling((decimal)_printLabel.Ordered_amount / _printLabel.Product.amount_in_pack_2);
					else
						_printLabel.Label_amount = (int)_printLabel.Ordered_amount;
				}
			}
			gcPrintLabels.RefreshDataSource();
		}

	}
}
