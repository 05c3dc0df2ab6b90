/*
 * Public string fields rather than properties hold SQL and API connection values plus an order
 * import status, so any code can write them directly and nothing checks them.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class ConnectorSetting
    {

        #region Getters/Setters

        public String SqlConnection;
        public String SqlUsername;
        public String SqlPassword;
        public String SqlStockCompareTableName;

        public String ApiUrl;
        public String ApiOrganisationId;
        public String ApiUsername;
        public String ApiPassword;
        public String ApiTaxNumber;
        public String OrderImportStatus;

        #endregion Getters/Setters
    }
}
