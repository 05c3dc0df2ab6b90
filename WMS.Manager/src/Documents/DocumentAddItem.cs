/*
 * Records production output for one document position. It shows the product tied to the work
 * order, and turns each weight reading from a serial scale into a lot row that is saved to the
 * server and printed as a label. A weight travels from the scale event through BeginInvoke into
 * InvokeFunction, which checks the work order and product, converts the reading to kilograms,
 * fetches the next serial number, adds a DocumentPositionDetail to the grid and then builds the
 * label fields and barcode bytes for the printer. Grid row validation, new weighings and closing
 * with a typed amount all set _currentPositionDetail or txtAmount, then post through
 * updateDocumentPosition, which writes the returned ids back so later posts update the same
 * records. FillProductToControls must run before printing, because it fills strEAN and strParams.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.ComponentModel;
using WMS.Manager.Common.RS232Devices;
using System.Linq;
using static WMS.Domain.IFC;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class DocumentAddItem : XtraForm
    {
        #region Fields

        /// <summary>
        /// Used as the folder name under which the grid layout XML is loaded in InitGrid and saved
        /// in FormClosing.
        /// </summary>
        private const string FormName = "DocumentAddItem";

        /// <summary>
        /// One client per service path. The paths are set in the constructor, and each call below
        /// uses the client for its endpoint.
        /// </summary>
        private ApiService apiServiceMasterData;
        private ApiService apiServiceManager;
        private ApiService apiServiceAndroidCommon;
        private ApiService apiServiceAndroidReceive;

        private WmsSettings _settings;
        private LocalisedString ls;

        private RibbonControl _mainRibbonControl;

        /// <summary>
        /// Upper-case column names that GridLocalisation.RenameAndHideColumns hides.
        /// SetHiddenColumns fills the list once from the constructor.
        /// </summary>
        private List<string> detailsHiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-case column names to localised captions for RenameAndHideColumns. Entries are
        /// added with Dictionary.Add, so filling it twice would throw on the repeated keys.
        /// </summary>
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The position being edited or created. Its product, details list, id and sum are read and
        /// written throughout the form.
        /// </summary>
        private DocumentPosition _position = null;
        private DocumentHead _documentHead = null;
        private DocumentPositionDetail _currentPositionDetail = null;
        /// <summary>
        /// Keeps the head's earlier position list when a new position is started, because the
        /// constructor gives the head a fresh empty list.
        /// </summary>
        private BindingList<DocumentPosition> _documentPositionList = new BindingList<DocumentPosition>();

        /// <summary>
        /// Holds the product barcode, or the product code when there is no barcode. It stays empty
        /// until FillProductToControls runs and becomes the first part of the printed code.
        /// </summary>
        private string strEAN = "";
        /// <summary>
        /// Taken from the head's custom_field_1. When it is null, weighing is refused in
        /// InvokeFunction.
        /// </summary>
        private string strWorkOrder;
        /// <summary>
        /// Stays null when the scale is disabled in settings or failed to open. FormClosing checks
        /// for null before it closes the device.
        /// </summary>
        private MTOLEDOCtrl ctrlTehtnica = null;
        private ZEBRACtrl ctrlPrinter = null;

        /// <summary>
        /// Supplies the label form name FORMN and the per-field length limits under the keys
        /// FORMN_P1_LEN to FORMN_P11_LEN that the print step reads.
        /// </summary>
        Welrirel nastavitvePrograma = new Welrirel();

        /// <summary>
        /// Five label text fields parsed from the product description. Each starts as a single
        /// space, so an absent field still prints as a blank.
        /// </summary>
        string[] strParams = new string[] { " ", " ", " ", " ", " " };

        /// <summary>
        /// Is -1 until the first weighing fetches a number from the server.
        /// </summary>
        int nextSerialNumber = -1;
        /// <summary>
        /// The serial number padded to four digits. It is set either by a fresh fetch or, on a
        /// repeat print, from the first four characters of the selected row's serial.
        /// </summary>
        string nextSerialNumberPadded;
        string productionLine = "";

        private delegate void InvokeDelegate(string strWeight);

        #endregion

        /// <summary>
        /// LocaliseFormControls runs after InitializeComponent because it writes to the designer's
        /// labels. It also fills the caption and hidden-column lists that InitGrid reads later,
        /// from FillDocumentControls.
        /// </summary>
        public DocumentAddItem(WmsSettings settings, RibbonControl ribbonControl, DocumentPosition position, DocumentHead documentHead)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceAndroidCommon = new ApiService(_settings, "/AndroidCommonApi.svc/");
            apiServiceAndroidReceive = new ApiService(_settings, "/AndroidReceiveApi.svc/");
            LocaliseFormControls();

            _position = position;
            _documentHead = documentHead;
            // The position takes the head's status, and updateDocumentPosition sends it as
            // id_status.
            _position.id_status = _documentHead.Status;

            // ce pozicija ze obstaja (ker se ureja), zamrznemo kontrole za vnos
            if (position?.position_id > 0)
            {
                // ker urejamo, ne moremo menjat podatkovne kartice
                txtBtnItemCode.Enabled = false;
                // When editing, the head's list holds just this position.
                txtBtnItemName.Enabled = false;
                _documentHead.documentPositionList = new BindingList<DocumentPosition>();
                _documentHead.documentPositionList.Add(position);
            }
            else
            {
                // novi vnos - mora bit null da se v bazi zapiše novi vnos
                _position.position_id = null;
                // shranimo trenutne v pomožno in resetamo trenutne
                _documentPositionList = _documentHead.documentPositionList;
                // For a new entry the head's list is emptied. The earlier list stays in
                // _documentPositionList.
                _documentHead.documentPositionList = new BindingList<DocumentPosition>();
            }

            // Set up front, so the form reports OK however it is closed.
            DialogResult = DialogResult.OK;

            strWorkOrder = documentHead.custom_field_1;

            lblWorkOrder.Text = strWorkOrder;

            // Each device is opened only when its setting is on. A failure leaves the controller
            // null, shows a red checkbox and displays a message instead of throwing.
            EnableRS232Scale(_settings.RS232ScaleEnabled);
            EnableRS232Printer(_settings.RS232PrinterEnabled);

            productionLine = _settings.RS232ScaleProductionLine;
            lblProductionLine.Text = productionLine;

            // FillDocumentControls is async void, so the work-order product lookup and InitGrid
            // may finish after the constructor has returned.
            FillDocumentControls();
        }

        /// <summary>
        /// Creating ZEBRACtrl opens the printer. If it throws, the form stays usable and only the
        /// checkbox and a message show the failure.
        /// </summary>
        private void EnableRS232Printer(bool rS232PrinterEnabled)
        {
            if (rS232PrinterEnabled)
            {
                try
                {
                    ctrlPrinter = new ZEBRACtrl(_settings);
                    cbRS232PrinterActive.Checked = true;
                }
                catch (Exception exError)
                {
                    cbRS232PrinterActive.Checked = false;
                    cbRS232PrinterActive.ForeColor = System.Drawing.Color.Red;
                    cbRS232PrinterActive.BackColor = System.Drawing.Color.Red;
                    XtraMessageBox.Show(string.Format(ls.GetString("DocumentAddItem_PrinterConnectFailure"), exError.Message));
                }
            }
        }

        /// <summary>
        /// The scale controller is created first, and then its weight event is wired to
        /// ctrlTehtnica_e_WeightReceived. If the constructor throws, no handler is attached.
        /// </summary>
        private void EnableRS232Scale(bool rS232ScaleEnabled)
        {
            if (rS232ScaleEnabled)
            {
                try
                {
                    ctrlTehtnica = new MTOLEDOCtrl(_settings);
                    ctrlTehtnica.e_WeightReceived += new MTOLEDOCtrl.WeightReceived(ctrlTehtnica_e_WeightReceived);
                    cbRS232ScaleActive.Checked = true;
                }
                catch (Exception exError)
                {
                    cbRS232ScaleActive.Checked = false;
                    cbRS232ScaleActive.ForeColor = System.Drawing.Color.Red;
                    cbRS232ScaleActive.BackColor = System.Drawing.Color.Red;
                    XtraMessageBox.Show(string.Format(ls.GetString("DocumentAddItem_PrinterConnectFailure"), exError.Message));
                }
            }
        }

        /// <summary>
        /// Raised by MTOLEDOCtrl for each reading. It always runs InvokeFunction as a normal
        /// weighing, meaning not a sample and not a repeat.
        /// </summary>
        private void ctrlTehtnica_e_WeightReceived(string strWeight)
        {
            // Turns a decimal point into a comma so the later float.Parse and the label formatting
            // see one separator. Parsing then takes the site's culture (Localisation), which reads a comma.
            if (strWeight.IndexOf(".") > -1)
                strWeight = strWeight.Replace(".", ",");

            // The weight arrives on the scale's thread. It is handed to InvokeFunction via the
            // form's BeginInvoke, so the handling runs on the UI thread.
            Action<string, bool, bool> del = new Action<string, bool, bool>(InvokeFunction);
            // Call BeginInvoke on the form
            BeginInvoke(del, strWeight, false, false);
        }

        /// <summary>
        /// Handles three cases. A scale reading or the hidden test button makes a new serial, a new
        /// row and a label. A sample print makes the same with a zero weight and a sample flag. A
        /// repeat print reuses the selected row and only prints. Any exception, including a failed
        /// serial fetch or a bad parse, ends in one error message box.
        /// </summary>
        async private void InvokeFunction(string strWeight, bool isSample, bool printRepeat)
        {
            string[] strPrintParams = new string[11];
            WMS.Manager.Common.RS232Devices.Utils myUtils = new WMS.Manager.Common.RS232Devices.Utils();
            float fWeight = 0;
            int iIndex = -1; string strTemp = "";
            byte[] bBarCode;

            try
            {
                if (strWorkOrder == null)
                {
                    XtraMessageBox.Show("Manjka številka delovnega naloga!\r\nTehtanje je zato onemogočeno!");
                    return;
                }

                if (_position.product == null)
                {
                    XtraMessageBox.Show("Izdelek ni izbran!\r\nTehtanje je zato onemogočeno!");
                    return;
                }

                // Only lot-tracked products (type K) can be weighed and printed. For other types
                // the reading is dropped.
                if (_position.product.product_type_id != PRODUCT_TYPE.K)
                {
                    XtraMessageBox.Show("Tehtanje ter tiskanje je omogočeno samo za izdelke, ki se vodijo po LOTih");
                    return;
                }

                // Example: the reading "gross 0,568 kg" becomes "          0,568 KG" here, before
                // the unit check.
                strWeight = strWeight.ToUpper().Replace("GROSS", "");
                bool isKg = myUtils.CheckUnit(strWeight);
                if (!isKg)
                {
                    fWeight = myUtils.ConvertGToKg(strWeight, _settings.CInfo);
                    strWeight = fWeight.ToString();
                }
                else
                {
                    // In the KG case the number is everything before "KG", trimmed, and then
                    // parsed with the site culture. Example: "0,568" gives 0.568.
                    iIndex = strWeight.IndexOf("KG", 0, strWeight.Length);
                    if (iIndex == -1)
                        return;

                    strWeight = strWeight.Substring(0, iIndex);
                    strWeight = strWeight.Trim();
                    fWeight = (float)(float.Parse(strWeight, _settings.CInfo) / 1.000000);
                }

                // Readings of 0.5 kg or less need a Yes to go on. Samples skip this check, and so
                // do repeat prints, because their buttons pass isSample as true.
                if(fWeight <= 0.5 && !isSample)
                {
                    // Create XtraMessageBoxArgs.
                    XtraMessageBoxArgs args = new XtraMessageBoxArgs();

                    // Set the message box caption.
                    args.Caption = "Opozorilo";
                    // Set the message text.
                    args.Text = "Pozor! Teža je manjša ali enaka 0,5 kg. Ste prepričani, da želite nadaljevati s tiskom nalepke?";
                    // Specify the 'Yes' and 'Cancel' buttons.
                    args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                    if (XtraMessageBox.Show(args) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                var dtNow = DateTime.Now;
                // Day and month are not zero-padded in this printed text, unlike the two-digit
                // date in the code text built below.
                var dateNowFormated = dtNow.Day + "." + dtNow.Month + "." + dtNow.Year;

                if (!printRepeat)
                {
                    // The server issues the next number for this document setting, product and
                    // work order. Example: 7 becomes "0007" after padding.
                    nextSerialNumber = await GetNextSerialNumber(_documentHead.document_erp_setting_id, _position.product.product_id, strWorkOrder);

                    nextSerialNumberPadded = nextSerialNumber.ToString().PadLeft(4, '0');
                }
                else
                {
                    // Repeat printing acts on the first selected row. After SortGrid, the focused
                    // row is the top one, which holds the highest serial.
                    int[] selectedRowHandles = gvDetails.GetSelectedRows();

                    if (selectedRowHandles.Length > 0)
                    {
                        var objSelectedRow = gvDetails.GetRow(selectedRowHandles[0]);

                        if (objSelectedRow != null && objSelectedRow.GetType() == typeof(DocumentPositionDetail))
                        {
                            DocumentPositionDetail selectedRow = (DocumentPositionDetail)objSelectedRow;

                            // Serials are built as the four padded digits followed by the trimmed
                            // work order, so the first four characters give back the number. A
                            // serial shorter than four characters throws, and the outer catch
                            // reports it.
                            nextSerialNumberPadded = selectedRow.serial.Substring(0, 4);

                            isSample = selectedRow.is_sample;

                            strWeight = selectedRow.amount.ToString();

                            // The reprint uses the row's stored due date, which a weighing set to
                            // the weighing time, so the label repeats the original date and time.
                            // A null due date throws here.
                            dtNow = (DateTime)selectedRow.serial_due_date;
                            dateNowFormated = dtNow.Day + "." + dtNow.Month + "." + dtNow.Year;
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
                    // kreiramo nov DETAIL in v grido
                    DocumentPositionDetail newDetail = new DocumentPositionDetail();
                    newDetail.amount = Convert.ToDecimal(fWeight);
                    // Example: number 7 and work order "123 " give the serial "0007123".
                    newDetail.serial = nextSerialNumberPadded + strWorkOrder.Trim();
                    newDetail.serial_due_date = dtNow;
                    newDetail.is_sample = isSample;
                    newDetail.production_line = productionLine;

                    // za cross-thread posodabljanje grida
                    Invoke(new Action(() => UpdateGridAndWriteToDatabase(newDetail)));
                }

                // The label is printed only when the printer setting is on. ctrlPrinter is used
                // directly, so a printer that failed to open surfaces as an exception caught
                // below.
                if (_settings.RS232PrinterEnabled)
                {
                    // Label fields: 0 to 3 and 5 come from the description fields, with a sample
                    // suffix on 0. Field 4 is the work order, 6 the weight text, 7 the date, 8 the
                    // time as HH:mm, 9 the serial number and 10 the readable code text.
                    strPrintParams[0] = strParams[0] + (isSample ? " - VZOREC" : "");
                    strPrintParams[1] = strParams[1];
                    strPrintParams[2] = strParams[2];
                    strPrintParams[3] = strParams[3];
                    strPrintParams[4] = strWorkOrder + "";
                    strPrintParams[5] = strParams[4];
                    strPrintParams[6] = strWeight.Replace(".", ",") + " kg";
                    strPrintParams[7] = dateNowFormated;
                    strPrintParams[8] = myUtils.AddLeadingZeros(dtNow.Hour.ToString(), 2) + ":" + myUtils.AddLeadingZeros(dtNow.Minute.ToString(), 2);
                    strPrintParams[9] = nextSerialNumberPadded;

                    // Drops the comma and pads the weight to six digits. Example: "0,568" becomes
                    // "0568" before padding.
                    string processedWeight = myUtils.AddLeadingZeros(strWeight.Replace(",", ""), 6);

                    // The decimals digit after "310" counts the digits after the comma. Example:
                    // for "0,568", the digits "0568" have length 4, the comma index is 1, so 4 - 1
                    // = 3 and the text reads "(3103)". With no comma the count is 0.
                    strPrintParams[10] = "(90)" + strEAN + "(11)" + dtNow.Year.ToString().Substring(2, 2) + myUtils.AddLeadingZeros(dtNow.Month.ToString(), 2) + myUtils.AddLeadingZeros(dtNow.Day.ToString(), 2) + "(310" + (strWeight.Trim().Replace(",", "").Length - (strWeight.Trim().IndexOf(",") == -1 ? strWeight.Trim().Replace(",", "").Length : strWeight.Trim().IndexOf(","))).ToString() + ")" + processedWeight + "(21)" + strPrintParams[9] + strWorkOrder.Trim();

                    // Removing the parentheses gives the character count of the raw code. The byte
                    // buffer gets one more slot, for the separator byte inserted after the EAN.
                    strTemp = strPrintParams[10].Replace("(", "");
                    strTemp = strTemp.Replace(")", "");
                    strTemp = strTemp.Trim();

                    bBarCode = new byte[(strTemp.Length + 1)];
                    // Layout: bytes 0 and 1 hold '9' and '0', the EAN fills from index 2, the
                    // separator sits at 2 + EAN length, and the remaining fields follow it.
                    bBarCode[0] = Convert.ToByte('9');              //9
                    bBarCode[1] = Convert.ToByte('0');              //0

                    try
                    {
                        myUtils.CopyToArray(ref bBarCode, myUtils.StringToByte(strEAN), 2);
                    }
                    catch (Exception ex)
                    {
                        Exception exError = (Exception)ex;
                        // A conversion failure is rethrown with the EAN in the text, so the outer
                        // catch shows which code could not be printed.
                        throw new Exception($"\r\nČrtne kode '{strEAN}' ni mogoče natisniti! Napaka pri konverziji v array: {exError.Message} ");
                    }

                    bBarCode[strEAN.Length + 2] = Convert.ToByte(6);

                    // Writes the same fields as the readable text, without parentheses, starting
                    // just after the separator. As in the text, the work order is trimmed, so the
                    // copy fits the buffer sized from the text.
                    myUtils.CopyToArray(ref bBarCode, myUtils.StringToByte("11" + dtNow.Year.ToString().Substring(2, 2) + myUtils.AddLeadingZeros(dtNow.Month.ToString(), 2) + myUtils.AddLeadingZeros(dtNow.Day.ToString(), 2) + "310" + (strWeight.Trim().Replace(",", "").Length - (strWeight.Trim().IndexOf(",") == -1 ? strWeight.Trim().Replace(",", "").Length : strWeight.Trim().IndexOf(","))).ToString() + processedWeight + "21" + strPrintParams[9] + strWorkOrder.Trim()), 2 + strEAN.Length + 1);

                    // Cuts each text field to its configured maximum length. This runs after the
                    // barcode bytes are built, so the bytes keep the full data even when field 10
                    // is shortened.
                    for (int iParam = 0; iParam < 11; iParam++)
                    {
                        if (strPrintParams[iParam].Length > int.Parse(nastavitvePrograma["FORMN_P" + (iParam + 1) + "_LEN"].ToString()))
                        {
                            strPrintParams[iParam] = strPrintParams[iParam].Substring(0, int.Parse(nastavitvePrograma["FORMN_P" + (iParam + 1) + "_LEN"].ToString()));
                        }
                    }

                    // Prints one copy of form FORMN with the eleven text fields and the barcode
                    // bytes.
                    ctrlPrinter.PrintLabel(nastavitvePrograma.FORMN, strPrintParams, bBarCode, 1);
                }
            }
            catch (Exception exError)
            {
                Exception ex = (Exception)exError;
                XtraMessageBox.Show("Napaka pri obdelavi prejetih podatkov tehtnice in tiskanju! Napaka: " + ex.Message);
            }
        }

        /// <summary>
        /// Adds the row, re-sorts so the new row is on top, then makes it the current detail so
        /// that updateDocumentPosition posts its serial, amount and sample flag and writes back the
        /// new detail id.
        /// </summary>
        async private void UpdateGridAndWriteToDatabase(DocumentPositionDetail newDetail)
        {
            _position.positionDetailsDataList.Add(newDetail);
            SortGrid();

            _currentPositionDetail = newDetail;
            await updateDocumentPosition();
        }

        /// <summary>
        /// A product already on the position is shown as it is. Otherwise the product is looked up
        /// by work order, and if one is found the item editors are locked to it. InitGrid runs even
        /// when the lookup throws, after the error message.
        /// </summary>
        private async void FillDocumentControls()
        {
            try
            {
                if (_position?.product != null)
                {
                    FillProductToControls(_position.product);
                }
                else
                {
                    Product product = await GetProductForWorkOrder(_documentHead.document_erp_setting_id, strWorkOrder);

                    if (product != null)
                    {
                        _position.product = product;
                        FillProductToControls(product);

                        txtBtnItemCode.Enabled = false;
                        txtBtnItemName.Enabled = false;
                    }
                }
                // A null sum shows as "0". For type N this text is what FormClosing and
                // updateDocumentPosition compare against the stored sum.
                txtAmount.Text = !_position.sum_amount.HasValue ? "0" : _position.sum_amount.ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            InitGrid();
        }

        private void FillProductToControls(Product product)
        {
            txtBtnItemCode.Text = product.code;
            txtBtnItemName.Text = product.name;

            // An empty or null barcode falls back to the product code, so strEAN is never left
            // empty once a product is shown.
            if (product.product_barcode_barcode == null || product.product_barcode_barcode.Length == 0)
            {
                strEAN = product.code;
            }
            else
            {
                strEAN = product.product_barcode_barcode;
            }

            lblStrEanValue.Text = strEAN;

            // Only products of type N take a typed amount. Other types get their quantity from the
            // detail rows.
            txtAmount.ReadOnly = !(product.product_type_id == PRODUCT_TYPE.N);

            FileParser fileParser = new FileParser();
            // Example: fields ["A", "", "C"] give strParams ["A", " ", "C", " ", " "]. Empty or
            // missing fields become a single space, and results beyond five are ignored.
            string[] results = fileParser.ParseLine(product.description);

            for (int i = 0; i < 5; i++)
            {
                if (results != null && i < results.Length)
                {
                    if (results[i].Length == 0)
                    {
                        strParams[i] = " ";
                    }
                    else
                    {
                        strParams[i] = results[i];
                    }
                }
                else
                    strParams[i] = " ";
            }
            gvDetails.OptionsBehavior.ReadOnly = false;
        }

        /// <summary>
        /// A non-success status throws. In InvokeFunction this ends the weighing with an error
        /// message, before any row is added or label printed.
        /// </summary>
        private async Task<int> GetNextSerialNumber(int documentErpSettingId, object productId, string strWorkOrder)
        {
            HttpResponseMessage response = await apiServiceManager.Client.GetAsync("document/getnextserialforworkorder/"
                + documentErpSettingId + "/"
                + productId?.ToString() + "/"
                + strWorkOrder);

            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<int>(responseData);
            }
            else
            {
                throw new Exception("Naslednje serijske številke ni bilo mogoče pridobiti");
            }
        }

        /// <summary>
        /// Throws on a non-success status. FillDocumentControls catches it, and the item editors
        /// stay enabled for a manual choice.
        /// </summary>
        private async Task<Product> GetProductForWorkOrder(int documentErpSettingId, string strWorkOrder)
        {
            HttpResponseMessage response = await apiServiceManager.Client.GetAsync("document/getproductforworkorder/"
                + documentErpSettingId + "/"
                + strWorkOrder);

            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Product>(responseData);
            }
            else
            {
                throw new Exception("Izdelka za delovni nalog ni mogoče pridobiti");
            }
        }

        /// <summary>
        /// Binds the details list, then sets which serial columns show according to product type. N
        /// unbinds the grid and allows no new rows, S shows the serial without a due date, and K
        /// and E show both. Captions, hidden columns and the saved layout are applied after that.
        /// </summary>
        private void InitGrid()
        {
            gcDetails.DataSource = _position.positionDetailsDataList;

            if (_position != null && _position.product != null)
            {
                List<string> fieldsToShow = new List<string>();
                List<string> fieldsToHide = new List<string>();

                gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
                gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;

                if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.N)
                {
                    gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                    gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                    gcDetails.DataSource = null;
                    fieldsToHide.Add("Serial");
                    fieldsToHide.Add("Serial_due_date");
                }
                else if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.S)
                {
                    fieldsToHide.Add("Serial_due_date");
                    fieldsToShow.Add("Serial");
                }
                else if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.K
                      || _position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.E)
                {
                    fieldsToShow.Add("Serial");
                    fieldsToShow.Add("Serial_due_date");
                }

                for (int i = 0; i < fieldsToHide.Count; i++)
                {
                    if (gvDetails.Columns[fieldsToHide[i]] != null)
                    {
                        gvDetails.Columns[fieldsToHide[i]].Visible = false;
                        gvDetails.Columns[fieldsToHide[i]].OptionsColumn.ShowInCustomizationForm = false;
                        gvDetails.Columns[fieldsToHide[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                    }
                }

                for (int i = 0; i < fieldsToShow.Count; i++)
                {
                    if (gvDetails.Columns[fieldsToShow[i]] != null)
                    {
                        gvDetails.Columns[fieldsToShow[i]].Visible = true;
                        gvDetails.Columns[fieldsToShow[i]].OptionsColumn.ShowInCustomizationForm = true;
                        gvDetails.Columns[fieldsToShow[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
                    }
                }
            }


            string xmlFileName = FormName + "\\" + gvDetails.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            // The saved layout is loaded after renaming, from the XML file under the form's
            // folder.
            gridLocalisation.RenameAndHideColumns(gvDetails, level1ColumnCaptions, detailsHiddenColumns, xmlFileName);
            new GridLocalisation().InitGrid(gcDetails, FormName, gcDetails.Name + ".xml");

            // The sample flag and production line come from the weighing, so they cannot be edited
            // in the grid.
            gvDetails.Columns["is_sample"].OptionsColumn.AllowEdit = false;
            gvDetails.Columns["production_line"].OptionsColumn.AllowEdit = false;

            SortGrid();
        }

        private void SortGrid()
        {
            // An empty or null list is left unsorted.
            if (_position.positionDetailsDataList != null && _position.positionDetailsDataList.Count > 0)
            {
                gvDetails.BeginDataUpdate();
                try
                {
                    gvDetails.ClearSorting();
                    // Serials start with the four-digit padded number, so descending order puts
                    // higher numbers first. Example: "0012…" comes before "0011…".
                    gvDetails.Columns["serial"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                finally
                {
                    gvDetails.EndDataUpdate();
                    // Focuses the top row after the update, so a repeat print without a click
                    // picks the highest serial.
                    gvDetails.FocusedRowHandle = 0;
                }
            }
        }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("DocumentAddItem_FormTitle");
            lblAmount.Text = ls.GetString("DocumentAddItem_lblAmount");
            lblItemCode.Text = ls.GetString("DocumentAddItem_lblItemCode");
            lblItemName.Text = ls.GetString("DocumentAddItem_lblItemName");
            lblSerialAndLot.Text = ls.GetString("DocumentAddItem_lblSerialAndLot");
            lblWorkOrderTitle.Text = ls.GetString("DocumentAddItem_lblWorkOrderTitle");
            lblProductionLineTitle.Text = ls.GetString("DocumentAddItem_lblProductionLineTitle");
            cbRS232PrinterActive.Text = ls.GetString("DocumentAddItem_cbRS232PrinterActive");
            cbRS232ScaleActive.Text = ls.GetString("DocumentAddItem_cbRS232ScaleActive");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case column names, as GridLocalisation expects.
        /// </summary>
        private void SetColumnCaptions()
        {
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionDetail_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionDetail_SERIAL_DUE_DATE"));

            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionDetail_AMOUNT"));
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
        }

        private void SetHiddenColumns()
        {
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

        private void txtBtnItemCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ShowSearchItem(txtBtnItemCode.Text.Trim());
        }

        private void txtBtnItemName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ShowSearchItem(txtBtnItemName.Text.Trim());
        }

        /// <summary>
        /// Opens the product search modally. Choosing a different product than the current one asks
        /// for confirmation, then clears the detail rows and rebuilds the grid. With no product
        /// yet, or the same one, the product is just taken over. For type N the grid is then
        /// unbound without InitGrid.
        /// </summary>
        private void ShowSearchItem(string itemText)
        {
            using (SearchProduct formSearchProduct = new SearchProduct(_settings))
            {
                formSearchProduct.ShowDialog();
                if (formSearchProduct.DialogResult == DialogResult.OK && formSearchProduct._selectedProduct != null)
                {
                    if (_position.product != null && _position.product.product_id != formSearchProduct._selectedProduct.product_id)
                    {
                        // Create XtraMessageBoxArgs.
                        XtraMessageBoxArgs args = new XtraMessageBoxArgs();

                        // Set the message box caption.
                        args.Caption = "";
                        // Set the message text.
                        args.Text = ls.GetString("DocumentAddItem_ReplaceProduct");
                        // Specify the 'Yes' and 'Cancel' buttons.
                        args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                        if (XtraMessageBox.Show(args) == DialogResult.Yes)
                        {
                            _position.positionDetailsDataList = new BindingList<DocumentPositionDetail>();
                            _position.product = formSearchProduct._selectedProduct;
                            FillProductToControls(_position.product);
                            InitGrid();
                        }
                    }
                    else
                    {
                        _position.product = formSearchProduct._selectedProduct;
                        FillProductToControls(_position.product);
                        if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.N)
                        {
                            gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                            gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                            gcDetails.DataSource = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Before each edited or new row is posted, S and E serial rows get amount 1 and K rows
        /// with a serial but no due date get the minimum SQL date. The position sum is set to 0
        /// here.
        /// </summary>
        private async void gvDetails_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            int iAmount = 1;

            if (_position.product != null)
            {
                if ((_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.S || _position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.E) && !String.IsNullOrWhiteSpace(((DocumentPositionDetail)e.Row).serial))
                {
                    ((DocumentPositionDetail)e.Row).amount = iAmount;
                }

                if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.K)
                {
                    if ((DocumentPositionDetail)e.Row != null && !string.IsNullOrEmpty(((DocumentPositionDetail)e.Row).serial) && ((DocumentPositionDetail)e.Row).serial_due_date == null)
                    {
                        // pri lot-u je datum uporabnosti obvezen podatek:
                        ((DocumentPositionDetail)e.Row).serial_due_date = WMS.Domain.IFC.MIN_SQL_DATE_TIME;
                    }
                }

                decimal sumAmount = 0;

                _position.sum_amount = sumAmount;

                _currentPositionDetail = (DocumentPositionDetail)e.Row;

                await updateDocumentPosition();
            }
        }

        /// <summary>
        /// Delete deletes the selected rows only after a Yes, and not while a cell is being edited.
        /// </summary>
        private async void gcDetails_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (sender is GridControl grid && e.KeyData == Keys.Delete)
            {
                if (grid.FocusedView is GridView view)
                {
                    if (view.GetSelectedRows().Length > 0 && !view.IsEditing)
                    {
                        // Create XtraMessageBoxArgs.
                        XtraMessageBoxArgs args = new XtraMessageBoxArgs();

                        // Set the message box caption.
                        args.Caption = "";
                        // Set the message text.
                        args.Text = ls.GetString("DocumentAddItem_MBRemovePositionsConfirmationMessage");
                        // Specify the 'Yes' and 'Cancel' buttons.
                        args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                        if (XtraMessageBox.Show(args) == DialogResult.Yes)
                        {
                            var r = await DeletePosition(view);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is deleted unless the head is an active document, and the method returns false
        /// in that case. Rows without a database id are removed from the grid directly. Rows with
        /// ids are sent in one request, and the grid drops them only if the server call succeeds.
        /// </summary>
        private async Task<bool> DeletePosition(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            List<int> deleteDetailRowsWithoutDbData = new List<int>();

            if (_documentHead != null
                && _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                RequestDocumentPositionDetailIds requestDocumentPositionDetailIds = new RequestDocumentPositionDetailIds();
                List<int> detailIds = new List<int>();

                // Brisanje podatkov na bazi
                for (int i = 0; i < view.GetSelectedRows().Length; i++)
                {
                    DocumentPositionDetail positionDetail = (DocumentPositionDetail)view.GetRow(view.GetSelectedRows()[i]);

                    if (positionDetail != null)
                    {
                        if (positionDetail.document_position_detail_id == null)
                        {
                            deleteDetailRowsWithoutDbData.Add(view.GetSelectedRows()[i]);
                        }
                        else
                        {
                            detailIds.Add((int)positionDetail.document_position_detail_id);
                        }
                    }
                }

                // brisanje podatkov v gridu, ki še niso v bazi (kateri se v gridu dodajo s klikom na novo)
                deleteDetailRowsWithoutDbData.ForEach(x => view.DeleteRow(x));

                if (detailIds.Count > 0)
                {
                    requestDocumentPositionDetailIds.documentPositionDetailIds = detailIds;
                    requestDocumentPositionDetailIds.id_worker = _settings.UserIdx;
                    requestDocumentPositionDetailIds.id_document_head = _documentHead.document_head_id;

                    var res = await deleteDocumentPositionDetail(requestDocumentPositionDetailIds, view);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared by both item editors, so Enter opens the same search as their buttons.
        /// </summary>
        private void SearchOnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowSearchItem(((ButtonEdit)sender).Text.Trim());
            }
        }

        /// <summary>
        /// Devices are closed and the grid layout saved on every close attempt. For a type N
        /// position with a non-zero typed amount, the first close is cancelled, the amount is
        /// posted, and then the handler is removed so that the next Close goes through. Text that
        /// does not parse counts as 0 and closes without posting.
        /// </summary>
        private async void DocumentListAddItem_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (ctrlTehtnica != null && ctrlTehtnica.OnLine())
                ctrlTehtnica.Close();

            if (ctrlPrinter != null && ctrlPrinter.OnLine())
                ctrlPrinter.Close();

            gvDetails.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcDetails, FormName, gcDetails.Name + ".xml");

            if (_position != null && _position.product != null)
            {
                decimal amount = 0;
                decimal.TryParse(txtAmount.Text, out amount);

                XtraForm XtraFormAddItem = (XtraForm)sender;

                if (_position.product.product_type_id == PRODUCT_TYPE.N && amount != 0)
                {
                    e.Cancel = true;
                }

                if (_position.product.product_type_id == PRODUCT_TYPE.N && amount != 0)
                {
                    await updateDocumentPosition();
                    this.FormClosing -= DocumentListAddItem_FormClosing;
                    XtraFormAddItem.Close();
                }

                XtraFormAddItem = null;
            }
        }

        /// <summary>
        /// Adds the non-null detail amounts. A null or empty list gives 0.
        /// </summary>
        private decimal getSumAmount(BindingList<DocumentPositionDetail> detailList)
        {
            decimal sumAmount = 0;

            if (detailList != null && detailList.Count > 0)
            {
                foreach (DocumentPositionDetail detail in detailList)
                {
                    if (detail != null && detail.amount != null)
                    {
                        sumAmount += (decimal)detail.amount;
                    }
                }
            }

            return sumAmount;
        }

        /// <summary>
        /// Posts the detail ids to the receive service. On success the selected rows are removed
        /// from the view. On failure or an exception it shows the error, resets the cursor and
        /// returns null.
        /// </summary>
        private async Task<ResponseDocumentPositionDetail> deleteDocumentPositionDetail(RequestDocumentPositionDetailIds requestDocumentPositionDetailIds, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            ResponseDocumentPositionDetail responseDocumentPositionDetail = null;

            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceAndroidReceive.Client.PostAsJsonAsync("document_position_details/detail_id_list", requestDocumentPositionDetailIds);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    responseDocumentPositionDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);

                    view.DeleteSelectedRows();

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deleteDocumentPositionDetail"));
                this.Cursor = Cursors.Default;
            }

            return responseDocumentPositionDetail;
        }

        /// <summary>
        /// Posts the position and its current detail. The server reply's ids are stored back, so
        /// the next call updates instead of creating. Returns null when the list is null, on an
        /// HTTP error or on an exception, and each of these cases shows a message except the null
        /// list.
        /// </summary>
        private async Task<ResponseDocumentPositionDetail> updateDocumentPosition()
        {
            ResponseDocumentPositionDetail responseDetail = null;

            try
            {
                if (_position?.positionDetailsDataList != null)
                {
                    RequestDocumentPosition requestPosition = new RequestDocumentPosition();
                    requestPosition.id_worker = _settings.UserIdx;
                    requestPosition.id_status = _position.id_status;
                    requestPosition.id = _position.position_id;
                    requestPosition.document_position_detail_id = _currentPositionDetail?.document_position_detail_id;

                    // For type N the change is sent, not the total. Example: a typed 12 with a
                    // stored sum of 10 sends 2.
                    if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.N)
                    {
                        decimal amount = 0;
                        decimal.TryParse(txtAmount.Text, out amount);

                        decimal oldAmount = _position.sum_amount ?? 0;
                        requestPosition.new_amount = (amount - oldAmount);
                    }
                    else if (_position.product.product_type_id == WMS.Domain.IFC.PRODUCT_TYPE.S)
                    {
                        requestPosition.new_amount = 1;
                    }
                    else
                    {
                        // K and E rows send their own amount, and no current detail sends 0.
                        requestPosition.new_amount = _currentPositionDetail?.amount ?? 0;
                    }

                    requestPosition.id_document_head = _documentHead.document_head_id;
                    requestPosition.id_product = _position.product.product_id;
                    // Output goes into the head's target location, and the source stays empty.
                    requestPosition.id_location_from = null;
                    if (_documentHead.location_to != null)
                    {
                        requestPosition.id_location_to = _documentHead.location_to.location_id;
                    }

                    if (_currentPositionDetail != null)
                    {
                        if (_currentPositionDetail.serial != null)
                        {
                            requestPosition.serial = _currentPositionDetail.serial;
                        }

                        // A serial without a due date (S rows, whose due date is hidden) is sent with none.
                        requestPosition.serial_due_date_dt = _currentPositionDetail?.serial_due_date;
                        requestPosition.is_sample = _currentPositionDetail.is_sample;
                        requestPosition.production_line = _currentPositionDetail.production_line;
                    }

                    this.Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiServiceAndroidCommon.Client.PostAsJsonAsync("document_position/position", requestPosition);

                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        responseDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);

                        // When the server reports that the parent position was deleted, no ids are
                        // kept and the item editors stay as they are.
                        if (!responseDetail.parentPositionDeleted)
                        {
                            _position.position_id = responseDetail.id_document_position;
                            if (_currentPositionDetail != null)
                            {
                                _currentPositionDetail.document_position_detail_id = responseDetail.id;
                            }

                            // Once the position exists in the database, its product can no longer
                            // be changed.
                            txtBtnItemCode.Enabled = false;
                            txtBtnItemName.Enabled = false;
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {

                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                this.Cursor = Cursors.Default;
            }

            return responseDetail;
        }

        /// <summary>
        /// Runs the normal weighing path as a sample with a zero reading in kg. The reading stays
        /// below the threshold, but isSample skips the prompt, and a new serial, a row and a label
        /// marked as a sample are still created.
        /// </summary>
        private void btnPrintSample_Click(object sender, EventArgs e)
        {
            Action<string, bool, bool> del = new Action<string, bool, bool>(InvokeFunction);
            // Call BeginInvoke on the form
            BeginInvoke(del, "gross          0,0 kg", true, false);
        }

        /// <summary>
        /// The fixed reading is ignored. isSample is passed as true only to skip the threshold
        /// prompt and is then replaced by the selected row's flag, and printRepeat skips both the
        /// serial fetch and the new row.
        /// </summary>
        private void btnRepeatPrint_Click(object sender, EventArgs e)
        {
            Action<string, bool, bool> del = new Action<string, bool, bool>(InvokeFunction);

            BeginInvoke(del, "0,0 kg", true, true);
        }

        private void gvDetails_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the new-item row opens editors, so saved rows cannot be changed in place.
            e.Cancel = (gvDetails.FocusedRowHandle != GridControl.NewItemRowHandle);
        }

        private async void btnAllDocumentsOnWorkOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result from the service means a non-success status. Network failures
                // throw and end in the catch below.
                var linkedDocuments = await getDocumentsOnWorkOrder(_documentHead.document_erp_setting_id, strWorkOrder);

                if(linkedDocuments != null)
                    XtraMessageBox.Show(string.Join("\n", linkedDocuments), "Delovni nalog " + strWorkOrder + " - povezani dokumenti");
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
            HttpResponseMessage response = await apiServiceManager.Client.GetAsync("document/getdocumentheadsforworkorder/"
                + documentErpSettingId.ToString() + "/"
                + strWorkOrder);

            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<List<string>>(responseData);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This button is hidden in the designer. It feeds a fixed reading of 0.568 kg through the
        /// same dot-to-comma step and weighing path as the scale, so it adds a real row and label.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string strDummyWeight = "gross          0.568 kg";

            if (strDummyWeight.IndexOf(".") > -1)
                strDummyWeight = strDummyWeight.Replace(".", ",");

            Action<string, bool, bool> del = new Action<string, bool, bool>(InvokeFunction);
            // Call BeginInvoke on the form
            BeginInvoke(del, strDummyWeight, false, false);
        }
    }
}
