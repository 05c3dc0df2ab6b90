using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    interface IManagerMasterDataApi
    {
        #region Artikli

        #region GetFilteredProductList

        /// <summary>
        /// Vraća listu svih artikala kao json filtrirano po artiklima.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "product/search?productCode={productCode}&productName={productName}&productSerial={productSerial}&barcode={barcode}&productType={productType}&rowCount={rowCount}" +
            "&searchText={searchText}&id_status={id_status}&showInactiveProducts={showInactiveProducts}",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<Product> GetFilteredProductList(
                    string productCode,
                    string productName,
                    string productSerial,
                    string barcode,
                    string productType,
                    string rowCount,
                    string searchText,
                    string id_status,
                    string showInactiveProducts);

        #endregion GetFilteredProductList

        #endregion Artikli

        #region Kupci

        #region GetFilteredCustomerList

        /// <summary>
        /// Vraća listu svih kupaca kao json filtrirano po kupcima.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "customer/search?customerCode={customerCode}&customerName={customerName}&customerTaxNumber={customerTaxNumber}&isSupplier={isSupplier}&isBuyer={isBuyer}&isDepartment={isDepartment}&rowCount={rowCount}" +
            "&searchText={searchText}&id_status={id_status}",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<Customer> GetFilteredCustomerList(
                    string customerCode,
                    string customerName,
                    string customerTaxNumber,
                    string isSupplier,
                    string isBuyer,
                    string isDepartment,
                    string rowCount,
                    string searchText,
                    string id_status);

        #endregion GetFilteredCustomerList

        #region ImportCustomerRange

        /// <summary>
        /// Import potencijalnih kupaca.
        /// </summary>
        /// <param name="customerList">Lista kupaca.</param>
        [OperationContract]
        [WebInvoke(Method = "POST",
           UriTemplate = "customer/import-range",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<string> ImportCustomerRange(List<ImportCustomer> customerList);

        #endregion ImportCustomerRange

        #endregion Kupci

        #region Proizvodi

        #region ImportProductRange

        /// <summary>
        /// Import potencijalnih artikala.
        /// </summary>
        /// <param name="productList">Lista artikala.</param>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product/import-range",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<string> ImportProductRange(List<ImportProduct> productList);

        #endregion ImportProductRange

        #region product_type
        /// <summary>
        /// Vraća listu svih vrsta artikala kao json
        /// </summary>
        /// <returns>Lista svih type artikala</returns>
		[OperationContract]
		[WebGet(UriTemplate = "product/product_type_list",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductType> GetProductTypeList();
        #endregion

        #region ProductStatus
        /// <summary>
        /// Vraća listu svih status artikla kao json.
        /// </summary>
        /// <returns>Lista svih status artikala.</returns>
        [OperationContract]
		[WebGet(UriTemplate = "product/product_status_list",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductStatus> GetProductStatusList();
		#endregion ProductStatus

		#region PRODUCT CATEGORY

		/// <summary>
		/// Vraća listu svih kategorija artikala
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "product/category/search?searchText={searchText}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductCategory> GetProductCategoryList(
					string searchText);

		#endregion PRODUCT CATEGORY

		#region MERGE PRODUCT

		/// <summary>
		/// Spajanje artikla
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product/merge",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		Product MergeProduct(
			string product);

		#endregion

		#region Delete Alternative Codes
		/// <summary>
		/// Metoda koja obrise produkt alternativne sifre.
		/// </summary>
		/// <param name="productAlternativeBarcodeListString">Lista sa alternativnim barkodovima koji mogu biti privremeni ili stalni, kao i serijski i lot.</param>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product/alternative-barcode/delete",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool DeleteAlternativeCodes(string productAlternativeBarcodeListString);

		#endregion

		#region PRODUCT COMPONENT

		/// <summary>
		/// Vraća listu komponent artikla
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "product/component/get?productId={productId}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductComponent> GetProductComponents(
					string productId);

		/// <summary>
		/// Metoda koja ubacuje komponentu artiklu
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product/component/add",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool AddProductComponent(
			string productComponent);

		/// <summary>
		/// Metoda koja brise komponentu artikla
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product/component/delete",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool DeleteProductComponent(
			string productComponent);

		#endregion

		#endregion Proizvodi

		#region PRINT HISTORY

		/// <summary>
		/// Vraća listu fajlova iz istorije štampe.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "print-history/files/get?searchText={searchText}&deliveryCarrierSettingId={deliveryCarrierSettingId}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<FileData> GetPrintHistoryFiles(
			string searchText, string deliveryCarrierSettingId);

		/// <summary>
		/// Vraća sadržaj pdf fajla iz istorije štampe.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "print-history/pdf-data/get?fileName={fileName}&deliveryCarrierSettingId={deliveryCarrierSettingId}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string GetPdfData(
			string fileName, string deliveryCarrierSettingId);

		/// <summary>
		/// Vraća sadržaj pdf fajlova za zaglavlje dokumenta.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "print-history/pdf-data/document_head/get/{documentHeadId}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<string> GetPdfDataDocumentHead(
			string documentHeadId);

		#endregion PRINT HISTORY

		#region MERGE PARTNER

		/// <summary>
		/// Spajanje partnera
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "customer/merge?customer={customerJson}",
		 RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json,
		 BodyStyle = WebMessageBodyStyle.Bare)]
		Customer MergeCustomer(string customerJson);

		#endregion

		#region SERIAL OR LOT

		/// <summary>
		/// Vraća listu serial ili lot brojeva.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "productSerialOrLot/search?productId={productId}&onlyInStock={onlyInStock}&searchText={searchText}&idLocationRoot={idLocationRoot}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductSerial> GetProductSerialOrLotList(
			string productId, bool onlyInStock, string searchText, string idLocationRoot);

		/// <summary>
		/// Ažurira rok trajanja serijskog broja.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "productSerial/update?productSerial={productSerialJson}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UpdateProductSerialDueDate(
			string productSerialJson);

		#endregion SERIAL OR LOT

		#region ALTERNATIVE BARCODE

		/// <summary>
		/// Vraća listu svih alternativnih šifri.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "productSerialOrLot/alternativeBarcodes/search?productId={productId}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductAlternativeBarcode> GetAlternativeBarcodesList(
			string productId);

		#endregion ALTERNATIVE BARCODE

		#region DEFAULT LOCATIONS

		/// <summary>
		/// Vraća listu default lokacija artikla.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "defaultLocation/search?productId={productId}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<DefaultLocationItem> GetDefaultLocationList(
			string productId);

		/// <summary>
		/// Brisanje default lokacije iz productDefaultZone
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "defaultLocation/delete?productId={productId}&warehouseCode={warehouseCode}&locationCode={locationCode}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool DeleteDefaultLocationList(
		string productId, string warehouseCode, string locationCode);

		/// <summary>
		/// Vraća listu default zona artikla.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "productDefaultZones/search?productId={productId}",
			RequestFormat = WebMessageFormat.Json,
			ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<ProductDefaultZone> GetProductDefaultZoneList(
			string productId);

		#endregion DEFAULT LOCATIONS

		#region TRANSFERS

		/// <summary>
		/// Vraća listu transfera filtriranu po tipu, datumu i tekstu pretrage.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "transfer/search?transferType={transferType}&fromDt={fromDt}&toDt={toDt}&transferId={transferId}&srch={srch}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<TransferTablesData> GetTransferList(
			string transferType, string fromDt, string toDt, string transferId, string srch);

		/// <summary>
		/// Vraća sve podatke potrebne za transfers header
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "transfer/saop/search?fromDt={fromDt}&toDt={toDt}&head={head}&srch={srch}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<TransferTablesDataSaop> GetTransferSaopList(
			string fromDt, string toDt, string head, string srch);

		/// <summary>
		/// Vraća broj transfera.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "transfer/amount",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		TransferTablesAmountData GetTransferAmount();

		/// <summary>
		/// Izmena ulaznog ili izlaznog transfera.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "transfer/edit",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool InsertToTransferInOrOut(TransferTablesData edit);

		#endregion

		#region WMS DOCUMENTS
		/// <summary>
		/// Metoda koja koja će vratiti pickingproofofdelivery za route plan korisnika
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/picking-document/get?pickingHeadId={pickingHeadId}&status={status}&documentType={documentType}&pickingErpHead={pickingErpHead}&insertDtFrom={insertDtFrom}&insertDtTo={insertDtTo}&customerCodeOrName={customerCodeOrName}&warehouseCodeOrName={warehouseCodeOrName}&analyticsCodeOrName={analyticsCodeOrName}&documentErpSettingsId={documentErpSettingsId}&searchText={searchText}&numberOfRows={numberOfRows}&forRoutePlan={forRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		BindingList<PickingProofOfDelivery> GetPickingDocumentsForRoutePlan(
			string pickingHeadId, string status, string documentType, string pickingErpHead, string insertDtFrom,
			string insertDtTo, string customerCodeOrName, string warehouseCodeOrName, string analyticsCodeOrName, string documentErpSettingsId,
			string searchText, string numberOfRows, string forRoutePlan);
		#endregion WMS DOCUMENTS

		#region ANALYTICS

		#region GetFilteredAnalyticsList

		/// <summary>
		/// Returns analytics entries filtered by code and name, with rowCount limiting how many
		/// rows are returned. All three arrive as raw query strings, so each is null when its key
		/// is omitted and an empty string when the key is present without a value; the
		/// implementation decides how each case filters. Because rowCount is a string, a
		/// non-numeric value still reaches the method, and its handling depends on how the
		/// implementation parses it. The query keys code, name and rowCount must stay identical to
		/// the parameter names, apart from case, or the operation stops binding them.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "analytics/search?code={code}&name={name}&rowCount={rowCount}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<Analytics> GetFilteredAnalyticsList(
			string code, string name, string rowCount);

		#endregion GetFilteredAnalyticsList

		#endregion ANALYTICS

		#region LOCATION WIFI STATUS

		#region GetFilteredLocationWifiStatus

		/// <summary>
		/// Vraća listu svakog poziva WiFi-ja u odnosu na periodu dana.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "location-wifi-status/search?barcode={barcode}&idlocation={idLocation}&id={id}&rssi={rssi}&maxRssi={maxRssi}&minRssi={minRssi}&fromDate={fromDate}&toDate={toDate}&idDeviceLicence={idDeviceLicence}&deviceType={deviceType}&warehouseId={warehouseId}&rowCount={rowCount}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<LocationWifiChart> GetFilteredLocationWifiStatus(
					string id,
					string barcode,
					string idLocation,
					string rssi,
					string maxRssi,
					string minRssi,
					string fromDate,
					string toDate,
					string idDeviceLicence,
					string deviceType,
					string warehouseId,
					string rowCount);

		#endregion

		#region GetPositionListForLocationWifiStatus

		/// <summary>
		/// Vraća listu poziva WiFi-ja bez logova za korisnike
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "location-wifi-status/positions?barcode={barcode}&fromDate={fromDate}&toDate={toDate}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<LocationWifiChart> GetPositionListForLocationWifiStatus(
					string barcode,
					string fromDate,
					string toDate);

		#endregion

		#region GetLocationWifiStatusPicker

		/// <summary>
		/// Vraća listu svih unikatnih korišćenih skenera
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "location-wifi-status/picker",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<LocationWifiPicker> GetLocationWifiStatusPicker();

		#endregion

		#endregion LOCATION WIFI STATUS

		#region TRUCKS

		#region GetFilteredTruckList

		/// <summary>
		/// Vraća listu svih kamiona kao json filtrirano po kamionima.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "truck/search?truckName={truckName}&registryNumber={registryNumber}&searchText={searchText}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<Truck> GetFilteredTruckList(
					string truckName,
					string registryNumber,
					string searchText);

		#endregion GetFilteredTruckList

		#region InsertToTruck

		/// <summary>
		/// Metoda koja dodaje novi kamion u bazu
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "truck/add",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string InsertToTruck(Truck truck);

		#endregion InsertToTruck

		#region EditTruck

		/// <summary>
		/// Metoda koja vrsi editovanje kamiona
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "truck/edit",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string EditTruck(Truck truck);

		#endregion EditTruck

		#region DeleteTruck

		/// <summary>
		/// Metoda koja brise kamion
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "truck/delete",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string DeleteTruck(Truck truck);

		#endregion DeleteTruck

		#endregion TRUCKS

		#region ROUTE PLAN

		#region AddRoute

		/// <summary>
		/// Metoda koja dodaje rutu u bazu
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/add",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		Domain.Manager.Internal.Route AddRoute(string route);

		#endregion

		#region EditRoute

		/// <summary>
		/// Metoda koja vrsi editovanje rute
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/edit",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string EditRoute(string route);
		#endregion

		#endregion ROUTE PLAN

		#region PICKING PROOF OF DELIVERY

		#region InsertToPickingProofOfDelivery

		/// <summary>
		/// Metoda koja dodaje kupca u bazu sa prioritetom isporuke
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/proof-of-delivery/picking/insert",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string InsertToPickingProofOfDelivery(string pickingProofOfDeliveryListJson);

		#endregion InsertToPickingProofOfDelivery

		#region UpdatePickingProofOfDelivery

		/// <summary>
		/// Metoda koja azurira picking proof of delivery u bazi
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/proof-of-delivery/picking/update",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string UpdatePickingProofOfDelivery(string routeDataJson);

		#endregion UpdatePickingProofOfDelivery

		#region DeleteFromPickingProofOfDelivery

		/// <summary>
		/// Metoda koja brise picking proof of delivery iz baze
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/proof-of-delivery/picking/delete",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string DeleteFromPickingProofOfDelivery(string pickingProofOfDeliveryListJson);

		#endregion DeleteFromPickingProofOfDelivery

		#endregion PICKING PROOF OF DELIVERY

		#region DOCUMENT PROOF OF DELIVERY

		#region InsertToDocumentProofOfDelivery
		/// <summary>
		/// Metoda koja ubacuje orgDocumentHeadId i usedDocumentHeadId u bazu DocumentProofOfDelivery 
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/proof-of-delivery/document/insert",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool InsertToDocumentProofOfDelivery(string documentProofOfDeliveryListJson);

		#endregion InsertToDocumentProofOfDelivery

		#region DeleteFromDocumentProofOfDelivery

		/// <summary>
		/// Metoda koja brise orgDocumentHeadId i usedDocumentHeadId iz baze DocumentProofOfDelivery 
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/proof-of-delivery/document/delete",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool DeleteFromDocumentProofOfDelivery(string documentProofOfDeliveryListJson);

		#endregion DeleteFromDocumentProofOfDelivery
		#endregion DOCUMENT PROOF OF DELIVERY

		#region UpdateRoutePlanStatus

		/// <summary>
		/// Metoda koja azurira status planiranja rute u bazi
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/status/update",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string UpdateRoutePlanStatus(string routePlanJson);

		#endregion UpdateRoutePlanStatus

		#region CheckIfAllPickingHeadsForRoutePlanAreClosed

		/// <summary>
		/// Metoda koja proverava da li su svi picking headsovi kojima je idRoutePlan setovan zatvoreni
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/picking/check-if-closed/{idRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool CheckIfAllPickingHeadsForRoutePlanAreClosed(string idRoutePlan);

		#endregion CheckIfAllPickingHeadsForRoutePlanAreClosed

		#region GetFilteredRoutePlanList

		/// <summary>
		/// Metoda koja procitava sve route plan headere
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/search?idRoutePlan={idRoutePlan}&searchText={searchText}" +
			"&routeUser={routeUser}&meansOfTransportName={meansOfTransportName}" +
			"&dateFromRoutePlan={dateFromRoutePlan}&dateToRoutePlan={dateToRoutePlan}" +
			"&dateFromPreparationOfGoods={dateFromPreparationOfGoods}&dateToPreparationOfGoods={dateToPreparationOfGoods}" +
			"&status={status}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<Domain.Manager.Internal.Route> GetFilteredRoutePlanList(
			string idRoutePlan, string searchText,
			string routeUser, string meansOfTransportName,
			string dateFromRoutePlan, string dateToRoutePlan,
			string dateFromPreparationOfGoods, string dateToPreparationOfGoods, string status);

		#endregion GetFilteredRoutePlanList

		#region SendExpectedDeliveryDateToErp

		/// <summary>
		/// Slanje expected delivery date-a od route plana na ERP dokument
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/send-to-erp/date/{idRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string SendExpectedDeliveryDateToErp(string idRoutePlan);

		#endregion SendExpectedDeliveryDateToErp

		#region Delete Expected Delivery Date from ERP

		/// <summary>
		/// Brisanje expected delivery date-a od route plana na ERP dokument
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/delete-from-erp/date/{idRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string DeleteExpectedDeliveryDateFromErp(string idRoutePlan);

		#endregion Delete Expected Delivery Date from ERP

		#region LockDocumentInErp

		/// <summary>
		/// Slanje AccountId na ERP dokument
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/send-to-erp/lock/{idRoutePlan}/{lockDocument}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string LockDocumentInErp(string idRoutePlan, string lockDocument);

		#endregion LockDocumentInErp

		#region GetPickingRoutePlan
		/// <summary>
		/// Vraca sve potrebne podatke za picking ruta plan.
		/// </summary>
		/// <param name="idRoutePlan">ID rute koju unosimo</param>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/picking/get/{idRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		RouteData GetPickingRoutePlan(string idRoutePlan);
		#endregion GetPickingRoutePlan

		#region OPTIMIZE ROUTE PLAN

		#region OptimizeRoutePlan

		/// <summary>
		/// Metoda koja radi optimizaciju rute pozivom tomtoma
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "route-plan/picking/optimize",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool OptimizeRoutePlan(RequestRoutePlan requestRoutePlan);
		#endregion OptimizeRoutePlan

		#region UseOptimizedRoutePlan

		/// <summary>
		/// Metoda koja menja listu sa optimizovanom listom
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "route-plan/picking/use-optimized",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UseOptimizedRoutePlan(RequestRoutePlan requestRoutePlann);
		#endregion UseOptimizedRoutePlan

		#region GetRoutePlanPolyline

		/// <summary>
		/// Metoda koja vraca polyline za route plan
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/polyline/get/{idRoutePlan}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		ResponseOptimizeRoutePolyline GetRoutePlanPolyline(string idRoutePlan);

		#endregion GetRoutePlanPolyline

		#endregion OPTIMIZE ROUTE PLAN

		#region CALENDAR

		#region GetRoutePlanCalendarData

		/// <summary>
		/// Metoda koja vraca potrebne podatke za iscrtavanje kalendara sa route planovima
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "route-plan/calendar/get?routePlanName={routePlanName}&status={status}&dateFrom={dateFrom}&dateTo={dateTo}&deliveryManName={deliveryManName}" +
			"&truckName={truckName}&erpHead={erpHead}&wmsHead={wmsHead}",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<RouteData> GetRoutePlanCalendarData(
			string routePlanName, string status, string dateFrom, string dateTo, string deliveryManName,
			string truckName, string erpHead, string wmsHead);
		#endregion GetRoutePlanCalendarData

		#region UpdateRouteDate

		/// <summary>
		/// Metoda koja vrsi update datuma rute
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "route-plan/calendar/route-date/update",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UpdateRouteDate(string route);

		#endregion UpdateRouteDate

		#region CloseRoute
		/// <summary>
		/// Servis koji se pokreće kada se korigja datum rute. Servis korigje ErpDocumentHead DateOfExpectedDelivery.
		/// </summary>
		/// <param name="routeList">Putanja koja vraća listu ID-ova iz rute koja se šalje.</param>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "route-plan/close-route",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool CloseRoute(string routeList);
		#endregion CloseRoute
		#endregion CALENDAR

		#region GetCustomerById

		/// <summary>
		/// Getter kupca by ID.
		/// </summary>
		/// <param name="customerId">ID kupca.</param>
		[OperationContract]
		[WebGet(UriTemplate = "customerById/search/{customerId}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		Customer GetCustomerById(
					string customerId);

		#endregion GetCustomerById

		#region Pantheon

		#region Sync Database

		/// <summary>
		/// Servis za umetanje u sync bazu. Connection string ka pantheon bazi ide u headeru
		/// Conn-String (URI-escaped), ne u URL-u.
		/// </summary>
		/// <param name="dbSyncObject">DatabaseSync object koji ide u bazu.</param>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "sync-database/insert",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool SyncDatabaseInsert(DatabaseSync dbSyncObject);

		#endregion Sync Database

		#region Pantheon Settings

		#region GetPantheonDatabaseConnsectionString

		/// <summary>
		/// Getter connStringa za pantheon bazu.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "pantheon-settings/getDatabaseConnectionString",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		string GetPantheonDatabaseConnsectionString();

		#endregion GetPantheonDatabaseConnsectionString

		#region GetPantheonSettings

		/// <summary>
		/// Getter pantheonSettings by connString proveren i checkiran. connString ide u headeru
		/// Conn-String (URI-escaped), ne u URL-u.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "pantheon-settings/get",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		PantheonSetting GetPantheonSettings();

		#endregion GetPantheonSettings

		#region UpdatePantheonSettings

		/// <summary>
		/// Amdin može da ažuira pantheon setting proveren i checkiran. Proveren connString ide u
		/// headeru Conn-String (URI-escaped), ne u URL-u.
		/// </summary>
		/// <param name="pantheonSetting">Novi pantheon setting koji ide u bazu.</param>
		/// <returns>True/False</returns>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "pantheon-settings/update",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UpdatePantheonSettings(PantheonSetting pantheonSetting);
		#endregion UpdatePantheonSettings

		#endregion Pantheon Settings

		#endregion Pantheon

		#region Amount Update

		/// <summary>
		/// Metoda koja vrši sinhronizaciju stanja artikla pri izmeni dokumenta
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product_amount/update_amount",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool DocumentUpdateAmount(DocumentChangedAmount documentChangedAmount);

		/// <summary>
		/// Metoda koja vrši sinhronizaciju stanja artikla pri izmeni zalihe
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "product_amount/update_amount_stock",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool StockUpdateAmount(StockChangedAmount stockChangedAmount);

		#endregion Amount Update

		#region LOCATION ROUTE

		#region GetFilteredLocationInventoryList

		/// <summary>
		/// Vraća listu svih route-ova kao json filtrirano po route-ovima.
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "locationRoute/search?routeTitle={routeTitle}&weightFrom={weightFrom}&weightTo={weightTo}&routeId={routeId}&unfinishedRoutesCheck={unfinishedRoutesCheck}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<LocationRoute> GetFilteredLocationInventoryList(
					string routeTitle,
					string weightFrom,
					string weightTo,
					string routeId,
					string unfinishedRoutesCheck);

		#endregion GetFilteredLocationInventoryList

		#region GetListOfAvailableFilteredLocationRoutePaths

		/// <summary>
		/// Vraća listu svih locationsa
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "searchLocationRoutePath/search?warehouse={warehouse}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		List<LocationRoutePathSelector> GetFilteredLocationRoutePathsList(
			string warehouse);

		#endregion GetListOfAvailableFilteredLocationRoutePaths

        #region CreateNewRoute

        /// <summary>
        /// Kreira novu inventory wms location rutu
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
           UriTemplate = "location-route/insert",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        int CreateNewRoute(LocationRoute locationRoute);

        #endregion CreateNewRoute

        #region UpdateRoute

        /// <summary>
        /// Azurira inventory wms location rutu
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
           UriTemplate = "location-route/update",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool UpdateRoute(LocationRoute locationRoute);

		#endregion UpdateRoute

		#region UpdateRouteWeight

		/// <summary>
		/// Azurira inventory wms location rutu
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
		   UriTemplate = "location-route/update-weight",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UpdateRouteWeight(LocationRoute locationRoute);

		#endregion UpdateRouteWeight

		#endregion LOCATION ROUTE

		#region DASHBOARD

		#region GetDocumentStatistics

		/// <summary>
		/// Vraća statistiku dokumenata
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/documentStatistics",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardDocumentStatistics GetDocumentStatistics();

		#endregion GetDocumentStatistics

		#region GetStockExpirationStatistics

		/// <summary>
		/// Vraća statistiku roka artikala
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/stockExpirationStatistics?minimumDueDatePercent={minimumDueDatePercent}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardStockExpirationStatistics GetStockExpirationStatistics(int minimumDueDatePercent);

		#endregion GetStockExpirationStatistics

		#region GetSalesStatistics

		/// <summary>
		/// Vraća statistiku prodaje
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/salesStatistics",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardSalesStatistics GetSalesStatistics();

		#endregion GetSalesStatistics

		#region GetWarehouseGroupStatistics

		/// <summary>
		/// Vraća statistiku grupe skladišta i najprodavanije artikle po grupi skladišta
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/warehouseGroupStatistics?locationGroupId={locationGroupId}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardWarehouseGroupStatistics GetWarehouseGroupStatistics(int locationGroupId);

		#endregion GetWarehouseGroupStatistics

		#region GetWarehouseStatistics

		/// <summary>
		/// Vraća statistiku skladišta
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/warehouseStatistics?locationRootId={locationRootId}",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardWarehouseStatistics GetWarehouseStatistics(int locationRootId);
		#endregion GetWarehouseStatistics

		#region GetDocumentNumberStatistics

		/// <summary>
		/// Vraća statistiku brojeva dokumenata
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/documentNumberStatistics",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardDocumentNumberStatistics GetDocumentNumberStatistics();

		#endregion GetDocumentNumberStatistics

		#region GetDocumentNumberStatisticsNew

		/// <summary>
		/// Vraća statistiku brojeva dokumenata
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/documentNumberStatisticsNew",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardDocumentNumberStatisticsNew GetDocumentNumberStatisticsNew();

		#endregion GetDocumentNumberStatisticsNew

		#region GetOrderStockDifferenceStatistics

		/// <summary>
		/// Vraća statistiku razlike između poručenih i zaliheizlaznih dokumenata
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/documentOrderStockDifferenceStatistics",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardOrderStockDifferenceStatistics GetOrderStockDifferenceStatistics();
		#endregion GetOrderStockDifferenceStatistics

		#region GetDocumentIntervalStatistics

		/// <summary>
		/// Vraća statistiku razlike između datuma dokumenata
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard/documentIntervalStatistics",
		   ResponseFormat = WebMessageFormat.Json,
		   RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardDocumentIntervalStatistics GetDocumentIntervalStatistics();

		#endregion GetDocumentIntervalStatistics

		#region SetDefaultDashboardSettings
		/// <summary>
		/// Setovanje dashboard settings na default vrednosti
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard-settings/set-defaults",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool SetDefaultDashboardSettings();

		#endregion SetDefaultDashboardSettings

		#region GetDashboardSettings

		/// <summary>
		/// Vracanje dashboard settings-a
		/// </summary>
		[OperationContract]
		[WebGet(UriTemplate = "dashboard-settings/get",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DashboardSetting GetDashboardSettings();

		#endregion GetDashboardSettings

		#region UpdateDashboardSettings

		/// <summary>
		/// Uopdateovanje dashboard settings-a
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST",
			UriTemplate = "dashboard-settings/update",
			ResponseFormat = WebMessageFormat.Json,
			RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		bool UpdateDashboardSettings(DashboardSetting dashboardSetting);

        #endregion UpdateDashboardSettings

        #endregion DASHBOARD

        #region SYSTEM LOGS

        #region GetFilteredSystemLogsList

        /// <summary>
        /// Vraća listu svih sistemskih logova kao json filtrirano po sysetmskim logovima.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "system-logs/search?rowCount={rowCount}" +
            "&fromDt={fromDt}&toDt={toDt}&courier={courier}&srch={search}",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<SystemLog> GetFilteredSystemLogsList(
                    string rowCount,
                    string fromDt,
                    string toDt,
                    string courier,
                    string search);

        #endregion GetFilteredSystemLogsList

        #endregion SYSTEM LOGS

        #region SYS EVENT LOG

        #region GetSysEventLog

        /// <summary>
        /// Vraća listu svih sistemskih događaja kao json filtrirano po parametrima
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "sys-event-log/search?rowCount={rowCount}" +
            "&fromDt={fromDt}&toDt={toDt}&eventType={eventType}&srch={search}",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<SysEventLog> GetSysEventLog(
                    string rowCount,
                    string fromDt,
                    string toDt,
                    string eventType,
                    string search);
        #endregion GetSysEventLog

        #endregion SYS EVENT LOG

        #region HIDDEN SETTINGS

        #region GetHiddenSettingsList

        /// <summary>
        /// Vraca listu hidden settinga
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "hidden-settings/get",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BindingList<HiddenSetting> GetHiddenSettingsList();
        #endregion GetHiddenSettingsList

        #region InsertNewHiddenSetting

        /// <summary>
        /// Dodavanje iz insert documents screen novog settinga u hidden
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
           UriTemplate = "hidden-settings/insert",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool InsertNewHiddenSetting(HiddenSetting hiddenSetting);
        #endregion InsertNewHiddenSetting

        #region UpdateHiddenSetting

        /// <summary>
        /// Update isHidden bit i Positio na dashboardu
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
           UriTemplate = "hidden-settings/update",
           ResponseFormat = WebMessageFormat.Json,
           RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool UpdateHiddenSetting(HiddenSetting hiddenSetting);
        #endregion UpdateHiddenSetting

        #endregion HIDDEN SETTINGS
    }
}
