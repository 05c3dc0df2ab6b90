using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager;
using WMS.Manager.Documents;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own where a document closed today issued P-100 twice (4 and 2) and P-200 once (3).
    public class DashboardWebService : ManagerWebService
    {
        public DashboardWebService() : base("wms_dashboard_test")
        {
            Scalar(@"INSERT INTO product (id, code, name, id_product_type, id_status, id_bookkeeping_type) VALUES (1, 'P-100', 'Vijak', 1, 701, 1), (2, 'P-200', 'Matica', 1, 701, 1);
                INSERT INTO document_head (id, id_status, close_date) VALUES (1, 101, now());
                SELECT setval(pg_get_serial_sequence('document_head','id'), 100);
                INSERT INTO document_position (id, id_document_head, id_product) VALUES (1, 1, 1), (2, 1, 2);
                INSERT INTO document_position_detail (id_document_position, amount) VALUES (1, 4), (1, 2), (2, 3)");
        }
    }

    [Collection("Manager forms")]
    public class DashboardTests : IClassFixture<DashboardWebService>
    {
        private readonly DashboardWebService service;
        public DashboardTests(DashboardWebService service) { this.service = service; }

        // The Dashboard as MainForm opens it shows the most sold products as bars; a click on P-100's bar
        // opens its product history with its two issues.
        [Fact]
        public void Dashboard_MostSoldBarClicked_OpensThatProductsHistory()
        {
            List<string> bars = null;
            string code = null;
            int rows = 0;
            ManagerWebService.Run(() => new Dashboard(service.Settings, new RibbonControl(), null), f =>
            {
                var chart = Field<ChartControl>(f, "chartBarMostSoldDashboard");
                var history = Application.OpenForms.OfType<ViewProductHistory>().FirstOrDefault();
                if (bars == null && chart.Series.Count == 1)
                {
                    bars = chart.Series[0].Points.Select(p => p.Argument + " " + p.Tag).ToList();
                    // The chart's middle, from its top down to the first place that is P-100's bar.
                    int y = Enumerable.Range(0, chart.Height).First(i => chart.CalcHitInfo(chart.Width / 2, i).SeriesPoint?.Argument == "- P-100");
                    MouseClick(chart, MouseButtons.Left, chart.Width / 2, y);
                }
                else if (history != null && (rows = Field<List<ResponseProductHistory>>(history, "_responseProductHistoryList")?.Count ?? 0) > 0)
                    code = Field<ButtonEdit>(history, "txtProductCode").Text;
                return code != null;
            }, f => f.ShowDialog());

            Assert.Equal(new[] { "- P-200 P-200", "- P-100 P-100" }, bars);
            Assert.Equal("P-100", code);
            Assert.Equal(2, rows);
        }

        // Documents closed at noon on the first day of last month and of last year: the Dashboard's
        // Last month bar counts the first, its Last year bar the second (and the first in January).
        [Fact]
        public void Dashboard_DocumentsClosedOnTheFirstOfLastMonthAndYear_CountInTheirBars()
        {
            service.Scalar(@"INSERT INTO document_head (id_status, close_date) VALUES (101, date_trunc('month', now()) - interval '1 month' + interval '12 hours'),
                (101, date_trunc('year', now()) - interval '1 year' + interval '12 hours')");
            DashboardDocumentIntervalStatistics statistics = null;
            ManagerWebService.Run(() => new Dashboard(service.Settings, new RibbonControl(), null),
                f => (statistics = Field<DashboardDocumentIntervalStatistics>(f, "_dashboardDocumentIntervalStatistics")) != null, f => f.ShowDialog());
            Assert.Equal(1, statistics.NumberAverageMonthly);
            Assert.Equal(DateTime.Today.Month == 1 ? 2 : 1, statistics.NumberAverageYearly);
        }
    }
}
