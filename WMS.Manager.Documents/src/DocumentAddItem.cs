/*
 * Runs production entry for one document position. It binds the position's detail rows to a grid,
 * turns scale readings into numbered lot entries, saves each entry to the backend and prints a
 * matching label. Scale events, the sample button and the repeat-print button all queue
 * InvokeFunction onto the UI thread. InvokeFunction checks the work order and product, asks the
 * backend for the next serial unless it is reprinting, adds the row through
 * UpdateGridAndWriteToDatabase, then builds the label texts and 2D bytes. Grid commits, new
 * weighings and a type N close all save through updateDocumentPosition, which reads whatever
 * _position, _documentHead and _currentPositionDetail hold at that moment. Closing also releases
 * the serial devices and stores the grid layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static WMS.Domain.IFC;
using WMS.Domain.Android.Request;
using Newtonsoft.Json;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Android.Response;
using WMS.Manager.Common.RS232Devices;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Production entry form for one document position. It takes weights from a serial scale, turns
    /// each weight into a lot entry (serial plus date), prints a label with a 2D code on a serial
    /// printer, and saves every entry to the backend at once.
    /// </summary>
    public class DocumentAddItem : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Also used as the form's Name in InitializeComponent. It is the key passed both when
        /// InitGrid restores the grid layout and when the closing handler saves it.
        /// </summary>
        const String FormName = "DocumentAddItem";

        /// <summary>
        /// Each client gets its own service path in the constructor. apiServiceManager serves the
        /// serial-number, product and linked-document lookups, apiServiceAndroidCommon the position
        /// save, and apiServiceAndroidReceive the detail delete.
        /// </summary>
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceManager = null;
        private ApiService apiServiceAndroidCommon = null;
        private ApiService apiServiceAndroidReceive = null;
        /// <summary>
        /// Supplies the device switches, the production line and UserIdx, which is sent as
        /// id_worker with every save and delete.
        /// </summary>
        private Common.Settings.WmsSettings _settings = null;
        private Common.Settings.LocalisedString ls = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl;
        /// <summary>
        /// Filled once by SetHiddenColumns and handed to RenameAndHideColumns in InitGrid.
        /// </summary>
        private List<string> detailsHiddenColumns = new List<string>();
        /// <summary>
        /// Filled with Dictionary.Add, so running SetColumnCaptions a second time on the same form
        /// would throw on the first duplicate key.
        /// </summary>
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// The edited position. Its positionDetailsDataList is the grid's data source, and its
        /// product type decides the grid columns, whether txtAmount is editable and what amount a
        /// save sends.
        /// </summary>
        private DocumentPosition _position = null;
        /// <summary>
        /// Supplies the work order (custom_field_1), the ERP setting id used in every lookup URL,
        /// the head id, the status and the target location for each save.
        /// </summary>
        private DocumentHead _documentHead = null;
        /// <summary>
        /// The detail the next updateDocumentPosition refers to. A new weighing or a committed grid
        /// row sets it, and the save response writes the new detail id back into this same object.
        /// </summary>
        private DocumentPositionDetail _currentPositionDetail = null;
        /// <summary>
        /// Receives the head's earlier position list when the constructor opens a new position and
        /// gives the head an empty list.
        /// </summary>
        private BindingList<DocumentPosition> _documentPositionList = new BindingList<DocumentPosition>();
        /// <summary>
        /// Empty until FillProductToControls runs. Its length fixes where the separator byte and
        /// the later 2D elements land in barcode2D, e.g. a 13-character EAN puts the separator at
        /// index 15.
        /// </summary>
        private string strEAN = "";
        /// <summary>
        /// Null here blocks every weighing and print. Its trimmed text is the tail of every serial
        /// and of the 2D code, and it goes untrimmed into the three lookup URLs.
        /// </summary>
        private string strWorkOrder;
        /// <summary>
        /// Stays null when the scale is disabled in settings or its constructor threw. The closing
        /// handler checks for null before closing it.
        /// </summary>
        private MTOLEDOCtrl ctrlTehtnica;
        /// <summary>
        /// Stays null when the printer is disabled or its constructor threw. The closing handler
        /// checks for null before closing it.
        /// </summary>
        private WMS.Manager.Common.RS232Devices.ZEBRACtrl ctrlPrinter;
        /// <summary>
        /// Read by key: "FORMN_P1_LEN" to "FORMN_P11_LEN" give the label field lengths, and FORMN
        /// is passed to PrintLabel.
        /// </summary>
        private CustomerSpecificSettings.Welrirel nastavitvePrograma = new CustomerSpecificSettings.Welrirel();
        /// <summary>
        /// Five label text fields taken from the product description. A blank is stored as a single
        /// space, so label fields are never empty.
        /// </summary>
        private string[] strParams = new string[5] { " ", " ", " ", " ", " " };
        /// <summary>
        /// Set from the backend on each new weighing. It stays -1 until the first weighing.
        /// </summary>
        private int nextSerialNumber = -1;
        /// <summary>
        /// Four-digit, zero-padded form of the serial number. It prefixes every serial, and repeat
        /// prints read it back from a serial's first four characters.
        /// </summary>
        private string nextSerialNumberPadded;
        /// <summary>
        /// Copied into every new detail row and shown in lblProductionLine. It is empty when the
        /// setting gives nothing.
        /// </summary>
        private string productionLine = "";

        public DocumentAddItem(Common.Settings.WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, DocumentPosition position, DocumentHead documentHead)
        {
            _settings = settings;
            this._mainRibbonControl = ribbonControl;
            // Built before InitializeComponent so that LocaliseFormControls can use it as soon as
            // the controls exist.
            ls = new Common.Settings.LocalisedString(this._settings.CInfo);

            // Must run before anything below that touches a control, including
            // LocaliseFormControls and the device checkboxes.
            InitializeComponent();

            this.apiServiceMasterData = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");
            this.apiServiceManager = new ApiService(this._settings, "/ManagerApi.svc/");
            this.apiServiceAndroidCommon = new ApiService(this._settings, "/AndroidCommonApi.svc/");
            this.apiServiceAndroidReceive = new ApiService(this._settings, "/AndroidReceiveApi.svc/");
            LocaliseFormControls();

            this._position = position;
            this._documentHead = documentHead;
            // Every save request sends _position.id_status, so copying the head status here makes
            // each save carry the head's status.
            this._position.id_status = this._documentHead.Status;
            // An existing position keeps its product fixed. Only that position goes into the
            // head's list while this form is open.
            if (position?.position_id > 0)
            {
                this.txtBtnItemCode.Enabled = false;
                this.txtBtnItemName.Enabled = false;

                this._documentHead.documentPositionList = new BindingList<DocumentPosition>();
                this._documentHead.documentPositionList.Add(position);
            }
            else
            {
                // A new position has no id until the first save returns one. The head's current
                // list is kept aside and the head gets an empty list.
                this._position.position_id = null;
                this._documentPositionList = this._documentHead.documentPositionList;
                this._documentHead.documentPositionList = new BindingList<DocumentPosition>();
            }
            // OK is set from the start, so closing the form any way reports OK to the caller.
            this.DialogResult = DialogResult.OK;
            // An empty custom_field_1 is allowed here. Only null stops weighing later.
            this.strWorkOrder = documentHead.custom_field_1; //delovni nalog
            this.lblWorkOrder.Text = this.strWorkOrder;

            // Each device is optional. If opening one fails, a red checkbox and a message are
            // shown and the form keeps working without it.
            EnableRS232Scale(_settings.RS232ScaleEnabled);
            // The scale is opened before the printer. A failure in either shows its own message
            // box while the constructor is still running.
            EnableRS232Printer(_settings.RS232PrinterEnabled);
            productionLine = _settings.RS232ScaleProductionLine;
            lblProductionLine.Text = productionLine;

            // FillDocumentControls is async void, so the constructor returns before the product
            // lookup finishes. The grid is bound only when that lookup completes or fails.
            FillDocumentControls();
        }

        #region RS232
        /// <summary>
        /// When the setting is off nothing happens, and the checkbox keeps its unchecked designer
        /// state. The designer also disables it, so the user cannot tick it.
        /// </summary>
        private void EnableRS232Printer(bool rS232PrinterEnabled)
        {
            if (rS232PrinterEnabled)
            {
                try
                {
                    // The ZEBRACtrl constructor is the call that can throw, and the checkbox is
                    // ticked only after it returns.
                    this.ctrlPrinter = new Common.RS232Devices.ZEBRACtrl(this._settings);
                    this.cbRS232PrinterActive.Checked = true;
                }
                catch (Exception e)
                {
                    cbRS232PrinterActive.Checked = false;
                    cbRS232PrinterActive.ForeColor = Color.Red;
                    cbRS232PrinterActive.BackColor = Color.Red;
                    XtraMessageBox.Show(string.Format(ls.GetString("DocumentAddItem_PrinterConnectFailure"), e.Message));
                }
            }
        }

        /// <summary>
        /// Same pattern as the printer. The only difference is the event subscription, which exists
        /// only when the control was created.
        /// </summary>
        private void EnableRS232Scale(bool rS232ScaleEnabled)
        {
            if (rS232ScaleEnabled)
            {
                try
                {
                    this.ctrlTehtnica = new Common.MTOLEDOCtrl(this._settings);
                    // Readings reach the form only through this subscription. Without a scale,
                    // weighings come only from the sample, repeat and hidden test buttons.
                    this.ctrlTehtnica.e_WeightReceived += new Common.MTOLEDOCtrl.WeightReceived(ctrlTehtnica_e_WeightReceived);
                    this.cbRS232ScaleActive.Checked = true;
                }
                catch (Exception e)
                {
                    cbRS232ScaleActive.Checked = false;
                    cbRS232ScaleActive.ForeColor = Color.Red;
                    cbRS232ScaleActive.BackColor = Color.Red;
                    XtraMessageBox.Show(string.Format(ls.GetString("DocumentAddItem_PrinterConnectFailure"), e.Message));
                }
            }
        }

        delegate void InvokeDelegate(string strWeight);
        /// <summary>
        /// Called by the scale control, possibly off the UI thread. The dot becomes a comma because
        /// the rest of the pipeline treats the comma as the decimal separator, e.g. "0.568 kg"
        /// becomes "0,568 kg".
        /// </summary>
        private void ctrlTehtnica_e_WeightReceived(string strWeight)
        {
            if (strWeight.IndexOf(".") > -1)
                strWeight = strWeight.Replace(".", ",");

            // The same three-argument action is used by the sample, repeat and test buttons. Only
            // the arguments differ.
            Action<string, bool, bool> action = new Action<string, bool, bool>(InvokeFunction);
            // The form's BeginInvoke runs InvokeFunction on the UI thread, so the serial read does not
            // block the event. Grid updates inside it go back through Invoke.
            BeginInvoke(action, strWeight, false, false);
        }

        /// <summary>
        /// Handles one weighing, one sample print or one repeat print. isSample marks the entry and
        /// label as a sample and skips the low-weight prompt. printRepeat takes the serial, weight
        /// and date from the selected grid row instead of asking for a new serial, and adds no row.
        /// </summary>
        private async void InvokeFunction(string strWeight, bool isSample, bool printRepeat)
        {
            // Eleven label fields, indices 0 to 10. Each one is later cut to its FORMN_P(i+1)_LEN
            // length before printing.
            string[] arrTisk = new string[11];

            // Utils supplies the unit check, the gram conversion, zero padding and the byte
            // copying used below.
            Utils ut = new Utils();

            // Stays 0 until one of the two unit branches sets it. Only a weighing that adds a row
            // puts it into the saved amount.
            float conversion_weight = 0;

            int index = -1;

            try
            {
                // Weighing needs a work order, a product, and a product of lot type K. Otherwise
                // nothing is recorded or printed.
                if (this.strWorkOrder == null)
                {
                    XtraMessageBox.Show("Manjka številka delovnega naloga!\r\nTehtanje je zato onemogočeno!");
                    return;
                }

                if (this._position.product == null)
                {
                    XtraMessageBox.Show("Izdelek ni izbran!\r\nTehtanje je zato onemogočeno!");
                    return;
                }

                if (this._position.product.product_type_id != PRODUCT_TYPE.K)
                {
                    XtraMessageBox.Show("Tehtanje ter tiskanje je omogočeno samo za izdelke, ki se vodijo po LOTih");
                    return;
                }

                //odstranim opis teže
                strWeight = strWeight.ToUpper().Replace("GROSS", "");
                //pretvorba v kg
                //če je kJUNIT:
                if (!ut.CheckUnit(strWeight))
                {
                    // Non-kg readings go through the gram conversion. Kg readings are cut at "KG"
                    // and parsed, and a reading without "KG" is dropped silently.
                    conversion_weight = ut.ConvertGToKg(strWeight);
                    strWeight = conversion_weight.ToString();
                }
                else
                {
                    // Searches the upper-cased text. For "          0,568 KG" the cut and Trim
                    // give "0,568", which float.Parse reads in the current culture.
                    index = strWeight.IndexOf("KG", 0, strWeight.Length);
                    if (index == -1)
                        return;

                    strWeight = strWeight.Substring(0, index);
                    strWeight = strWeight.Trim();
                    // A text float.Parse cannot read throws, and the outer catch shows the generic
                    // message. No row is added and nothing is printed.
                    conversion_weight = float.Parse(strWeight);
                }

                // Weights up to 0.5 kg need confirmation. Samples skip this because their weight
                // string is always zero.
                if (conversion_weight <= 0.5 && !isSample)
                {
                    DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                    args.Caption = "Opozorilo";
                    args.Text = "Pozor! Teža je manjša ali enaka 0,5 kg. Ste prepričani, da želite nadaljevati s tiskom nalepke?";
                    args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                    // Only Yes and Cancel are offered. Cancel ends the call before any serial is
                    // requested, so no number is used up.
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Cancel)
                        return;
                }

                //datum tehtanja
                DateTime datum_tehtanja = DateTime.Now;

                // Date without zero padding for the printed text, e.g. 5.3.2024. The 2D code uses
                // the padded YYMMDD form instead.
                string datum_string = datum_tehtanja.Day + "." + datum_tehtanja.Month + "." + datum_tehtanja.Year;

                if (!printRepeat)
                {
                    // The backend hands out the next number for this setting, product and work
                    // order, so serials do not repeat across workstations. For example, 7 becomes
                    // "0007".
                    this.nextSerialNumber = await this.GetNextSerialNumber(this._documentHead.document_erp_setting_id, this._position.product.product_id, this.strWorkOrder);
                    // PadLeft only adds zeros, so a number with five or more digits keeps its full
                    // width in the serial.
                    this.nextSerialNumberPadded = this.nextSerialNumber.ToString().PadLeft(4, '0');
                }
                else
                {
                    // Repeat print needs a selected row. SortGrid focuses row 0, so after a new
                    // weighing the newest entry is the default.
                    int[] selectedRows = gvDetails.GetSelectedRows();
                    if (selectedRows.Length > 0)
                    {
                        object row = gvDetails.GetRow(selectedRows[0]); //preberem zadnjo izbrano vrstico v gridu
                        // Anything other than a DocumentPositionDetail, including null, ends with
                        // a message. Nothing is printed.
                        if (row != null && row.GetType() == typeof(DocumentPositionDetail))
                        {
                            var rowData = (DocumentPositionDetail)row;
                            // The serial is the padded number followed by the work order, so its
                            // first four characters give back the number. Weight and date also
                            // come from the row, so the reprinted label matches the saved entry.
                            this.nextSerialNumberPadded = rowData.serial.Substring(0, 4);
                            isSample = rowData.is_sample;
                            // The saved decimal amount replaces the scale text. The label weight
                            // and the 2D weight digits therefore follow the stored value.
                            strWeight = rowData.amount.ToString();
                            // A row without serial_due_date makes .Value throw. The outer catch
                            // then shows the generic message and nothing prints.
                            datum_tehtanja = rowData.serial_due_date.Value;
                            datum_string = datum_tehtanja.Day + "." + datum_tehtanja.Month + "." + datum_tehtanja.Year;
                        }
                        else
                        {
                            XtraMessageBox.Show("Napaka v izbrani vrstici");
                            return;
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Izbrana ni nobena vrstica");
                        return;
                    }
                }

                if (!printRepeat)
                {
                    // The new row is added on the UI thread because the grid's BindingList is
                    // bound to the control.
                    _ = this.Invoke((Action)delegate ()
                    {
                        var newDetail = new DocumentPositionDetail();
                        // The float weight becomes the saved decimal amount. Sample rows carry
                        // whatever the zero reading converted to.
                        newDetail.amount = Convert.ToDecimal(conversion_weight);
                        // For example, number "0007" and work order "WO1" give the serial
                        // "0007WO1".
                        newDetail.serial = this.nextSerialNumberPadded + this.strWorkOrder.Trim();
                        // The weighing time is stored as serial_due_date. A repeat print later
                        // reads its date back from here.
                        newDetail.serial_due_date = datum_tehtanja;
                        newDetail.is_sample = isSample;
                        newDetail.production_line = this.productionLine;

                        this.UpdateGridAndWriteToDatabase(newDetail);
                    });
                }

                // Printing depends on the setting alone. The row above is added and saved whether
                // or not a label follows.
                if (_settings.RS232PrinterEnabled)
                {
                    // Sestavljanje datotek za tisk
                    arrTisk[0] = strParams[0] + (isSample ? " - VZOREC" : ""); // Naziv 1
                    arrTisk[1] = strParams[1]; // Naziv 2
                    arrTisk[2] = strParams[2]; // Naziv 3
                    arrTisk[3] = strParams[3]; // Naziv 4
                    arrTisk[4] = this.strWorkOrder; // Delovni nalog
                    arrTisk[5] = strParams[4]; // Sestava
                    arrTisk[6] = strWeight.Replace(".", ",") + " kg"; // Masa
                    arrTisk[7] = datum_string; // Datum tehtanja
                    // Hours and minutes are padded to two digits, so 9:05 prints as "09:05".
                    arrTisk[8] = ut.AddLeadingZeros(datum_tehtanja.Hour.ToString(), 2) + ":" + ut.AddLeadingZeros(datum_tehtanja.Minute.ToString(), 2); // Ura tehtanja
                    // This is the same four-character number that prefixes the serial, so the
                    // label and the saved row share it.
                    arrTisk[9] = nextSerialNumberPadded; // Zaporedna št
                    // Human-readable code: (90) EAN or code, (11) YYMMDD, (310n) weight with n
                    // decimals, padded to six digits, then (21) the serial. For "12,34" the digits
                    // are "1234" and the comma is at index 2, so n = 4 - 2 = 2, giving
                    // "(3102)001234". Without a comma, n is 0: "5" gives "(3100)000005".
                    arrTisk[10] = "(90)" + strEAN + "(11)" + datum_tehtanja.Year.ToString().Substring(2, 2) + ut.AddLeadingZeros(datum_tehtanja.Month.ToString(), 2) + ut.AddLeadingZeros(datum_tehtanja.Day.ToString(), 2) + "(310" + (strWeight.Trim().Replace(",", "").Length - (strWeight.Trim().IndexOf(",") == -1 ? strWeight.Trim().Replace(",", "").Length : strWeight.Trim().IndexOf(","))) + ")" + ut.AddLeadingZeros(strWeight.Replace(",", ""), 6) + "(21)" + arrTisk[9] + strWorkOrder.Trim(); // 2D koda

                    // The length of the text without brackets sizes the byte buffer below.
                    string first2D = arrTisk[10].Replace("(", "");
                    // Only brackets are removed. For a 13-character EAN, work order "WO1", weight
                    // "12,34" and number "0007", first2D is 2+13+27 = 42 characters long.
                    first2D = first2D.Replace(")", "");
                    first2D = first2D.Trim();

                    // One byte more than the text without brackets leaves room for the separator
                    // byte written after the variable-length EAN.
                    byte[] barcode2D = new byte[first2D.Length + 1];
                    // The raw payload starts with the digits of AI 90, then the EAN bytes from
                    // offset 2.
                    barcode2D[0] = System.Convert.ToByte('9');
                    barcode2D[1] = System.Convert.ToByte('0');
                    try
                    {
                        // Whatever StringToByte or CopyToArray throws is rethrown with the EAN in
                        // the message. The outer catch then shows it.
                        ut.CopyToArray(ref barcode2D, ut.StringToByte(strEAN), 2);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("\r\nČrtne kode '{0}' ni mogoče natisniti! Napaka pri konverziji v array: {1} ", strEAN, ex.Message));
                    }
                    // Separator byte right after the EAN, because AI 90 has variable length. The
                    // remaining elements start one position further on.
                    barcode2D[strEAN.Length + 2] = System.Convert.ToByte(6);
                    // The same elements as the readable text, without brackets, starting right
                    // after the separator.
                    ut.CopyToArray(ref barcode2D, ut.StringToByte("11" + datum_tehtanja.Year.ToString().Substring(2, 2) + ut.AddLeadingZeros(datum_tehtanja.Month.ToString(), 2) + ut.AddLeadingZeros(datum_tehtanja.Day.ToString(), 2) + "310" + (strWeight.Trim().Replace(",", "").Length - (strWeight.Trim().IndexOf(",") == -1 ? strWeight.Trim().Replace(",", "").Length : strWeight.Trim().IndexOf(","))) + ut.AddLeadingZeros(strWeight.Replace(",", ""), 6) + "21" + arrTisk[9] + strWorkOrder.Trim()), 2 + strEAN.Length + 1);

                    // Omejitev stevila znakov pri tiskanju
                    for (int i = 0; i < 11; i++)
                    {
                        // Each field is cut to the length set in the program settings,
                        // FORMN_P1_LEN to FORMN_P11_LEN, so the printer form does not overflow.
                        if (arrTisk[i].Length > int.Parse(nastavitvePrograma["FORMN_P" + (i + 1) + "_LEN"].ToString()))
                            arrTisk[i] = arrTisk[i].Substring(0, int.Parse(nastavitvePrograma["FORMN_P" + (i + 1) + "_LEN"].ToString()));
                    }

                    // Called last. A printer error therefore leaves the row already added to the
                    // grid, with its save already started.
                    ctrlPrinter.PrintLabel(nastavitvePrograma.FORMN, arrTisk, barcode2D, 1);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error, a serial-number request error or a printer
                // error, ends in one message. Nothing is retried.
                XtraMessageBox.Show("Napaka pri obdelavi prejetih podatkov tehtnice in tiskanju! Napaka: " +  ex.Message);
                // The catch covers only this method's synchronous part and its awaits. An error
                // inside the save started through Invoke is handled by updateDocumentPosition
                // itself.
                return;
            }
        }
        #endregion

        /// <summary>
        /// Adds the entry, re-sorts, then saves it as the current detail. The detail id comes back
        /// from the save response.
        /// </summary>
        private async void UpdateGridAndWriteToDatabase(DocumentPositionDetail newDetail)
        {
            // Adding to the bound BindingList puts the row into the grid at once. The sort that
            // follows moves it to the top.
            this._position.positionDetailsDataList.Add(newDetail);
            this.SortGrid();
            // Set before the save so the returned detail id is written into this new row and not
            // into an earlier one.
            this._currentPositionDetail = newDetail;
            await updateDocumentPosition();
        }

        /// <summary>
        /// An unknown product is looked up by work order. When found, it is locked so the operator
        /// cannot change it.
        /// </summary>
        private async void FillDocumentControls()
        {
            try
            {
                // A position opened with a product just shows it. Only a position without a
                // product triggers the work-order lookup.
                if (this._position.product != null)
                {
                    FillProductToControls(this._position.product);
                }
                else //ko se zavedemo novega artikla, še nimamo v pozicijah - napolnimo po delovnem nalogu
                {
                    // A failed lookup throws into the catch below. A "null" body gives a null
                    // product, which leaves the controls empty and editable.
                    var product = await GetProductForWorkOrder(this._documentHead.document_erp_setting_id, this.strWorkOrder); //torej pridobi ga iz FORMULA

                    if (product != null)
                    {
                        this._position.product = product;
                        this.FillProductToControls(product);

                        this.txtBtnItemCode.Enabled = false;
                        this.txtBtnItemName.Enabled = false;
                    }
                }
                // sum_amount is shown as is. A position without a sum shows "0".
                this.txtAmount.Text = this._position.sum_amount == null ? "0" : this._position.sum_amount.ToString();
            }
            catch (Exception exc) // verjetno ni bila najdena šifra v izbrani šifrantni knjižnjici - problem je, ker ni podatkov o izdelku
            {
                XtraMessageBox.Show(exc.Message);
            }
            // Runs even after an error, so the grid is always bound.
            InitGrid();
        }

        private void FillProductToControls(Product product)
        {
            // Also runs when a product is picked in the search dialog, so all product-derived
            // fields are refreshed together.
            this.txtBtnItemCode.Text = product.code;
            this.txtBtnItemName.Text = product.name;

            // Falls back to the product code when there is no barcode. The value is used both on
            // screen and in the 2D code.
            if (product.product_barcode_barcode == null || product.product_barcode_barcode.Length == 0)
            {
                // An empty or null barcode falls back to the code, so strEAN is never taken from
                // an empty barcode.
                strEAN = product.code;
            }
            else
            {
                strEAN = product.product_barcode_barcode;
            }
            this.lblStrEanValue.Text = strEAN;

            // Only products of type N take a manually typed total. Other types build the total
            // from grid rows.
            this.txtAmount.ReadOnly = !(product.product_type_id == PRODUCT_TYPE.N);

            FileParser psr = new FileParser();
            // The first five parsed description values fill the label text. Missing or empty
            // values become a single space.
            string[] arrParams = psr.ParseLine(product.description);

            //Minus 2 --> 1 je opis za datum izdelave, ki pri nas ni  v bitni vrednosti in 1 je "sestava", ki učinkuje sicer v opisu, ampak se ročno nastavlja pri tehtanju
            for (int i = 0; i < 5; i++)
            {
                // A null result or one with fewer than five entries fills the remaining slots with
                // a single space.
                if (arrParams != null && (i < arrParams.Length))
                    if (arrParams[i].Length == 0)
                    {
                        strParams[i] = " ";
                    }
                    else
                    {
                        strParams[i] = arrParams[i];
                    }
                else
                    strParams[i] = " ";
            }

            // The designer starts the view read-only. Knowing a product lifts that restriction,
            // and ShowingEditor still limits editing to the new-item row.
            this.gvDetails.OptionsBehavior.ReadOnly = false;
        }

        /// <summary>
        /// Returns the next serial number. Any response other than success throws, which aborts the
        /// weighing.
        /// </summary>
        private async Task<int> GetNextSerialNumber(int documentErpSettingId, object productId, string strWorkOrder)
        {
            // A null productId gives an empty URL segment. The work order is appended as given.
            var response = await apiServiceManager.Client.GetAsync("document/getnextserialforworkorder/" + documentErpSettingId.ToString() + "/" + productId?.ToString() + "/" + strWorkOrder);
            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                // The body is read as a bare JSON integer.
                return JsonConvert.DeserializeObject<int>(responseData);
            }

            throw new Exception("Naslednje serijske številke ni bilo mogoče pridobiti");
        }

        /// <summary>
        /// Throws when the backend does not return success. The caller shows the message.
        /// </summary>
        private async Task<Product> GetProductForWorkOrder(int documentErpSettingId, string strWorkOrder)
        {
            var response = await apiServiceManager.Client.GetAsync("document/getproductforworkorder/" + documentErpSettingId.ToString() + "/" + strWorkOrder);

            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                // A body of "null" deserializes to null, which FillDocumentControls treats as no
                // product found.
                return JsonConvert.DeserializeObject<Product>(responseData);
            }
            throw new Exception("Izdelka za delovni nalog ni mogoče pridobiti");
        }

        private void InitGrid()
        {
            // Bound before the product check, so the grid also shows rows when the product is
            // missing. Type N unbinds it again below.
            gcDetails.DataSource = this._position.positionDetailsDataList;

            if (this._position != null && this._position.product != null)
            {
                List<string> hideCols = new List<string>();
                List<string> showCols = new List<string>();

                // These defaults hold for every type except N, which turns them off again just
                // below.
                this.gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
                this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;

                // Type N has no row details, so serial columns are hidden and rows cannot be
                // added. Type S hides the due date. Types K and E show both.
                if (this._position.product.product_type_id == PRODUCT_TYPE.N)
                {
                    this.gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False; // mora biti zato, da blokira urejanje vrstice ko gre za zapiranje okna!
                    this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                    this.gcDetails.DataSource = null;
                    hideCols.Add("Serial");
                    hideCols.Add("Serial_due_date");
                }
                else if (this._position.product.product_type_id == PRODUCT_TYPE.S)
                {
                    hideCols.Add("Serial_due_date");
                    showCols.Add("Serial");
                }
                else if (this._position.product.product_type_id == PRODUCT_TYPE.K || this._position.product.product_type_id == PRODUCT_TYPE.E)
                {
                    showCols.Add("Serial");
                    showCols.Add("Serial_due_date");
                }

                // Missing columns are skipped, so a type whose column does not exist in the view
                // causes no error.
                for (int i = 0; i < hideCols.Count; i++)
                {
                    if (this.gvDetails.Columns[hideCols[i]] != null)
                    {
                        this.gvDetails.Columns[hideCols[i]].Visible = false;
                        this.gvDetails.Columns[hideCols[i]].OptionsColumn.ShowInCustomizationForm = false;
                        this.gvDetails.Columns[hideCols[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                    }
                }

                for (int i = 0; i < showCols.Count; i++)
                {
                    if (this.gvDetails.Columns[showCols[i]] != null)
                    {
                        this.gvDetails.Columns[showCols[i]].Visible = true;
                        this.gvDetails.Columns[showCols[i]].OptionsColumn.ShowInCustomizationForm = true;
                        this.gvDetails.Columns[showCols[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
                    }
                }
            }

            //Localisation
            const String FORM_NAME = "DocumentAddItem";
            // The layout file name is the view name plus ".xml", e.g. "gvDetails.xml", placed
            // under the form name.
            String gridViewName = this.gvDetails.Name + ".xml";
            String filePathAndName = FORM_NAME + "\\" + gridViewName;

            GridLocalisation gridLoc = new GridLocalisation();
            // Captions and hidden names come from the lists filled by LocaliseFormControls in the
            // constructor, so those lists must be full before the first InitGrid.
            gridLoc.RenameAndHideColumns(this.gvDetails, this.level1ColumnCaptions, this.detailsHiddenColumns, filePathAndName);

            // The stored layout is applied after the type-dependent visibility above.
            gridLoc.InitGrid(this.gcDetails, FormName, gcDetails.Name + ".xml");

            // Set after the grid layout is restored, so a saved layout cannot make these columns
            // editable.
            this.gvDetails.Columns["is_sample"].OptionsColumn.AllowEdit = false;
            this.gvDetails.Columns["production_line"].OptionsColumn.AllowEdit = false;

            // Sorting runs again on every rebind, e.g. after a product change in ShowSearchItem.
            this.SortGrid();
        }

        /// <summary>
        /// Newest entry first. Serials start with the zero-padded number, so a descending text sort
        /// is numeric order within one work order. Row 0 is focused so repeat print picks the
        /// latest row by default.
        /// </summary>
        private void SortGrid()
        {
            // An empty or missing list leaves the sort and focus unchanged.
            if (this._position.positionDetailsDataList != null && this._position.positionDetailsDataList.Count > 0)
            {
                // The paired Begin/EndDataUpdate applies the cleared and new sort in one refresh.
                // The finally block makes sure EndDataUpdate and the refocus run even if the
                // column lookup throws.
                this.gvDetails.BeginDataUpdate();

                try
                {
                    this.gvDetails.ClearSorting();
                    this.gvDetails.Columns["serial"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                finally
                {
                    this.gvDetails.EndDataUpdate();
                    this.gvDetails.FocusedRowHandle = 0;
                }
            }
        }

        #region Form localisation
        /// <summary>
        /// Runs in the constructor after InitializeComponent and before the grid is bound. It fills
        /// the caption and hidden-column lists that InitGrid hands to GridLocalisation.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("DocumentAddItem_FormTitle");
            this.lblAmount.Text = ls.GetString("DocumentAddItem_lblAmount");
            this.lblItemCode.Text = ls.GetString("DocumentAddItem_lblItemCode");
            this.lblItemName.Text = ls.GetString("DocumentAddItem_lblItemName");
            this.lblSerialAndLot.Text = ls.GetString("DocumentAddItem_lblSerialAndLot");
            this.lblWorkOrderTitle.Text = ls.GetString("DocumentAddItem_lblWorkOrderTitle");
            this.lblProductionLineTitle.Text = ls.GetString("DocumentAddItem_lblProductionLineTitle");
            this.cbRS232PrinterActive.Text = ls.GetString("DocumentAddItem_cbRS232PrinterActive");
            this.cbRS232ScaleActive.Text = ls.GetString("DocumentAddItem_cbRS232ScaleActive");

            //Documents details
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case field names, and the values are the localised captions for the
        /// detail columns.
        /// </summary>
        private void SetColumnCaptions()
        {
            //Documents details
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionDetail_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionDetail_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionDetail_AMOUNT"));
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
        }

        /// <summary>
        /// Every name listed here is passed to RenameAndHideColumns when the grid is initialised.
        /// </summary>
        private void SetHiddenColumns()
        {
            //Documents details
            detailsHiddenColumns.Add("ID_DOCUMENT_POSITION");
            detailsHiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            detailsHiddenColumns.Add("DOCUMENT_POSITION");
            detailsHiddenColumns.Add("EXPECTED_AMOUNT");
            detailsHiddenColumns.Add("SERIAL_LOT");
            detailsHiddenColumns.Add("WORKER");
            detailsHiddenColumns.Add("STOCK_FROM");
            detailsHiddenColumns.Add("STOCK_TO");
            detailsHiddenColumns.Add("ID_LOCATION_FROM");
            detailsHiddenColumns.Add("CODE_LOCATION_FROM");
            detailsHiddenColumns.Add("NAME_LOCATION_FROM");
            detailsHiddenColumns.Add("ID_WAREHOUSE_FROM");
            detailsHiddenColumns.Add("CODE_WAREHOUSE_FROM");
            detailsHiddenColumns.Add("NAME_WAREHOUSE_FROM");
            detailsHiddenColumns.Add("IS_SAMPLE");
            detailsHiddenColumns.Add("PRODUCTION_LINE");
        }
        #endregion

        #region Search
        private void txtBtnItemCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Both search boxes open the same dialog, seeded with their own trimmed text.
            ShowSearchItem(this.txtBtnItemCode.Text.Trim());
        }

        private void txtBtnItemName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ShowSearchItem(this.txtBtnItemName.Text.Trim());
        }

        /// <summary>
        /// Picking a different product when one is already set asks first. On yes, the entries are
        /// dropped and the grid is rebuilt.
        /// </summary>
        private void ShowSearchItem(String itemText)
        {
            // The dialog is disposed when the using block ends, so the selected product is copied
            // into _position before then.
            using (var searchItem = new SearchItem(this._settings, itemText, ROW_SELECTION_MODE.SINGLE))
            {
                searchItem.ShowDialog();
                //Check if dialog result is ok and if the selected row is already selected
                if (searchItem.DialogResult == DialogResult.OK && searchItem.SelectedProductList != null && searchItem.SelectedProductList.Count > 0)
                {
                    // A first product, or the same product picked again, takes the else branch
                    // without asking.
                    if (this._position.product != null && this._position.product.product_id != searchItem.SelectedProductList[0].product_id)
                    {
                        DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                        args.Caption = "";
                        args.Text = ls.GetString("DocumentAddItem_ReplaceProduct");
                        args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes)
                        {
                            // The old rows are dropped only in memory. Nothing here deletes them
                            // on the backend.
                            this._position.positionDetailsDataList = new BindingList<DocumentPositionDetail>();
                            this._position.product = searchItem.SelectedProductList[0];
                            this.FillProductToControls(this._position.product);
                            // InitGrid rebinds to the new empty list and applies the column layout
                            // for the new product type.
                            this.InitGrid();
                        }
                    }
                    else
                    {
                        // This branch does not call InitGrid, so the column layout stays as it
                        // was. Type N only unbinds the grid below.
                        this._position.product = searchItem.SelectedProductList[0];
                        this.FillProductToControls(this._position.product);

                        if (this._position.product.product_type_id == PRODUCT_TYPE.N)
                        {
                            this.gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False; // mora biti zato, da blokira urejanje vrstice ko gre za zapiranje okna!
                            this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                            this.gcDetails.DataSource = null;
                        }
                    }
                }
            }
        }
        #endregion

        #region Validating
        /// <summary>
        /// Runs when a grid row is committed. Types S and E with a serial count as 1. Type K with a
        /// serial but no date gets the minimum SQL date, so the save has a value.
        /// </summary>
        private async void gvDetails_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // The amount given to a serial row of type S or E, e.g. a committed row with serial
            // "X1" gets amount 1.
            const int CHECKED_AMOUNT_NUMBER = 1;
            if (this._position.product != null)
            {
                // A blank or whitespace serial leaves the typed amount unchanged.
                if ((this._position.product.product_type_id == PRODUCT_TYPE.S || this._position.product.product_type_id == PRODUCT_TYPE.E) && !string.IsNullOrWhiteSpace(((DocumentPositionDetail)e.Row).serial))
                {
                    ((DocumentPositionDetail)e.Row).amount = CHECKED_AMOUNT_NUMBER;
                }

                if (this._position.product.product_type_id == PRODUCT_TYPE.K && (DocumentPositionDetail)e.Row != null && !String.IsNullOrEmpty(((DocumentPositionDetail)e.Row).serial) && !((DocumentPositionDetail)e.Row).serial_due_date.HasValue)
                { //set serial_due_date to sql minimum date if it's not set
                    ((DocumentPositionDetail)e.Row).serial_due_date = WMS.Domain.IFC.MIN_SQL_DATE_TIME;
                }

                //update sum amount
                decimal sumAmount = 0;
                this._position.sum_amount = sumAmount;

                // The committed row becomes the detail the save refers to.
                this._currentPositionDetail = (DocumentPositionDetail)e.Row;
                // Saves the committed row as the current detail. The response writes the new id
                // into this row, so a later delete can send it to the backend.
                await updateDocumentPosition();
            }
        }
        #endregion

        #region Grid - delete row
        /// <summary>
        /// Delete asks for confirmation. It is ignored while a cell is being edited.
        /// </summary>
        private async void gcDetails_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            // A sender that is not a GridControl, or a grid with no focused view, is ignored.
            if (grid == null || grid.FocusedView == null) return;
            GridView view = grid.FocusedView as GridView;
            // Keys other than Delete, or Delete with no selection or during in-cell editing, pass
            // through to the grid.
            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length != 0 && !view.IsEditing)
            {
                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("DocumentAddItem_MBRemovePositionsConfirmationMessage");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    await DeletePosition(view);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Deleting works only while the document status is 101, and returns false otherwise. Rows
        /// without a database id are only removed from the grid. The others are sent in one request
        /// and removed once it succeeds.
        /// </summary>
        private async Task<Boolean> DeletePosition(GridView view)
        {
            // Holds grid row handles, not database ids, for rows that were never saved.
            List<int> deleteDetailRowsWithoutDbData = new List<int>();
            //Check document status
            if (this._documentHead != null && this._documentHead.Status == 101)
            {
                //Prepare request
                var requestDocumentPositionDetailIds = new RequestDocumentPositionDetailIds();
                List<int> detailIds = new List<int>();
                // Rows are sorted by whether they have a database id. The ids go into one request,
                // and unsaved rows are handled locally.
                for (int i = 0; i < view.GetSelectedRows().Length; i++)
                {
                    DocumentPositionDetail positionDetail = (DocumentPositionDetail)view.GetRow(view.GetSelectedRows()[i]);
                    if (positionDetail != null)
                    {
                        if (!positionDetail.document_position_detail_id.HasValue)
                        {
                            deleteDetailRowsWithoutDbData.Add(view.GetSelectedRows()[i]);

                        }
                        else
                        {
                            detailIds.Add((int)positionDetail.document_position_detail_id);
                        }
                    }
                }

                //Delete rows without database data
                deleteDetailRowsWithoutDbData.ForEach(x => view.DeleteRow(x));

                //Call api DocumentPosition if there are some details to delete
                if (detailIds.Count > 0)
                {
                    requestDocumentPositionDetailIds.documentPositionDetailIds = detailIds;
                    requestDocumentPositionDetailIds.id_worker = _settings.UserIdx;
                    // The backend request names the worker and the head as well as the detail ids.
                    requestDocumentPositionDetailIds.id_document_head = this._documentHead.document_head_id;

                    await deleteDocumentPositionDetail(requestDocumentPositionDetailIds, view);
                }
                // true means the status allowed the delete. It says nothing about whether the
                // backend request succeeded.
                return true;
            }
            return false;
        }
        #endregion


        #region Search on enter key
        private void SearchOnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ShowSearchItem((sender as DevExpress.XtraEditors.ButtonEdit).Text.Trim());
            }
        }
        #endregion
        #region Form closing
        /// <summary>
        /// The async handler cannot hold the close open while it awaits. For type N with a non-zero
        /// amount, closing is cancelled, the amount is saved, and then the form closes again with
        /// this handler removed, so it does not run twice.
        /// </summary>
        private async void DocumentListAddItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            //close tehtnica
            if (this.ctrlTehtnica != null)
                if (this.ctrlTehtnica.OnLine())
                    this.ctrlTehtnica.Close();

            if (this.ctrlPrinter != null)
                if (this.ctrlPrinter.OnLine())
                    this.ctrlPrinter.Close();

            // Stays 0 when no product is set. For other types it is parsed but used only in the
            // type N check.
            decimal amount = 0;

            // The filter is cleared first so that the stored layout does not reopen with a filter
            // applied.
            this.gvDetails.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcDetails, FormName, this.gcDetails.Name + ".xml");

            if (this._position != null && this._position.product != null)
            {
                // Text TryParse cannot read leaves 0, so a type N position then closes without a
                // save.
                decimal.TryParse(this.txtAmount.Text, out amount);

                // Kept so the same form can be closed again after the await.
                XtraForm closeAwait = ((XtraForm)sender);

                if (this._position.product.product_type_id == PRODUCT_TYPE.N && amount != 0)
                {
                    e.Cancel = true;
                }

                if ((this._position.product.product_type_id == PRODUCT_TYPE.N && amount != 0))
                {
                    await this.updateDocumentPosition();
                    this.FormClosing -= DocumentListAddItem_FormClosing;
                    // The second close skips device closing and layout saving as well, because
                    // those steps live in this handler.
                    closeAwait.Close();
                }
            }
        }
        #endregion

        #region Calculate serial amount sum
        /// <summary>
        /// Sums row amounts, skipping null rows and null amounts. An empty or null list gives 0.
        /// </summary>
        private decimal getSumAmount(BindingList<DocumentPositionDetail> detailList)
        {
            // For amounts 1.5, null and 2 the result is 3.5. A null list, an empty list or null
            // rows add nothing.
            decimal sum = 0;
            if (detailList != null && detailList.Count > 0)
            {
                foreach (var detail in detailList)
                {
                    if (detail != null && detail.amount != null)
                    {
                        sum += (decimal)detail.amount;
                    }
                }
            }
            return sum;
        }
        #endregion

        #region API
        /// <summary>
        /// Rows are removed from the grid only after the backend accepts the delete. On an error
        /// the rows stay.
        /// </summary>
        private async Task<ResponseDocumentPositionDetail> deleteDocumentPositionDetail(RequestDocumentPositionDetailIds requestDocumentPositionDetailIds, GridView view)
        {

            ResponseDocumentPositionDetail responseDocumentPositionDetail = null;

            try
            {
                // The busy cursor is reset on each path below: success, error status and
                // exception.
                this.Cursor = Cursors.AppStarting;
                // One POST carries all selected saved ids, so the backend accepts or rejects them
                // together.
                var response = await apiServiceAndroidReceive.Client.PostAsJsonAsync("document_position_details/detail_id_list", requestDocumentPositionDetailIds);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    responseDocumentPositionDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);

                    // Runs only after success. Rows whose ids were sent stay in the grid when the
                    // status is not a success.
                    view.DeleteSelectedRows();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // Only the error code is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deleteDocumentPositionDetail"));
                this.Cursor = Cursors.Default;
            }
            // Null on any failure. DeletePosition does not look at the result.
            return responseDocumentPositionDetail;
        }

        /// <summary>
        /// Saves the current detail into the position. The amount sent depends on type: N sends the
        /// change from the stored sum, S always sends 1, others send the current detail's amount or
        /// 0.
        /// </summary>
        private async Task<ResponseDocumentPositionDetail> updateDocumentPosition()
        {
            ResponseDocumentPositionDetail responseDetail = null;

            try
            {
                // Without a detail list nothing is sent and null is returned.
                if (_position?.positionDetailsDataList != null)
                {

                    var requestPosition = new RequestDocumentPosition();

                    requestPosition.id_worker = _settings.UserIdx;
                    requestPosition.id_status = _position.id_status;

                    // Null for a new position. The id from the first successful response is stored
                    // below and sent with every later save.
                    requestPosition.id = _position.position_id;
                    // Null for a detail that has never been saved, such as a fresh weighing.
                    requestPosition.document_position_detail_id = _currentPositionDetail?.document_position_detail_id;

                    // With no product, reading product_type_id throws. The catch shows the message
                    // and nothing is sent.
                    if (_position.product.product_type_id == PRODUCT_TYPE.N)
                    {
                        decimal amount = Decimal.Zero;

                        decimal.TryParse(txtAmount.Text, out amount);

                        decimal oldAmount = _position?.sum_amount ?? Decimal.Zero;

                        // The difference, not the total, is sent. For example, a stored 10 and a
                        // typed 12 send 2.
                        requestPosition.new_amount = amount - oldAmount;
                    }
                    else if (_position.product.product_type_id == PRODUCT_TYPE.S)
                    {
                        requestPosition.new_amount = 1;
                    }
                    else
                    {
                        // For types K and E this is the weighed or typed amount of the current
                        // row, e.g. 12.34 for a 12.34 kg weighing.
                        requestPosition.new_amount = _currentPositionDetail?.amount ?? Decimal.Zero;
                    }

                    requestPosition.id_document_head = _documentHead.document_head_id;
                    requestPosition.id_product = _position.product.product_id;
                    requestPosition.id_location_from = null; //from request is allways null - set on API side
                    // The target location always comes from the head, whatever detail is being
                    // saved.
                    requestPosition.id_location_to = _documentHead.location_to.location_id;

                    if (_currentPositionDetail != null)
                    {
                        // Serial, due date, sample flag and line are taken only from the current
                        // detail. A type N close with no detail sends none of them.
                        if(_currentPositionDetail.serial != null)
                        {
                            requestPosition.serial = _currentPositionDetail.serial;
                        }

                        requestPosition.serial_due_date_dt = _currentPositionDetail?.serial_due_date; //may be null

                        requestPosition.is_sample = _currentPositionDetail.is_sample;

                        requestPosition.production_line = _currentPositionDetail.production_line;
                    }

                    this.Cursor = Cursors.AppStarting;
                    var response = await apiServiceAndroidCommon.Client.PostAsJsonAsync("document_position/position", requestPosition);
                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // An empty or "null" body leaves responseDetail null. The flag check below
                        // then throws into the catch.
                        responseDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);

                        // When the backend removed the parent position, its ids are not copied
                        // back.
                        if (!responseDetail.parentPositionDeleted)
                        {
                            // The first save returns the position id. After that the product can
                            // no longer be changed.
                            this._position.position_id = responseDetail.id_document_position;
                            if (this._currentPositionDetail != null)
                            {
                                // The id goes into the same object the grid shows, so that row can
                                // later be deleted by id.
                                this._currentPositionDetail.document_position_detail_id = responseDetail.id;
                            }
                            // After the first accepted save the product is locked, just as when
                            // the form opens on an existing position.
                            this.txtBtnItemCode.Enabled = false;
                            this.txtBtnItemName.Enabled = false;
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                this.Cursor = Cursors.Default;
            }

            // Null on any failure. The shown callers await the save but ignore the result.
            return responseDetail;
        }
        #endregion
        /// <summary>
        /// Sample print: the fixed zero weight string records and prints a sample entry without a
        /// low-weight prompt.
        /// </summary>
        private void btnPrintSample_Click(object sender, EventArgs e) // tiskanje vzorca
        {
            // Runs the same steps as a scale reading. The zero weight and isSample true give a
            // sample row with a sample label.
            Action<string, bool, bool> action = new Action<string, bool, bool>(InvokeFunction);
            BeginInvoke(action, "gross          0,0 kg", true, false);
        }

        /// <summary>
        /// Repeat print: the weight string is replaced with the selected row's values.
        /// </summary>
        private void btnRepeatPrint_Click(object sender, EventArgs e) // ponovni tisk
        {
            Action<string, bool, bool> action = new Action<string, bool, bool>(InvokeFunction);
            // isSample is passed as true only to skip the low-weight prompt. The selected row's
            // own flag replaces it before printing.
            BeginInvoke(action, "0,0 kg", true, true);
        }

        /// <summary>
        /// Only the new-item row is editable. Saved rows are read-only in the grid.
        /// </summary>
        private void gvDetails_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Editors open only on the new-item row. Any saved row cancels the editor, so
            // committed values cannot change in place.
            if (this.gvDetails.FocusedRowHandle == GridControl.NewItemRowHandle)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private async void btnAllDocumentsOnWorkOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is requested for the head's ERP setting and work order.
                var linkedDocuments = await getDocumentsOnWorkOrder(this._documentHead.document_erp_setting_id, this.strWorkOrder);

                // Each returned entry appears on its own line. Null means the backend did not
                // return success.
                if (linkedDocuments != null)
                    XtraMessageBox.Show(String.Join("\n", linkedDocuments), "Delovni nalog " + this.strWorkOrder + " - povezani dokumenti");
                else
                    XtraMessageBox.Show("Seznama dokumentov povezanih z delovnim nalogom ni bilo mogoče pridobiti");
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }

        private async Task<List<string>> getDocumentsOnWorkOrder(int documentErpSettingId, string strWorkOrder)
        {
            // Unlike the serial and product lookups, this one returns null on a non-success status
            // instead of throwing.
            var response = await apiServiceManager.Client.GetAsync("document/getdocumentheadsforworkorder/" + documentErpSettingId.ToString() + "/" + strWorkOrder);
            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<List<string>>(responseData);
            }

            return null;
        }

        /// <summary>
        /// Hidden test button that feeds a fixed reading through the same path as the scale.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Uses the same dot-to-comma step as ctrlTehtnica_e_WeightReceived, so it tests the
            // path a real reading takes.
            String strWeight = "gross          0.568 kg";

            if (strWeight.IndexOf(".") > -1)
                strWeight = strWeight.Replace(".", ",");

            Action<string, bool, bool> action = new Action<string, bool, bool>(InvokeFunction);
            BeginInvoke(action, strWeight, false, false);
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. The serial devices are closed in the
            // closing handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Created by the designer when the form has components to track. Dispose skips it while it
        /// is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the starting state that the code above relies on. The view starts read-only, not
        /// editable and without added rows, and the device checkboxes are disabled so only code can
        /// tick them. It also wires FormClosing, ValidateRow, ShowingEditor, ProcessGridKey, the
        /// button clicks and the Enter-key search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentAddItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlPositionDetails = new DevExpress.XtraEditors.PanelControl();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblSerialAndLot = new DevExpress.XtraEditors.LabelControl();
            this.pnlPosition = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSample = new DevExpress.XtraEditors.SimpleButton();
            this.btnRepeatPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblStrEanValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStrEanTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnAllDocumentsOnWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lblWorkOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblWorkOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblProductionLine = new DevExpress.XtraEditors.LabelControl();
            this.lblProductionLineTitle = new DevExpress.XtraEditors.LabelControl();
            this.cbRS232ScaleActive = new System.Windows.Forms.CheckBox();
            this.cbRS232PrinterActive = new System.Windows.Forms.CheckBox();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemName = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemName = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemCode = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).BeginInit();
            this.pnlPositionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).BeginInit();
            this.pnlPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.pnlPositionDetails);
            this.panelControl1.Controls.Add(this.pnlPosition);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(758, 551);
            this.panelControl1.TabIndex = 0;
            // 
            // pnlPositionDetails
            // 
            this.pnlPositionDetails.Controls.Add(this.gcDetails);
            this.pnlPositionDetails.Controls.Add(this.lblSerialAndLot);
            this.pnlPositionDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPositionDetails.Location = new System.Drawing.Point(2, 262);
            this.pnlPositionDetails.Name = "pnlPositionDetails";
            this.pnlPositionDetails.Size = new System.Drawing.Size(754, 287);
            this.pnlPositionDetails.TabIndex = 6;
            // 
            // gcDetails
            // 
            this.gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetails.Location = new System.Drawing.Point(2, 25);
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.Size = new System.Drawing.Size(750, 260);
            this.gcDetails.TabIndex = 1;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            this.gcDetails.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcDetails_ProcessGridKey);
            // 
            // gvDetails
            // 
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetails.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetails.OptionsBehavior.Editable = false;
            this.gvDetails.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gvDetails.OptionsBehavior.ReadOnly = true;
            this.gvDetails.OptionsNavigation.AutoFocusNewRow = true;
            this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvDetails_ShowingEditor);
            this.gvDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvDetails_ValidateRow);
            // 
            // lblSerialAndLot
            // 
            this.lblSerialAndLot.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSerialAndLot.Location = new System.Drawing.Point(2, 2);
            this.lblSerialAndLot.Name = "lblSerialAndLot";
            this.lblSerialAndLot.Padding = new System.Windows.Forms.Padding(100, 5, 5, 5);
            this.lblSerialAndLot.Size = new System.Drawing.Size(171, 23);
            this.lblSerialAndLot.TabIndex = 0;
            this.lblSerialAndLot.Text = "Lot / Serijske:";
            // 
            // pnlPosition
            // 
            this.pnlPosition.Controls.Add(this.panelControl6);
            this.pnlPosition.Controls.Add(this.panelControl3);
            this.pnlPosition.Controls.Add(this.panelControl5);
            this.pnlPosition.Controls.Add(this.panelControl4);
            this.pnlPosition.Controls.Add(this.panelControl2);
            this.pnlPosition.Controls.Add(this.panelControl7);
            this.pnlPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPosition.Location = new System.Drawing.Point(2, 2);
            this.pnlPosition.Name = "pnlPosition";
            this.pnlPosition.Padding = new System.Windows.Forms.Padding(100, 10, 100, 10);
            this.pnlPosition.Size = new System.Drawing.Size(754, 260);
            this.pnlPosition.TabIndex = 2;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.simpleButton1);
            this.panelControl6.Controls.Add(this.btnPrintSample);
            this.panelControl6.Controls.Add(this.btnRepeatPrint);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(102, 204);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl6.Size = new System.Drawing.Size(550, 53);
            this.panelControl6.TabIndex = 6;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.Location = new System.Drawing.Point(176, 7);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(116, 40);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "Natisni TEST";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnPrintSample
            // 
            this.btnPrintSample.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPrintSample.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintSample.ImageOptions.SvgImage")));
            this.btnPrintSample.Location = new System.Drawing.Point(298, 7);
            this.btnPrintSample.Name = "btnPrintSample";
            this.btnPrintSample.Size = new System.Drawing.Size(116, 40);
            this.btnPrintSample.TabIndex = 6;
            this.btnPrintSample.Text = "Natisni vzorec";
            this.btnPrintSample.Click += new System.EventHandler(this.btnPrintSample_Click);
            // 
            // btnRepeatPrint
            // 
            this.btnRepeatPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRepeatPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRepeatPrint.ImageOptions.SvgImage")));
            this.btnRepeatPrint.Location = new System.Drawing.Point(420, 6);
            this.btnRepeatPrint.Name = "btnRepeatPrint";
            this.btnRepeatPrint.Size = new System.Drawing.Size(123, 40);
            this.btnRepeatPrint.TabIndex = 5;
            this.btnRepeatPrint.Text = "Ponovno natisni";
            this.btnRepeatPrint.Click += new System.EventHandler(this.btnRepeatPrint_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblStrEanValue);
            this.panelControl3.Controls.Add(this.lblStrEanTitle);
            this.panelControl3.Controls.Add(this.btnAllDocumentsOnWorkOrder);
            this.panelControl3.Controls.Add(this.lblWorkOrder);
            this.panelControl3.Controls.Add(this.lblWorkOrderTitle);
            this.panelControl3.Controls.Add(this.lblProductionLine);
            this.panelControl3.Controls.Add(this.lblProductionLineTitle);
            this.panelControl3.Controls.Add(this.cbRS232ScaleActive);
            this.panelControl3.Controls.Add(this.cbRS232PrinterActive);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(102, 131);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl3.Size = new System.Drawing.Size(550, 73);
            this.panelControl3.TabIndex = 4;
            // 
            // lblStrEanValue
            // 
            this.lblStrEanValue.Location = new System.Drawing.Point(66, 8);
            this.lblStrEanValue.Name = "lblStrEanValue";
            this.lblStrEanValue.Size = new System.Drawing.Size(4, 13);
            this.lblStrEanValue.TabIndex = 9;
            this.lblStrEanValue.Text = "/";
            // 
            // lblStrEanTitle
            // 
            this.lblStrEanTitle.Location = new System.Drawing.Point(7, 7);
            this.lblStrEanTitle.Name = "lblStrEanTitle";
            this.lblStrEanTitle.Size = new System.Drawing.Size(53, 13);
            this.lblStrEanTitle.TabIndex = 8;
            this.lblStrEanTitle.Text = "EAN/Code:";
            // 
            // btnAllDocumentsOnWorkOrder
            // 
            this.btnAllDocumentsOnWorkOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAllDocumentsOnWorkOrder.Location = new System.Drawing.Point(318, 30);
            this.btnAllDocumentsOnWorkOrder.Name = "btnAllDocumentsOnWorkOrder";
            this.btnAllDocumentsOnWorkOrder.Size = new System.Drawing.Size(28, 20);
            this.btnAllDocumentsOnWorkOrder.TabIndex = 7;
            this.btnAllDocumentsOnWorkOrder.Text = "...";
            this.btnAllDocumentsOnWorkOrder.Click += new System.EventHandler(this.btnAllDocumentsOnWorkOrder_Click);
            // 
            // lblWorkOrder
            // 
            this.lblWorkOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkOrder.Location = new System.Drawing.Point(244, 52);
            this.lblWorkOrder.Name = "lblWorkOrder";
            this.lblWorkOrder.Size = new System.Drawing.Size(4, 13);
            this.lblWorkOrder.TabIndex = 5;
            this.lblWorkOrder.Text = "/";
            // 
            // lblWorkOrderTitle
            // 
            this.lblWorkOrderTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkOrderTitle.Location = new System.Drawing.Point(244, 33);
            this.lblWorkOrderTitle.Name = "lblWorkOrderTitle";
            this.lblWorkOrderTitle.Size = new System.Drawing.Size(68, 13);
            this.lblWorkOrderTitle.TabIndex = 4;
            this.lblWorkOrderTitle.Text = "Delovni nalog:";
            // 
            // lblProductionLine
            // 
            this.lblProductionLine.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductionLine.Location = new System.Drawing.Point(318, 8);
            this.lblProductionLine.Name = "lblProductionLine";
            this.lblProductionLine.Size = new System.Drawing.Size(4, 13);
            this.lblProductionLine.TabIndex = 3;
            this.lblProductionLine.Text = "/";
            // 
            // lblProductionLineTitle
            // 
            this.lblProductionLineTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductionLineTitle.Location = new System.Drawing.Point(231, 7);
            this.lblProductionLineTitle.Name = "lblProductionLineTitle";
            this.lblProductionLineTitle.Size = new System.Drawing.Size(81, 13);
            this.lblProductionLineTitle.TabIndex = 2;
            this.lblProductionLineTitle.Text = "Proizvodna linija:";
            // 
            // cbRS232ScaleActive
            // 
            this.cbRS232ScaleActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbRS232ScaleActive.AutoSize = true;
            this.cbRS232ScaleActive.Enabled = false;
            this.cbRS232ScaleActive.Location = new System.Drawing.Point(420, 6);
            this.cbRS232ScaleActive.Name = "cbRS232ScaleActive";
            this.cbRS232ScaleActive.Size = new System.Drawing.Size(105, 17);
            this.cbRS232ScaleActive.TabIndex = 1;
            this.cbRS232ScaleActive.Text = "Tehtnica aktivna";
            this.cbRS232ScaleActive.UseVisualStyleBackColor = true;
            // 
            // cbRS232PrinterActive
            // 
            this.cbRS232PrinterActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbRS232PrinterActive.AutoSize = true;
            this.cbRS232PrinterActive.Enabled = false;
            this.cbRS232PrinterActive.Location = new System.Drawing.Point(420, 36);
            this.cbRS232PrinterActive.Name = "cbRS232PrinterActive";
            this.cbRS232PrinterActive.Size = new System.Drawing.Size(103, 17);
            this.cbRS232PrinterActive.TabIndex = 0;
            this.cbRS232PrinterActive.Text = "Tiskalnik aktiven";
            this.cbRS232PrinterActive.UseVisualStyleBackColor = true;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblAmount);
            this.panelControl5.Controls.Add(this.txtAmount);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(102, 103);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl5.Size = new System.Drawing.Size(550, 28);
            this.panelControl5.TabIndex = 3;
            // 
            // lblAmount
            // 
            this.lblAmount.Appearance.Options.UseTextOptions = true;
            this.lblAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Location = new System.Drawing.Point(4, 4);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(3);
            this.lblAmount.Size = new System.Drawing.Size(308, 20);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "Količina:";
            // 
            // txtAmount
            // 
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtAmount.Location = new System.Drawing.Point(312, 4);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(234, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lblItemName);
            this.panelControl4.Controls.Add(this.txtBtnItemName);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(102, 75);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl4.Size = new System.Drawing.Size(550, 28);
            this.panelControl4.TabIndex = 2;
            // 
            // lblItemName
            // 
            this.lblItemName.Appearance.Options.UseTextOptions = true;
            this.lblItemName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Location = new System.Drawing.Point(4, 4);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Padding = new System.Windows.Forms.Padding(3);
            this.lblItemName.Size = new System.Drawing.Size(308, 20);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "Naziv:";
            // 
            // txtBtnItemName
            // 
            this.txtBtnItemName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemName.Location = new System.Drawing.Point(312, 4);
            this.txtBtnItemName.Name = "txtBtnItemName";
            this.txtBtnItemName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBtnItemName.Size = new System.Drawing.Size(234, 20);
            this.txtBtnItemName.TabIndex = 1;
            this.txtBtnItemName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnItemName_ButtonClick);
            this.txtBtnItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblItemCode);
            this.panelControl2.Controls.Add(this.txtBtnItemCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(102, 47);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl2.Size = new System.Drawing.Size(550, 28);
            this.panelControl2.TabIndex = 1;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Appearance.Options.UseTextOptions = true;
            this.lblItemCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCode.Location = new System.Drawing.Point(4, 4);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Padding = new System.Windows.Forms.Padding(3);
            this.lblItemCode.Size = new System.Drawing.Size(308, 20);
            this.lblItemCode.TabIndex = 0;
            this.lblItemCode.Text = "Šifra artikla:";
            // 
            // txtBtnItemCode
            // 
            this.txtBtnItemCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemCode.Location = new System.Drawing.Point(312, 4);
            this.txtBtnItemCode.Name = "txtBtnItemCode";
            this.txtBtnItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBtnItemCode.Size = new System.Drawing.Size(234, 20);
            this.txtBtnItemCode.TabIndex = 1;
            this.txtBtnItemCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnItemCode_ButtonClick);
            this.txtBtnItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.lblTitle);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(102, 12);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(550, 35);
            this.panelControl7.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 31);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Proizvodnja";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DocumentAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 551);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = DocumentAddItem.FormName;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj/Uredi artikel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentListAddItem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).EndInit();
            this.pnlPositionDetails.ResumeLayout(false);
            this.pnlPositionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).EndInit();
            this.pnlPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Its data source is _position.positionDetailsDataList, except for type N, where it is set
        /// to null.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcDetails;
        /// <summary>
        /// The view whose sorting, focus, selection and editing rules the code changes at run time.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPosition;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblItemName;
        /// <summary>
        /// Disabled once a product is locked, which also blocks the search from this box.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemName;
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPositionDetails;
        private DevExpress.XtraEditors.LabelControl lblSerialAndLot;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        /// <summary>
        /// Read-only except for type N, where its text is the total that a save compares with
        /// sum_amount.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl lblWorkOrder;
        private DevExpress.XtraEditors.LabelControl lblWorkOrderTitle;
        private DevExpress.XtraEditors.LabelControl lblProductionLine;
        private DevExpress.XtraEditors.LabelControl lblProductionLineTitle;
        /// <summary>
        /// Shows whether the scale opened. It turns red when opening failed.
        /// </summary>
        private System.Windows.Forms.CheckBox cbRS232ScaleActive;
        private System.Windows.Forms.CheckBox cbRS232PrinterActive;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        /// <summary>
        /// Starts a sample weighing through InvokeFunction.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnPrintSample;
        /// <summary>
        /// Reprints the label of the selected grid row without adding a row.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRepeatPrint;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Opens the list of documents linked to the work order.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAllDocumentsOnWorkOrder;
        /// <summary>
        /// The hidden test button that feeds a fixed reading into InvokeFunction.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// Shows strEAN, or "/" until a product is filled in.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblStrEanValue;
        private DevExpress.XtraEditors.LabelControl lblStrEanTitle;
        #endregion
    }
}
