/*
 * Copies the loaded sale document head into the form's text editors, date editors, grids and
 * layout items, then sets which of those controls can be edited. FillControlsWithDocumentData is
 * the entry point: it creates an empty head if none is loaded and fills the payer and receiver
 * fields. It derives each delivery field with getValueByPriority, shows carrier-specific panels by
 * id_delivery_carrier and binds three grids. It then calls FillDocumentNote and ControlsReadOnly,
 * whose choices depend on the head's Status. The ERP-setting lookup's change handler stores the
 * chosen setting id and reloads a head, either by a pending head id or by document type.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Android;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
    public partial class Sale : XtraForm {
        /// <summary>
        /// Reads only _documentHead and the form's own lists and settings, so it must run after the
        /// head has been assigned. Controls are overwritten rather than merged, so calling it again
        /// after a reload replaces all earlier values.
        /// </summary>
        private void FillControlsWithDocumentData() {
            if (_documentHead == null) {
                // An empty head keeps every later dereference of _documentHead valid, so the form
                // still fills with blank fields when nothing has been loaded.
                _documentHead = new DocumentHead();
            }
            teDocumentHead.Text = _documentHead.wms_head_number != null ? _documentHead.wms_head_number : "";
            // With the null-conditional operator, a missing payer makes the whole expression null,
            // so the editor gets "" instead of throwing. The same holds for every payer and
            // receiver field below.
            tePayerAddress.Text = _documentHead.customer_payer?.address != null ? _documentHead.customer_payer?.address : "";
            tePayerCity.Text = _documentHead.customer_payer?.city != null ? _documentHead.customer_payer?.city : "";
            tePayerCode.Text = _documentHead.customer_payer?.erp_code != null ? _documentHead.customer_payer?.erp_code : "";
            tePayerEmail.Text = _documentHead.customer_payer?.email != null ? _documentHead.customer_payer?.email : "";
            tePayerName.Text = _documentHead.customer_payer?.name != null ? _documentHead.customer_payer?.name : "";
            tePayerPost.Text = _documentHead.customer_payer?.postal_code != null ? _documentHead.customer_payer?.postal_code : "";
            tePayerTax.Text = _documentHead.customer_payer?.tax_number != null ? _documentHead.customer_payer?.tax_number : "";

            teReceiverAddress.Text = _documentHead.customer_receiver?.address != null ? _documentHead.customer_receiver?.address : "";
            teReceiverCity.Text = _documentHead.customer_receiver?.city != null ? _documentHead.customer_receiver?.city : "";
            teReceiverCode.Text = _documentHead.customer_receiver?.erp_code != null ? _documentHead.customer_receiver?.erp_code : "";
            teReceiverEmail.Text = _documentHead.customer_receiver?.email != null ? _documentHead.customer_receiver?.email : "";
            teReceiverName.Text = _documentHead.customer_receiver?.name != null ? _documentHead.customer_receiver?.name : "";
            teReceiverPost.Text = _documentHead.customer_receiver?.postal_code != null ? _documentHead.customer_receiver?.postal_code : "";
            teReceiverTax.Text = _documentHead.customer_receiver?.tax_number != null ? _documentHead.customer_receiver?.tax_number : "";

            // Delivery name Prioritet v izpis: 
            // 1. Picking delivery Name
            // 2. prejemnik 
            // 3. kupec

            string deliveryName = getValueByPriority(
                _documentHead.picking_head_delivery?.Name,
                _documentHead.customer_receiver?.name,
                _documentHead.customer_payer?.name);
            // The first non-blank of delivery, receiver and payer name is cut to 250 characters,
            // e.g. a 300-character name keeps its first 250. When no source has a value,
            // null?.Length is null, the comparison is false, and Text receives null.
            teDeliveryName.Text = deliveryName?.Length > 250 ? deliveryName.Substring(0, 250) : deliveryName;

            string deliveryAddress = getValueByPriority(
                   _documentHead.picking_head_delivery?.Address,
                   _documentHead.customer_receiver?.address,
                   _documentHead.customer_payer?.address);
            teDeliveryAddress.Text = deliveryAddress?.Length > 250 ? deliveryAddress.Substring(0, 250) : deliveryAddress;

            // Postcode follows the same delivery, then receiver, then payer order as the fields
            // above. Its result is capped at 10 characters.
            string deliveryPost = getValueByPriority(
                _documentHead.picking_head_delivery?.Postal_code,
                _documentHead.customer_receiver?.postal_code,
                _documentHead.customer_payer?.postal_code,
                "");
            // Each delivery field has its own cap: name and address 250, city 150, phone 50, email
            // 100, country 100, contact 50, postcode and country code 10.
            teDeliveryPost.Text = deliveryPost?.Length > 10 ? deliveryPost.Substring(0, 10) : deliveryPost;

            string deliveryCity = getValueByPriority(
                _documentHead.picking_head_delivery?.City,
                _documentHead.customer_receiver?.city,
                _documentHead.customer_payer?.city);
            teDeliveryCity.Text = deliveryCity?.Length > 150 ? deliveryCity.Substring(0, 150) : deliveryCity;

            string deliveryPhone = getValueByPriority(
                _documentHead.picking_head_delivery?.Phone,
                _documentHead.customer_receiver?.phone,
                _documentHead.customer_payer?.phone);
            teDeliveryPhone.Text = deliveryPhone?.Length > 50 ? deliveryPhone.Substring(0, 50) : deliveryPhone;

            string deliveryEmail = getValueByPriority(
                _documentHead.picking_head_delivery?.Email,
                _documentHead.customer_receiver?.email,
                _documentHead.customer_payer?.email);
            teDeliveryEmail.Text = deliveryEmail?.Length > 100 ? deliveryEmail.Substring(0, 100) : deliveryEmail;

            string deliveryCountry = getValueByPriority(
                _documentHead.picking_head_delivery?.Country,
                _documentHead.customer_receiver?.country,
                _documentHead.customer_payer?.country,
                "");
            teDeliveryCountry.Text = deliveryCountry?.Length > 100 ? deliveryCountry.Substring(0, 100) : deliveryCountry;

            // Contact has the longest fallback chain. The three explicit contact fields come
            // first, then the head's contact_person and contact_person_payer, then receiver and
            // payer names. For example, if only the receiver's name is set, that name becomes the
            // delivery contact.
            string deliveryContact = getValueByPriority(
                 _documentHead.picking_head_delivery?.Contact,
                 _documentHead.customer_receiver?.contact,
                 _documentHead.customer_payer?.contact,
                 _documentHead.contact_person,
                 _documentHead.contact_person_payer,
                 _documentHead.customer_receiver?.name,
                 _documentHead.customer_payer?.name);
            teDeliveryContact.Text = deliveryContact?.Length > 50 ? deliveryContact.Substring(0, 50) : deliveryContact;

            string deliveryCountryCode = getValueByPriority(
                _documentHead.picking_head_delivery?.Country_code,
                _documentHead.customer_receiver?.country_code,
                _documentHead.customer_payer?.country_code,
                "");
            teDeliveryCountryCode.Text = deliveryCountryCode?.Length > 10 ? deliveryCountryCode.Substring(0, 10) : deliveryCountryCode;

            // A null date is shown by clearing the editor's text rather than assigning null to
            // EditValue. The two custom-field dates below use the same pattern.
            if (_documentHead.insertDt != null) {
                dtCreationDate.EditValue = _documentHead.insertDt;
            } else {
                dtCreationDate.Text = "";
            }

            teCustomField1.Text = _documentHead.custom_field_1 != null ? _documentHead.custom_field_1 : "";

            if (_documentHead.custom_field_1_date != null) {
                dtCustomFieldDate1.EditValue = _documentHead.custom_field_1_date;
            } else {
                dtCustomFieldDate1.Text = "";
            }

            teCustomField2.Text = _documentHead.custom_field_2 != null ? _documentHead.custom_field_2 : "";

            if (_documentHead.custom_field_2_date != null) {
                dtCustomFieldDate2.EditValue = _documentHead.custom_field_2_date;
            } else {
                dtCustomFieldDate2.Text = "";
            }

            // Layout captions change only when a custom name is present. An empty name leaves
            // whatever caption the item already shows.
            if (!String.IsNullOrEmpty(_documentHead.custom_field_1_name)) {
                lciCustomField1.Text = _documentHead.custom_field_1_name;
            }

            if (!String.IsNullOrEmpty(_documentHead.custom_field_2_name)) {
                lciCustomField2.Text = _documentHead.custom_field_2_name;
            }

            teErpNumber.Text = _documentHead.erp_head_number != null ? _documentHead.erp_head_number : "";
            tePaymentMethod.Text = _documentHead.payment_method != null ? _documentHead.payment_method : "";

            // Finds the head's delivery method in _deliveryMethodList, then selects the combo item
            // with the same Id. Both loops stop at the first match. If nothing matches, the
            // combo's current selection is left as it is.
            if (_documentHead.delivery_method_id != null) {
                foreach (DeliveryMethod deliveryCarier in _deliveryMethodList) {
                    if (_documentHead.delivery_method_id == deliveryCarier.Id) {
                        for (int i = 0; i < cbeDeliveryCarrier.Properties.Items.Count; i++) {
                            if (((ProductStatus)(cbeDeliveryCarrier.Properties.Items[i])).Id == deliveryCarier.Id) {
                                cbeDeliveryCarrier.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            // Reset after the carrier selection above has been attempted, whether or not a
            // matching item was found.
            preloadDeliveryCarrier = false;

            // The package number fills both the editable and the read-only memo. The read-only
            // copy's text is what the cancel-parcel check below tests.
            meCourierPackageNumberReadOnly.Text = _documentHead.courier_package_number != null ? _documentHead.courier_package_number : "";
            meCourierPackageNumber.Text = _documentHead.courier_package_number != null ? _documentHead.courier_package_number : "";

            // Recreating a delivery label needs a delivery method and one of the two shipped
            // states, LOADED or WAITING_DELIVERY.
            if (!String.IsNullOrEmpty(_documentHead.delivery_method) && (_documentHead.Status == DocumentStatusEnum.LOADED || _documentHead.Status == DocumentStatusEnum.WAITING_DELIVERY)) {
                btnRecreateDeliveryLabel.Enabled = true;
            } else {
                btnRecreateDeliveryLabel.Enabled = false;
            }

            if ((_documentHead.id_delivery_carrier == 2 || _documentHead.id_delivery_carrier == 14) && !String.IsNullOrEmpty(meCourierPackageNumberReadOnly.Text)) {
                btnCancelParcel.Enabled = true;
            } else {
                if (!String.IsNullOrEmpty(meCourierPackageNumberReadOnly.Text)) {
                    btnCancelParcel.Enabled = true;
                } else {
                    btnCancelParcel.Enabled = false;
                }
            }

            // number_of_packages is tested for null before ToString, so an absent count shows as
            // an empty string in both editors.
            teNumberOfPackages.Text = _documentHead.number_of_packages == null ? "" : _documentHead.number_of_packages.ToString();
            teNumberOfPackagesReadOnly.Text = _documentHead.number_of_packages == null ? "" : _documentHead.number_of_packages.ToString();

            teCreatedBy.Text = _documentHead.insertWorkerName != null ? _documentHead.insertWorkerName : "";

            // Closing details are shown only in LOADED or WAITING_DELIVERY. In any other status
            // both fields are blanked, even if the head carries a closing worker or date.
            if (_documentHead.Status == DocumentStatusEnum.LOADED || _documentHead.Status == DocumentStatusEnum.WAITING_DELIVERY) {
                teClosedBy.Text = _documentHead.closeWorkerName != null ? _documentHead.closeWorkerName : "";
                if (_documentHead.closeDt != null) {
                    dtClosed.EditValue = _documentHead.closeDt;
                } else {
                    dtClosed.Text = "";
                }
            } else {
                teClosedBy.Text = "";
                dtClosed.Text = "";
            }

            // The background colour differs between set and unset export markers, so a maintainer
            // changing one branch should keep the pair consistent with the date editor below.
            if (_documentHead.marked_exported_by != null) {
                teMarkedExportBy.Text = _documentHead.marked_exported_by;
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
            } else {
                teMarkedExportBy.Text = "";
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");

            }

            if (_documentHead.marked_exported_date != null) {
                dtMarkedExport.EditValue = _documentHead.marked_exported_date;
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");

            } else {
                dtMarkedExport.Text = "";
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");
            }

            meExportNote.Text = _documentHead.export_note != null ? _documentHead.export_note : "";

            // The note tab gets the warning image only when the export note has visible content.
            // Otherwise the image is looked up with an empty key.
            if (!String.IsNullOrEmpty(_documentHead.export_note)) {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            } else {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            // Status is shown through the lookup but is always made read-only here, so it cannot
            // be changed from this editor.
            lueStatus.EditValue = _documentHead.Status;
            lueStatus.ReadOnly = true;


            // The cancelled package number's layout item is hidden entirely when there is no
            // value, instead of showing an empty memo.
            if (String.IsNullOrEmpty(_documentHead.canceled_courier_package_number)) {
                lciCanceledCourierPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                meCanceledCourierPackageNumber.Text = "";
            } else {
                lciCanceledCourierPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                meCanceledCourierPackageNumber.Text = _documentHead.canceled_courier_package_number;
            }

            // Carrier errors are listed only while no courier package number exists. Once a
            // package number is set, the memo is cleared and the warning image is removed, even if
            // errors are still stored on the head.
            if (_documentHead.deliveryCarrierErrors != null && _documentHead.deliveryCarrierErrors.Count > 0 && String.IsNullOrEmpty(_documentHead.courier_package_number)) {
                meDeliveryCarrierErrors.Text = "";
                for (int i = 0; i < _documentHead.deliveryCarrierErrors.Count; i++) {
                    // Each error adds one line, "time - message", ending in CRLF. For example, two
                    // errors produce two lines and a trailing line break.
                    meDeliveryCarrierErrors.Text += _documentHead.deliveryCarrierErrors[i].EventDatetime.ToString() + " - " + _documentHead.deliveryCarrierErrors[i].ErrorMessage + "\r\n";
                }
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            } else {
                meDeliveryCarrierErrors.Text = "";
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            // A missing source location blanks both warehouse fields. A present location with a
            // null code or name blanks only that field.
            if (_documentHead.location_from != null) {
                teSaleWarehouseCode.Text = _documentHead.location_from.code != null ? _documentHead.location_from.code : "";
                teSaleWarehouseName.Text = _documentHead.location_from.name != null ? _documentHead.location_from.name : "";
            } else {
                teSaleWarehouseCode.Text = "";
                teSaleWarehouseName.Text = "";
            }

            if (_documentHead.delivery_weight != null) {
                // The weight is formatted with _settings.CInfo, so its decimal separator follows
                // that setting rather than the thread's culture.
                teWeight.Text = _documentHead.delivery_weight.Value.ToString(_settings.CInfo);
            } else {
                teWeight.Text = "";
            }

            FillDocumentNote();

            // All four carrier-specific items start hidden. The switch below then reveals only
            // those that match id_delivery_carrier, so an id without a case leaves all four
            // hidden.
            lciBtnPostaSlovenijeServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciConsignmentPayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            switch (_documentHead.id_delivery_carrier) {
                // For ids 3 and 20, the services button appears only in WAITING_DELIVERY, while
                // package type is shown and its choices are loaded through getPackageTypes.
                case 3:
                case 20:
                if(_documentHead.Status == DocumentStatusEnum.WAITING_DELIVERY) lciBtnPostaSlovenijeServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                getPackageTypes();
                break;
                // Ids 2 and 19 show and load package types, but keep the services button and the
                // package-services item hidden.
                case 2:
                case 19:
                lciPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                getPackageTypes();
                break;
                // Id 13 alone shows the consignment payer item, and fills its values through
                // setConsignmentPayerValues.
                case 13:
                lciConsignmentPayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                setConsignmentPayerValues();
                break;
                // Ids 11, 8, 1 and 15 each only reveal the package-services item.
                case 11:
                lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                break;
                case 8:
                lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                break;
                case 1:
                lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                break;
                case 15:
                lciPackageServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                break;
                default:
                break;
            }

            // Services text is assigned directly, without the null-to-empty conversion used for
            // the other fields.
            tePackageServices.Text = _documentHead.services;

            // Each of the three grids is handled in the same order: bind its list, turn off
            // automatic column width, clear any selection, then apply captions and hidden columns
            // from the shared columnCaptions and hiddenColumns.
            gcPosition.DataSource = _documentHead.documentPositionList;
            gvPosition.OptionsView.ColumnAutoWidth = false;
            gvPosition.ClearSelection();
            RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns);

            gcPositionDocumentLink.DataSource = _documentHead.positionDocumentLinkList;
            gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            gvPositionDocumentLink.ClearSelection();
            RenameAndHideColumns(gvPositionDocumentLink, columnCaptions, hiddenColumns);

            gcDeliveryCarrierServices.DataSource= _documentHead.documentServices;
            gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierServices.ClearSelection();
            RenameAndHideColumns(gvDeliveryCarrierServices, columnCaptions, hiddenColumns);

            // Refreshing after binding makes the grids redisplay their lists when the same list
            // instances are bound again on a later fill.
            gcPosition.RefreshDataSource();
            gcPositionDocumentLink.RefreshDataSource();
            gcDeliveryCarrierServices.RefreshDataSource();

            // Save is available only for an active document, independently of the read-only
            // choices made next.
            btnSave.Enabled = _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT;

            // Runs after all values are set, so editability reflects the final Status of this
            // head.
            ControlsReadOnly();

            // The row count is taken from gvPosition after its data source has been bound and
            // refreshed above.
            WMS.Manager.Common.SupportClasses.MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);

            loadNewReportMenu();
        }

        /// <summary>
        /// Returns the first argument that is neither null, empty nor whitespace, scanning left to
        /// right. For example, (null, "  ", "A") gives "A". If every argument is blank, it returns
        /// null, and the callers above pass that null on to the editors.
        /// </summary>
        private string getValueByPriority(params string[] stringValues) {
            foreach (string value in stringValues.ToArray()) {
                if (!string.IsNullOrWhiteSpace(value)) { return value; }
            }
            return null;
        }


        /// <summary>
        /// Null notes become empty strings, so both memo editors are always overwritten and never
        /// keep text from a previously shown document.
        /// </summary>
        private void FillDocumentNote() {
            if (_documentHead.note != null) {
                meNote.Text = _documentHead.note;
            } else {
                meNote.Text = "";
            }

            if (_documentHead.internal_note != null) {
                meInternalNote.Text = _documentHead.internal_note;
            } else {
                meInternalNote.Text = "";
            }
        }

        /// <summary>
        /// Switches the head editors between editable and read-only by Status: only NEW is
        /// editable. A super-admin setting can then reopen the positions grid for adding rows.
        /// </summary>
        private void ControlsReadOnly() {

            // In NEW, header fields are editable and reversal is disabled. The ERP number stays
            // read-only in every status.
            if (_documentHead.Status == DocumentStatusEnum.NEW) {
                teDocumentHead.Properties.ReadOnly = false;
                tePayerAddress.Properties.ReadOnly = false;
                tePayerCity.Properties.ReadOnly = false;
                tePayerCode.Properties.ReadOnly = false;
                tePayerEmail.Properties.ReadOnly = false;
                tePayerName.Properties.ReadOnly = false;
                tePayerPost.Properties.ReadOnly = false;
                tePayerPhone.Properties.ReadOnly = false;
                tePayerTax.Properties.ReadOnly = false;
                teReceiverAddress.Properties.ReadOnly = false;
                teReceiverCity.Properties.ReadOnly = false;
                teReceiverCode.Properties.ReadOnly = false;
                teReceiverEmail.Properties.ReadOnly = false;
                teReceiverName.Properties.ReadOnly = false;
                teReceiverPost.Properties.ReadOnly = false;
                teReceiverPhone.Properties.ReadOnly = false;
                teReceiverTax.Properties.ReadOnly = false;
                teSaleWarehouseCode.ReadOnly = false;
                teSaleWarehouseName.ReadOnly = false;
                dtCreationDate.Properties.ReadOnly = false;
                btnReversal.Enabled = false;
                teCustomField1.ReadOnly = false;
                dtCustomFieldDate1.ReadOnly = false;
                teCustomField2.ReadOnly = false;
                dtCustomFieldDate2.ReadOnly = false;
                tePaymentMethod.ReadOnly = false;
                teNumberOfPackages.ReadOnly = false;
                teWeight.ReadOnly = false;
                teCreatedBy.ReadOnly = false;
                teClosedBy.ReadOnly = false;
                dtClosed.ReadOnly = false;
                teMarkedExportBy.ReadOnly = false;
                dtMarkedExport.ReadOnly = false;
                teErpNumber.ReadOnly = true;
            } else {
                // Any status other than NEW locks the header fields, enables reversal and removes
                // the positions grid's new-item row.
                teDocumentHead.Properties.ReadOnly = true;
                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                tePayerCode.Properties.ReadOnly = true;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;
                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                teReceiverCode.Properties.ReadOnly = true;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;
                teSaleWarehouseCode.ReadOnly = true;
                teSaleWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                btnReversal.Enabled = true;
                teCustomField1.ReadOnly = true;
                dtCustomFieldDate1.ReadOnly = true;
                teCustomField2.ReadOnly = true;
                dtCustomFieldDate2.ReadOnly = true;
                tePaymentMethod.ReadOnly = true;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;
                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;
                teErpNumber.ReadOnly = true;
                gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }

            // Runs after the status branches, so for a super admin it overrides them: any status
            // except WAITING_DELIVERY gets the new-item row at the bottom of the positions grid,
            // while gvDetails has its new-item row removed.
            if (_settings.SuperAdminActivated && _documentHead.Status != DocumentStatusEnum.WAITING_DELIVERY) {
                gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
        }

        /// <summary>
        /// Called when the ERP-setting lookup value changes. It stores the chosen setting id in
        /// _currDocumentErpSetting and starts a head load.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e) {
            // A null erp_setting_id column value means no setting is selected, which takes the -1
            // branch below.
            if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null) {
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));
                // A pending _currHeadId is used once. It is cleared right after its load starts,
                // so later setting changes load by document type instead.
                if (_currHeadId != null) {
                    getDocumentHeadAsync((int)(_currHeadId));
                    _currHeadId = null;
                } else {
                    getDocumentHeadByTypeAsync();
                }
            } else {

                // -1 marks "no ERP setting" before the by-type load is started.
                _currDocumentErpSetting = -1;
                getDocumentHeadByTypeAsync();
            }
        }
    }
}
