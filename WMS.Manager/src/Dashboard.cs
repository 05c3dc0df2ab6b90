/*
 * Builds a warehouse dashboard form whose charts, counters and gauge are filled from GET requests
 * to the master-data service. The constructor blocks until dashboard settings are read, asking the
 * server to create defaults when the expiring-percent setting is missing. It then starts separate
 * async loaders for the document line chart, the interval bar charts, the document counters and
 * the top-sales bar chart, plus the expiration pie and occupancy gauge when settings exist. Each
 * loader deserializes JSON with Newtonsoft into a statistics field and writes localized titles and
 * values into designer controls. Clicking a pie slice or a top-sales bar opens a stock or
 * product-history window as an MDI child of the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraCharts;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGauges.Core.Base;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Warehouse;
using WMS.Manager.Documents;

namespace WMS.Manager
{
    public partial class Dashboard: Form
    {
        /// <summary>
        /// Connection and culture settings; besides building the API clients and localiser, they
        /// are passed on to every child window the click handlers open.
        /// </summary>
        WmsSettings _settings = null;

        /// <summary>
        /// Ribbon handed unchanged to the ViewStock and ViewProductHistory windows opened from
        /// chart clicks.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl _ribbon = null;

        /// <summary>
        /// Localiser built from the settings' culture; every visible caption, series name and slice
        /// label goes through it. The pie click handler also depends on it returning the same text
        /// it returned when the slices were built.
        /// </summary>
        LocalisedString ls = null;

        /// <summary>
        /// Client bound to the master-data route; every dashboard request in this class, settings
        /// included, is sent through it with a relative path.
        /// </summary>
        ApiService apiService = null;

        ApiService apiServiceManager = null;

        /// <summary>
        /// Becomes the MdiParent of windows opened from chart clicks, so they open inside the main
        /// window instead of as separate top-level forms.
        /// </summary>
        MainForm _mainForm = null;

        /// <summary>
        /// Starts true so that, when settings already exist and no defaults are requested, the pie
        /// chart and gauge are still built. It only turns false when the set-defaults call reports
        /// failure.
        /// </summary>
        bool _defaultSettingsSet = true;

        /// <summary>
        /// Settings read in the constructor; supplies the pie's expiring percentage and the
        /// warehouse/group choice that both the constructor and InitializeGauge read.
        /// </summary>
        DashboardSetting _dashboardSetting = null;

        /// <summary>
        /// Each statistics field holds the last deserialized response of its endpoint. It is
        /// replaced with a new empty instance when the body deserializes to null, so later reads of
        /// its properties do not meet a null object.
        /// </summary>
        DashboardStockExpirationStatistics _expirationStatistics = null;

        DashboardDocumentStatistics _dashboardDocumentStatistics = null;

        DashboardDocumentNumberStatistics _dashboardDocumentNumberStatistics = null;

        DashboardWarehouseStatistics _dashboardWarehouseStatistics = null;

        DashboardWarehouseGroupStatistics _dashboardWarehouseGroupStatistics = null;
        DashboardSalesStatistics _dashboardSalesStatistics = null;

        DashboardDocumentIntervalStatistics _dashboardDocumentIntervalStatistics = null;

        /// <summary>
        /// Parameters: settings for API access and localisation, the ribbon and the main form for
        /// child windows opened from chart clicks.
        /// </summary>
        public Dashboard(
            WmsSettings settings,
            DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, MainForm mainForm)
        {
            // Must run first: every loader below writes into controls that only exist after the
            // designer code has created them.
            InitializeComponent();

            _settings = settings;

            _ribbon = ribbonControl;

            _mainForm = mainForm;

            ls = new LocalisedString(_settings.CInfo);

            // Two clients on different service routes share the same settings; the relative paths
            // used below resolve against the route given here.
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            this.Text = ls.GetString("Dashboard_Dashboard");

            // Task.Run moves the async call onto the thread pool, and .Result blocks the
            // constructor until settings arrive, because the pie and gauge calls below need them
            // before the form is shown.
            _dashboardSetting = Task.Run(async () => await getDashboardSettingAsync()).Result;
            // A null ProductExpiringPercent is taken to mean no settings are stored. The server is
            // asked to write defaults, and the settings are read again so the new values are used.
            if (_dashboardSetting.ProductExpiringPercent == null)
            {
                _defaultSettingsSet = Task.Run(async () => await setDefaultDashboardSettingAsync()).Result;
                _dashboardSetting = Task.Run(async () => await getDashboardSettingAsync()).Result;
            }

            // These four loaders are async void. Each returns to the constructor at its first
            // await and finishes when its own response arrives, so the order in which the charts
            // fill is not fixed and their errors never reach this constructor.
            InitializeNumberOfRealizedDocumentsLineChart();
            InitializeTimeBarCharts();
            InitializeTitles();

            InitializeBarMostSoldItems();

            // False only when the set-defaults request failed; the pie and gauge need settings
            // values, so they are skipped and a missing-settings message is shown instead.
            if (_defaultSettingsSet)
            {
                // A null percentage becomes 0 through GetValueOrDefault and is still sent as the
                // query value.
                InitializeProductExpiringPieChart(ParseFilterQueryForPieUrl(_dashboardSetting.ProductExpiringPercent.GetValueOrDefault()));

                // A value of 1 means a warehouse group is shown and its group id is used. Any
                // other value selects a single warehouse by its root location id. InitializeGauge
                // tests the same flag again to choose the matching endpoint.
                if (_dashboardSetting.ViewWarehouseWarehouseGroup == 1)
                {
                    InitializeGauge(ParseFilterQueryForGaugeUrlWarehouseGroup(_dashboardSetting.SelectedWarehouseGroupId.GetValueOrDefault()));
                }
                else
                {
                    InitializeGauge(ParseFilterQueryForGaugeUrlWarehouse(_dashboardSetting.SelectedWarehouseId.GetValueOrDefault()));
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("Dashboard_missing_settings"));
            }
        }

        /// <summary>
        /// Call parametrized request for setting default dashboard settings
        /// </summary>
        /// <returns>Request and return operation success flag</returns>
        private async Task<bool> setDefaultDashboardSettingAsync()
        {
            // Returns true only when the server answers success and its JSON body is the literal
            // true. HTTP errors, a false body and exceptions all return false, and each case shows
            // a message.
            try
            {
                // The AppStarting cursor is shown while the request runs; every exit path below
                // resets it to Default.
                this.Cursor = Cursors.AppStarting;

                bool success = false;

                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard-settings/set-defaults");

                if (response.IsSuccessStatusCode)
                {
                    // The body is read with .Result after the status check; the response content
                    // is already buffered by GetAsync's default completion option, so this does
                    // not wait on the network again.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    success = JsonConvert.DeserializeObject<bool>(responseData);

                    this.Cursor = Cursors.Default;

                    if(!success)
                    {
                        XtraMessageBox.Show(ls.GetString("Dashboard_set_defaults_unsuccessful"));
                    }
                }
                else
                {
                    // Non-success responses are turned into an error detail, and only its eCode is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }

                return success;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "setDefaultDashboardSettingAsync"));
                return false;
            }
        }

        /// <summary>
        /// Call parametrized request for getting dashboard settings
        /// </summary>
        /// <returns>Request and return dashboard setting object</returns>
        private async Task<DashboardSetting> getDashboardSettingAsync()
        {
            // Never returns null. Null bodies, HTTP errors and exceptions all yield a new
            // DashboardSetting, so the constructor can read its properties straight away.
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = null;
                response = await apiService.Client.GetAsync("dashboard-settings/get");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardSetting dashboardSetting = JsonConvert.DeserializeObject<DashboardSetting>(responseData);

               
                   this.Cursor = Cursors.Default;
                    // Newtonsoft returns null for a body of "null", which is replaced here by an
                    // empty settings object.
                    return dashboardSetting != null ? dashboardSetting : new DashboardSetting();
 
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                    return new DashboardSetting();
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getDashboardSettingAsync"));
                return new DashboardSetting();
            }
        }


        /// <summary>
        /// Fills the horizontal bar chart with the top sellers in the order the server lists them;
        /// an empty TopSales list adds a series with no bars but still adds the title.
        /// </summary>
        private async void InitializeBarMostSoldItems()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard/salesStatistics");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardSalesStatistics dashboardSalesStatistics = JsonConvert.DeserializeObject<DashboardSalesStatistics>(responseData);

                    _dashboardSalesStatistics = dashboardSalesStatistics != null ? dashboardSalesStatistics : new DashboardSalesStatistics();

                    // The series is given the Bar view. The designer's rotated XY diagram on this
                    // chart draws its bars horizontally.
                    Series mostSoldProducts = new Series("mostSold", ViewType.Bar);
                    for (int i = 0; i < _dashboardSalesStatistics.TopSales.Count; i++)
                    {
                        // The visible argument gets a "- " prefix, while the raw code goes into
                        // Tag below, because the click handler needs the unprefixed code. Example:
                        // code ABC12 is labelled "- ABC12" with Tag "ABC12".
                        string productCodePoint = "- " + _dashboardSalesStatistics.TopSales[i].ProductCode;

                        SeriesPoint point = new SeriesPoint(productCodePoint, new object[] { _dashboardSalesStatistics.TopSales[i].SalesAmount });
                        point.Tag = _dashboardSalesStatistics.TopSales[i].ProductCode;
                        mostSoldProducts.Points.Add(point);
                    }

                    chartBarMostSoldDashboard.Series.Add(mostSoldProducts);

                    ChartTitle title = new ChartTitle();
                    title.Text = ls.GetString("Dashboard_Most_Sold_Products");
                    title.Font = new Font("Verdana", 16, FontStyle.Regular);

                    chartBarMostSoldDashboard.Titles.Add(title);

                    // Needed for CalcHitInfo in chartBarMostSoldDashboard_MouseClick to report
                    // which bar was clicked.
                    chartBarMostSoldDashboard.RuntimeHitTesting = true;

                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        /// <summary>
        /// Builds the query suffix for a single warehouse; the key already ends in "=" and the
        /// result is appended straight to the endpoint path in InitializeGauge.
        /// </summary>
        private string ParseFilterQueryForGaugeUrlWarehouse(int locationRootId)
        {
            Dictionary<string, string> elements = new Dictionary<string, string>();

            elements.Add("locationRootId=", locationRootId.ToString());

            return UriFriendly.getParameterString(elements);
        }

        /// <summary>
        /// Same as the warehouse variant but keyed by location group id, used when
        /// ViewWarehouseWarehouseGroup is 1.
        /// </summary>
        private string ParseFilterQueryForGaugeUrlWarehouseGroup(int locationGroupId)
        {
            Dictionary<string, string> elements = new Dictionary<string, string>();

            elements.Add("locationGroupId=", locationGroupId.ToString());

            return UriFriendly.getParameterString(elements);
        }

        /// <summary>
        /// Takes the query suffix built by the matching Parse method and chooses the endpoint by
        /// the same ViewWarehouseWarehouseGroup flag the constructor used, so suffix and endpoint
        /// agree. Both branches then run the same steps: title, needle and counters.
        /// </summary>
        private async void InitializeGauge(string parametersUrl)
        {
            try
            {
                HttpResponseMessage response = new HttpResponseMessage();

                if (_dashboardSetting.ViewWarehouseWarehouseGroup == 1)
                {
                    response = await apiService.Client.GetAsync("dashboard/warehouseGroupStatistics" + parametersUrl);
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        DashboardWarehouseGroupStatistics dashboardWarehouseGroupStatistics = JsonConvert.DeserializeObject<DashboardWarehouseGroupStatistics>(responseData);

                        _dashboardWarehouseGroupStatistics = dashboardWarehouseGroupStatistics != null ? dashboardWarehouseGroupStatistics : new DashboardWarehouseGroupStatistics();

                        // The localized caption and the name are joined around a {0} placeholder
                        // that String.Format fills with "\n", so the name appears on a second line
                        // under the caption.
                        labelControlGaugeTitle.Text = String.Format(ls.GetString("Dashboard_Warehouse_Group_Occupancy") + "{0}" + dashboardWarehouseGroupStatistics.Name, "\n");
                        labelControlGaugeFull.Text = ls.GetString("Dashboard_Full_Locations_Warehouse");
                        labelControlGaugeEmpty.Text = ls.GetString("Dashboard_Empty_Locations_Warehouse");

                        float needleValue = 0;
                        // Occupancy is full / (empty + full) * 100, on the designer's 0–100 scale.
                        // The float casts keep the quotient from being truncated. Example: 30 full
                        // and 70 empty give 30 / 100 * 100 = 30.
                        needleValue = _dashboardWarehouseGroupStatistics.NumFullLocationsWarehouseGroup / ((float)_dashboardWarehouseGroupStatistics.NumEmptyLocationsWarehouseGroup + (float)_dashboardWarehouseGroupStatistics.NumFullLocationsWarehouseGroup) * 100;

                        // The needle is set on the needle component, not on
                        // arcScaleComponent1.Value, whose designer default is 80.
                        arcScaleNeedleComponent1.Value = needleValue;

                        labelControlGaugeEmptyNumber.Text = _dashboardWarehouseGroupStatistics.NumEmptyLocationsWarehouseGroup.ToString();
                        labelControlGaugeFullNumber.Text = _dashboardWarehouseGroupStatistics.NumFullLocationsWarehouseGroup.ToString();

                        // Counter colours follow three bands: up to 33.3 green, above that up to
                        // 66.6 orange, above 66.6 red. Example: 30 is green, 50 is orange and 80
                        // is red. The thresholds are close to the 33/66 range boundaries drawn on
                        // the gauge scale.
                        if (needleValue <= 33.3)
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Green;
                            labelControlGaugeFullNumber.ForeColor = Color.Green;
                        }
                        else if (needleValue > 33.3 && needleValue <= 66.6)
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Orange;
                            labelControlGaugeFullNumber.ForeColor = Color.Orange;
                        }
                        else
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Red;
                            labelControlGaugeFullNumber.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // Single-warehouse branch: same layout and colour bands as the group branch,
                    // but it reads the warehouse statistics endpoint and its per-warehouse
                    // counters.
                    response = await apiService.Client.GetAsync("dashboard/warehouseStatistics" + parametersUrl);
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        DashboardWarehouseStatistics dashboardWarehouseStatistics = JsonConvert.DeserializeObject<DashboardWarehouseStatistics>(responseData);

                        _dashboardWarehouseStatistics = dashboardWarehouseStatistics != null ? dashboardWarehouseStatistics : new DashboardWarehouseStatistics();

                        labelControlGaugeTitle.Text = String.Format(ls.GetString("Dashboard_Warehouse_Occupancy") + "{0}" + dashboardWarehouseStatistics.Name, "\n");
                        labelControlGaugeFull.Text = ls.GetString("Dashboard_Full_Locations_Warehouse");
                        labelControlGaugeEmpty.Text = ls.GetString("Dashboard_Empty_Locations_Warehouse");

                        float needleValue = 0;
                        // Same occupancy formula as the group branch, using the single warehouse's
                        // full and empty location counts.
                        needleValue = _dashboardWarehouseStatistics.NumFullLocationsWarehouse / ((float)_dashboardWarehouseStatistics.NumEmptyLocationsWarehouse + (float)_dashboardWarehouseStatistics.NumFullLocationsWarehouse) * 100;

                        arcScaleNeedleComponent1.Value = needleValue;

                        labelControlGaugeEmptyNumber.Text = _dashboardWarehouseStatistics.NumEmptyLocationsWarehouse.ToString();
                        labelControlGaugeFullNumber.Text = _dashboardWarehouseStatistics.NumFullLocationsWarehouse.ToString();

                        if (needleValue <= 33.3)
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Green;
                            labelControlGaugeFullNumber.ForeColor = Color.Green;
                        }
                        else if (needleValue > 33.3 && needleValue <= 66.6)
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Orange;
                            labelControlGaugeFullNumber.ForeColor = Color.Orange;
                        }
                        else
                        {
                            labelControlGaugeEmptyNumber.ForeColor = Color.Red;
                            labelControlGaugeFullNumber.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;

                    }
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        /// <summary>
        /// Fills the document-information panel: the large waiting-documents counter and four
        /// smaller counters for open orders, in-progress orders, documents without orders and
        /// closed documents. Localized captions replace the designer captions.
        /// </summary>
        private async void InitializeTitles()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard/documentStatistics");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardDocumentStatistics dashboardDocumentStatistics = JsonConvert.DeserializeObject<DashboardDocumentStatistics>(responseData);

                    _dashboardDocumentStatistics = dashboardDocumentStatistics != null ? dashboardDocumentStatistics : new DashboardDocumentStatistics();

                    labelTitleDocumentsWaiting.Text = ls.GetString("Dashboard_Number_Of_Documents_Waiting");

                    // The designer shows placeholder numbers in these labels until this response
                    // arrives.
                    labelControlNumberOfDocumentsWaiting.Text = _dashboardDocumentStatistics.NumOfWaitingDocuments.ToString();

                    // Only the waiting-documents counter is coloured: green when nothing is
                    // waiting, red for any other count. Example: 0 is green and 1 is red. The
                    // other four counters keep their default colour.
                    if (_dashboardDocumentStatistics.NumOfWaitingDocuments == 0)
                    {
                        labelControlNumberOfDocumentsWaiting.ForeColor = Color.Green;
                    }
                    else
                    {
                        labelControlNumberOfDocumentsWaiting.ForeColor = Color.Red;
                    }

                    labelControlOpenOrders.Text = ls.GetString("Dashboard_Open_Orders");
                    labelControlNumberOpenOrders.Text = _dashboardDocumentStatistics.NumOfActiveOrders.ToString();

                    labelControlOrdersInProgress.Text = ls.GetString("Dashboard_Orders_In_Progress");
                    labelControlNumberOrdersInProgress.Text = _dashboardDocumentStatistics.NumOfInProgressOrders.ToString();

                    labelControlFreeOpenDocuments.Text = ls.GetString("Dashboard_Free_Documents");
                    labelControlNumberFreeOpenDocuments.Text = _dashboardDocumentStatistics.NumOfDocumentsWithoutOrders.ToString();

                    labelControlClosedDocuments.Text = ls.GetString("Dashboard_Closed_Documents");
                    labelControlNumberClosedDocuments.Text = _dashboardDocumentStatistics.NumOfClosedDocuments.ToString();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        /// <summary>
        /// Draws two seven-point line series, last week and this week, each with localized day
        /// names from Monday to Sunday, so the two weeks overlay day by day.
        /// </summary>
        private async void InitializeNumberOfRealizedDocumentsLineChart()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard/documentNumberStatistics");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardDocumentNumberStatistics dashboardDocumentNumberStatistics = JsonConvert.DeserializeObject<DashboardDocumentNumberStatistics>(responseData);

                    _dashboardDocumentNumberStatistics = dashboardDocumentNumberStatistics != null ? dashboardDocumentNumberStatistics : new DashboardDocumentNumberStatistics();

                    List<Series> weekSeries = new List<Series>();

                    // Pass 0 builds the last-week series and pass 1 builds the this-week series;
                    // the order also sets which one is added to the chart first.
                    for (int weeks = 0; weeks < 2; weeks++)
                    {
                        Series newWeekSeries = new Series();

                        if (weeks == 0)
                        {
                            newWeekSeries = new Series(ls.GetString("Dashboard_Last_Week"), ViewType.Line);
                        }
                        else if (weeks == 1)
                        {
                            newWeekSeries = new Series(ls.GetString("Dashboard_This_Week"), ViewType.Line);
                        }

                        // Offsets are day + weeks * 7. Last week reads entries 0–6 and this week
                        // reads entries 7–13; Wednesday of this week, for example, reads 2 + 7 =
                        // 9. The array therefore needs at least 14 entries. Values are passed as
                        // strings.
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Mon"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(weeks *7)].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Tue"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(1+(weeks * 7))].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Wed"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(2+(weeks * 7))].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Thu"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(3+(weeks * 7))].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Fri"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(4+(weeks * 7))].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Sat"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(5+(weeks * 7))].ToString() }));
                        newWeekSeries.Points.Add(new SeriesPoint(ls.GetString("Dashboard_Sun"), new object[] { _dashboardDocumentNumberStatistics.NumsOfDocumentsMade[(6+(weeks * 7))].ToString() }));

                        weekSeries.Add(newWeekSeries);

                    }

                    // Series are attached only after both are built, and in the same order as
                    // above.
                    foreach (Series week in weekSeries)
                        chartLineDashboard.Series.Add(week);

                    ChartTitle title = new ChartTitle();
                    title.Text = ls.GetString("Dashboard_Number_Of_Realized_Documents_Per_Day");
                    title.Font = new Font("Verdana", 16, FontStyle.Regular);

                    chartLineDashboard.Titles.Add(title);

                  
                }


                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        /// <summary>
        /// Fills the three stacked bar charts in the side panel. Each chart gets one title plus
        /// bars for a current figure and a comparison figure; the daily chart also gets a record
        /// title and a third bar.
        /// </summary>
        private async void InitializeTimeBarCharts()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard/documentIntervalStatistics");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardDocumentIntervalStatistics dashboardDocumentIntervalStatistics = JsonConvert.DeserializeObject<DashboardDocumentIntervalStatistics>(responseData);

                    _dashboardDocumentIntervalStatistics = dashboardDocumentIntervalStatistics != null ? dashboardDocumentIntervalStatistics : new DashboardDocumentIntervalStatistics();

                    ChartTitle titleDaily = new ChartTitle();
                    titleDaily.Text = ls.GetString("Dashboard_Documents_Made_Daily");
                    titleDaily.Font = new Font("Verdana", 16, FontStyle.Regular);
                    titleDaily.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    chartDashboardDaily.Titles.Add(titleDaily);

                    ChartTitle titleRecord = new ChartTitle();
                    // The record title joins the record count and its date on separate lines.
                    // Convert.ToDateTime converts the stored value, and the date is then formatted
                    // as day/month/year.
                    titleRecord.Text = ls.GetString("Dashboard_Record_Number_In_One_Day") + _dashboardDocumentIntervalStatistics.RecordNumberInOneDay.ToString() + Environment.NewLine + Convert.ToDateTime(_dashboardDocumentIntervalStatistics.DateOfRecord).ToString("dd/MM/yyyy");
                    titleRecord.Font = new Font("Verdana", 12, FontStyle.Regular);
                    titleRecord.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    chartDashboardDaily.Titles.Add(titleRecord);

                    ChartTitle titleMonthly = new ChartTitle();
                    titleMonthly.Text = ls.GetString("Dashboard_Documents_Made_Monthly");
                    titleMonthly.Font = new Font("Verdana", 16, FontStyle.Regular);
                    titleMonthly.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    chartDashboardMonthly.Titles.Add(titleMonthly);

                    ChartTitle titleYearly = new ChartTitle();
                    titleYearly.Text = ls.GetString("Dashboard_Documents_Made_Yearly");
                    titleYearly.Font = new Font("Verdana", 16, FontStyle.Regular);
                    titleYearly.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    chartDashboardYearly.Titles.Add(titleYearly);


                    Series day1 = new Series(ls.GetString("Dashboard_Daily"), ViewType.Bar);
                    // Each series holds a single point whose argument is " ". With all series
                    // sharing one argument, the bars of each chart sit side by side in one group,
                    // and the legend shows which figure is which.
                    day1.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberToday }));

                    Series day2 = new Series(ls.GetString("Dashboard_Average"), ViewType.Bar);
                    day2.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberAverageDaily }));

                    Series day3 = new Series(ls.GetString("Dashboard_Modus"), ViewType.Bar);
                    day3.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberModus }));

                    // The three daily bars are added in this order: today, the average and the
                    // modus.
                    chartDashboardDaily.Series.Add(day1);
                    chartDashboardDaily.Series.Add(day2);
                    chartDashboardDaily.Series.Add(day3);
                    ((XYDiagram)chartDashboardDaily.Diagram).Rotated = true;


                    Series month1 = new Series(ls.GetString("Dashboard_This_Month"), ViewType.Bar);
                    month1.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberThisMonth }));

                    Series month2 = new Series(ls.GetString("Dashboard_Last_Month"), ViewType.Bar);
                    month2.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberAverageMonthly }));

                    chartDashboardMonthly.Series.Add(month1);
                    chartDashboardMonthly.Series.Add(month2);
                    ((XYDiagram)chartDashboardMonthly.Diagram).Rotated = true;


                    Series year1 = new Series(ls.GetString("Dashboard_This_Year"), ViewType.Bar);
                    year1.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberThisYear }));

                    Series year2 = new Series(ls.GetString("Dashboard_Last_Year"), ViewType.Bar);
                    year2.Points.Add(new SeriesPoint(" ", new double[] { _dashboardDocumentIntervalStatistics.NumberAverageYearly }));

                    chartDashboardYearly.Series.Add(year1);
                    chartDashboardYearly.Series.Add(year2);
                    ((XYDiagram)chartDashboardYearly.Diagram).Rotated = true;
                   
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        /// <summary>
        /// Builds the query suffix carrying the minimum due-date percentage used by the stock
        /// expiration endpoint.
        /// </summary>
        private string ParseFilterQueryForPieUrl(int percentage)
        {
            Dictionary<string, string> elements = new Dictionary<string, string>();

            elements.Add("minimumDueDatePercent=", percentage.ToString());

            return UriFriendly.getParameterString(elements);
        }

        /// <summary>
        /// Draws a three-slice pie of stock counts: not expiring soon, close to expiring, and
        /// already expired. The query suffix carries the settings' percentage.
        /// </summary>
        private async void InitializeProductExpiringPieChart(string parametersUrl)
        {
            try
            {
               
                HttpResponseMessage response = await apiService.Client.GetAsync("dashboard/stockExpirationStatistics" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DashboardStockExpirationStatistics expirationStatistics = JsonConvert.DeserializeObject<DashboardStockExpirationStatistics>(responseData);


                    _expirationStatistics = expirationStatistics != null ? expirationStatistics : new DashboardStockExpirationStatistics();

                    Series chartSeries = new Series("Products Expiring Chart", ViewType.Pie);


                    // The three groups are bound as a data source. Their order fixes the slice
                    // order, so the palette colours below are applied to them as green, orange and
                    // red.
                    List<DashboardExpirationChart> list = new List<DashboardExpirationChart>()
                    {
                        new DashboardExpirationChart()
                        {
                            Group = ls.GetString("Dashboard_More_Than_Month"),
                            NumberOfProducts = (decimal)_expirationStatistics.NumOfStockNotExpiringSoon
                        },

                        new DashboardExpirationChart()
                        {
                            Group = ls.GetString("Dashboard_Less_Than_Month"),
                            NumberOfProducts = (decimal)_expirationStatistics.NumOfStockCloseToExpiring
                        },

                        new DashboardExpirationChart()
                        {
                            Group = ls.GetString("Dashboard_Expired"),
                            NumberOfProducts = (decimal)_expirationStatistics.NumOfStockExpired
                        }
                    };

                    chartSeries.DataSource = list;
                    // Argument and value members are bound by property name, so renaming Group or
                    // NumberOfProducts in DashboardExpirationChart would leave the pie empty.
                    chartSeries.ArgumentDataMember = "Group";
                    chartSeries.ValueDataMembers.AddRange(new string[] { "NumberOfProducts" });

                    chartPieDashboard.Series.Add(chartSeries);

                    // A named palette is registered on this chart and then chosen by the same
                    // name; the two names must match. The green and red codes are the ones used
                    // for the gauge's first and last scale ranges.
                    Palette pal = new Palette("PieChartDashboard");

                    System.Drawing.Color green = System.Drawing.ColorTranslator.FromHtml("#9BBB59");
                    System.Drawing.Color orange = System.Drawing.ColorTranslator.FromHtml("#FF9933");
                    System.Drawing.Color red = System.Drawing.ColorTranslator.FromHtml("#E73141");
                    pal.Add(green);
                    pal.Add(orange);
                    pal.Add(red);

                    chartPieDashboard.PaletteRepository.RegisterPalette(pal);
                    chartPieDashboard.PaletteName = "PieChartDashboard";

                    ChartTitle title = new ChartTitle();
                    title.Text = ls.GetString("Dashboard_Products_Expiration_Duration");
                    title.Font = new Font("Verdana", 16, FontStyle.Regular);

                    chartPieDashboard.Titles.Add(title);

                    // Labels read as argument, then percentage of the whole with no decimals, then
                    // the raw count with up to two decimals and the localized word for products.
                    chartSeries.Label.TextPattern = "{A}: {VP:p0} ({V:.##} " + ls.GetString("Dashboard_Products") + ")";
                    chartSeries.LegendTextPattern = "{A}";
                    ((PieSeriesLabel)chartSeries.Label).Position = PieSeriesLabelPosition.TwoColumns;
                    ((PieSeriesLabel)chartSeries.Label).ResolveOverlappingMode = ResolveOverlappingMode.Default;

                    PieSeriesView myView = (PieSeriesView)chartSeries.View;
                    // Slices are pulled out by 5 percent when the filters match: a value of at
                    // least 9 and an argument other than "Others". RuntimeExploding also lets the
                    // user pull slices out by clicking.
                    myView.ExplodedPointsFilters.Add(new SeriesPointFilter(SeriesPointKey.Value_1, DataFilterCondition.GreaterThanOrEqual, 9d));
                    myView.ExplodedPointsFilters.Add(new SeriesPointFilter(SeriesPointKey.Argument, DataFilterCondition.NotEqual, "Others"));
                    myView.ExplodeMode = PieExplodeMode.UseFilters;
                    myView.ExplodedDistancePercentage = 5;
                    myView.RuntimeExploding = true;

                    // Needed for CalcHitInfo in chartPieDashboard_MouseClick to find the clicked
                    // slice.
                    chartPieDashboard.RuntimeHitTesting = true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getProductData"));
            }
        }

        private void chartControl1_Click(object sender, EventArgs e)
        {

        }

        private void Dashboard_Load(object sender, EventArgs e)
        {

        }

        private void chartDashboardYearly_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chartPieDashboard_Click(object sender, EventArgs e)
        {

        }

        private void labelNumberOfDocumentsWaiting_Click(object sender, EventArgs e)
        {

        }

        private void labelControlNumberClosedDocuments_Click(object sender, EventArgs e)
        {

        }

        private void labelTitleDocumentsWaiting_Click(object sender, EventArgs e)
        {

        }

        private void labelControlRecord_Click(object sender, EventArgs e)
        {

        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicks outside any slice return no SeriesPoint and do nothing. A slice is recognised by
        /// comparing its argument with the same localized strings used to build the list, and each
        /// of the three slices opens a ViewStock window inside the main form.
        /// </summary>
        private void chartPieDashboard_MouseClick(object sender, MouseEventArgs e)
        {
            ChartHitInfo hitInfo = chartPieDashboard.CalcHitInfo(e.X, e.Y);

            if (null != hitInfo && null != hitInfo.SeriesPoint)
            {
                SeriesPoint sp = hitInfo.SeriesPoint;

                if (sp.Argument == ls.GetString("Dashboard_More_Than_Month"))
                {
                    ViewStock viewStock = new ViewStock(_settings, _ribbon, null);
                    viewStock.MdiParent = _mainForm;
                    viewStock.Show();
                }
                else if (sp.Argument == ls.GetString("Dashboard_Less_Than_Month"))
                {
                    ViewStock viewStock = new ViewStock(_settings, _ribbon, null);
                    viewStock.MdiParent = _mainForm;
                    viewStock.Show();
                }
                else if (sp.Argument == ls.GetString("Dashboard_Expired"))
                {
                    ViewStock viewStock = new ViewStock(_settings, _ribbon, null);
                    viewStock.MdiParent = _mainForm;
                    viewStock.Show();
                }
            }
        }

        /// <summary>
        /// Opens the clicked product's history inside the main form. Clicks that hit no bar do
        /// nothing.
        /// </summary>
        private void chartBarMostSoldDashboard_MouseClick(object sender, MouseEventArgs e)
        {
            ChartHitInfo hitInfo = chartBarMostSoldDashboard.CalcHitInfo(e.X, e.Y);

            if (null != hitInfo && null != hitInfo.SeriesPoint)
            {
                SeriesPoint sp = hitInfo.SeriesPoint;

                Product product = new Product();

                // The raw product code stored in Tag by InitializeBarMostSoldItems is used, not
                // the "- " prefixed label; only the code is set on the Product passed to
                // ViewProductHistory.
                product.code = sp.Tag?.ToString();

                ViewProductHistory viewProductHistory = new ViewProductHistory(_settings, _ribbon, product, null);
                viewProductHistory.MdiParent = _mainForm;
                viewProductHistory.Show();
            }
        }
    }
}
