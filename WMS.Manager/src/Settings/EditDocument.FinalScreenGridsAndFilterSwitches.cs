/*
 * Handles the clicks and cell styling of two grids of final-screen settings, one linked to the
 * document (_linkedFinalScreenSettingList) and one not linked (_unlinkedFinalScreenSettingList),
 * plus the check boxes that switch document filters on and off. The grid handlers flip flags
 * directly on the list objects, keep the settings with ids 5 and 6 in step, set
 * _linkedFinalScreenSettingDisplayOrderValueChanged so the edits are treated as changed, and
 * repaint with RefreshData. Each filter check box sends its own fixed filter id and new state
 * through UpdateFilterSetting as soon as it changes. Those posts happen only after
 * _settingsLoadComplete is set, so states assigned while the form loads are not sent back.
 */
namespace WMS.Manager.Settings
{
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Turns a cell click into an edit of the clicked setting, column by column, and decides
        /// whether the clicked column may open an editor. Flag columns are toggled here on click
        /// instead of through an editor.
        /// </summary>
        private void gvFinalScreenSettingsLinkedToDocument_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Clicks on the auto-filter row are ignored, because that row has no setting behind
            // it.
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                // The grid row object; it is null when the row is not a FinalScreenSetting, and
                // then every id-based branch below is skipped.
                var row = ( sender as DevExpress.XtraGrid.Views.Grid.GridView ).GetRow( e.RowHandle ) as WMS.Domain.Manager.Internal.FinalScreenSetting;

                // Converts the visible row handle to the data source index, so the list index
                // stays right when the grid is sorted or filtered; it assumes the grid's data
                // source is _linkedFinalScreenSettingList in its own order.
                _documentListIndex = ( sender as DevExpress.XtraGrid.Views.Grid.GridView ).GetDataSourceRowIndex( e.RowHandle );

                // Column names are compared upper-cased, so the match does not depend on the
                // casing of FieldName.
                if( e.Column.FieldName.ToUpper() == "IS_MANDATORY" )
                {
                    // Only settings with allow_mandatory can be made mandatory by a click; the
                    // others fall to the branch that makes the column read-only.
                    if( _linkedFinalScreenSettingList[_documentListIndex].allow_mandatory )
                    {
                        _linkedFinalScreenSettingList[_documentListIndex].is_mandatory = !_linkedFinalScreenSettingList[_documentListIndex].is_mandatory;
                        _linkedFinalScreenSettingDisplayOrderValueChanged = true;

                        // Keeps ids 5 and 6 in step, looking only at the id 6 item that is not
                        // also in the unlinked list.
                        if ( row != null && row.id_final_screen_setting == 5 )//Serial Number
                        {
                            foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _linkedFinalScreenSettingList )
                            {
                                if ( item.id_final_screen_setting == 6 && !_unlinkedFinalScreenSettingList.Contains( item ) )//ItemCode
                                {
                                    // row.is_mandatory is read after the toggle, so when row is
                                    // that same list object, clearing mandatory on id 5 also
                                    // clears it on id 6, while setting it leaves id 6 unchanged.
                                    if ( !row.is_mandatory.Value )
                                        item.is_mandatory = _linkedFinalScreenSettingList[ _documentListIndex ].is_mandatory;
                                    break;
                                }
                            }
                        }

                        // The reverse link: when id 6 is made mandatory, id 5 is made mandatory
                        // with it; clearing id 6 leaves id 5 as it was.
                        if ( row != null && row.id_final_screen_setting == 6 )//ItemCode
                        {
                            foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _linkedFinalScreenSettingList )
                            {
                                if ( item.id_final_screen_setting == 5 && !_unlinkedFinalScreenSettingList.Contains( item ) )//Serial Number
                                {
                                    if ( row.is_mandatory.Value )
                                        item.is_mandatory = _linkedFinalScreenSettingList[ _documentListIndex ].is_mandatory;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // AllowEdit is a column-wide option, so it keeps this value until a later
                        // click sets it again.
                        e.Column.OptionsColumn.AllowEdit = false;
                    }
                    
                }
                else if( e.Column.FieldName.ToUpper() == "ALLOW_EDIT" )
                {
                    // Any setting except id 1 may have allow_edit toggled; a null row also lands
                    // in the read-only branch.
                    if ( row != null && row.id_final_screen_setting != 1 )
                    {
                        _linkedFinalScreenSettingList[_documentListIndex].allow_edit = !_linkedFinalScreenSettingList[_documentListIndex].allow_edit;
                        _linkedFinalScreenSettingDisplayOrderValueChanged = true;
                    }
                    else
                    {
                        e.Column.OptionsColumn.AllowEdit = false;
                    }
                }
                else if( e.Column.FieldName.ToUpper() == "IS_SELECTED" )
                {
                    // The counter is rebuilt from zero on every selection click, so it always
                    // matches the list after the toggle below.
                    _numOfSelectedElementsInLinkedTabel = 0;
                    _linkedFinalScreenSettingList[_documentListIndex].is_selected = !_linkedFinalScreenSettingList[_documentListIndex].is_selected;
                    _linkedFinalScreenSettingDisplayOrderValueChanged = true;

                    // Selecting or clearing id 5 always carries the same state to the linked id 6
                    // item.
                    if ( row != null && row.id_final_screen_setting == 5 )//Serial Number
                    {
                        foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _linkedFinalScreenSettingList )
                        {
                            if ( item.id_final_screen_setting == 6 && !_unlinkedFinalScreenSettingList.Contains( item ) )//ItemCode
                            {
                                item.is_selected = _linkedFinalScreenSettingList[ _documentListIndex ].is_selected;
                                break;
                            }
                        }
                    }

                    // From id 6 the state is carried to id 5 only when id 6 becomes unselected, so
                    // clearing id 6 clears id 5, but selecting id 6 leaves id 5 as it was.
                    if ( row != null && row.id_final_screen_setting == 6 )//ItemCode
                    {
                        foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _linkedFinalScreenSettingList )
                        {
                            if ( item.id_final_screen_setting == 5 && !_unlinkedFinalScreenSettingList.Contains( item ) )//Serial Number
                            {
                                if ( row.is_selected == false )
                                {
                                    item.is_selected = _linkedFinalScreenSettingList[ _documentListIndex ].is_selected;
                                }
                                break;
                            }
                        }
                    }

                    
                    // Counts all selected settings, including any selected through the id 5 and 6
                    // links above.
                    foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _linkedFinalScreenSettingList )
                    {
                        if ( item.is_selected )
                        {
                            _numOfSelectedElementsInLinkedTabel++;
                        }
                    }

                    // The order buttons work only while at most one row is selected; for example,
                    // selecting id 5 also selects id 6, the count reaches 2, and both buttons are
                    // disabled.
                    if ( _numOfSelectedElementsInLinkedTabel > 1 )
                    {
                        btnMoveUpTheOrder.Enabled = false;
                        btnMoveDownTheOrder.Enabled = false;
                    }
                    else
                    {
                        btnMoveUpTheOrder.Enabled = true;
                        btnMoveDownTheOrder.Enabled = true;
                    }
                }
                else if( e.Column.FieldName.ToUpper() == "GROUP_NAME" )
                {
                    //only for Signature panal
                    if ( row != null && row.id_final_screen_setting == 1 )
                    {
                        // The column is made editable inside BeginUpdate/EndUpdate so the grid
                        // applies the change in one update.
                        gvFinalScreenSettingsLinkedToDocument.BeginUpdate();
                        e.Column.OptionsColumn.AllowEdit = true;
                        gvFinalScreenSettingsLinkedToDocument.EndUpdate();
                    }
                    else
                    {
                        e.Column.OptionsColumn.AllowEdit = false;
                    }
                }
                else if (e.Column.FieldName.ToUpper() == "ID_SIGNATURE_TYPE")
                {
                    //only for Signature panal
                    if (row != null && row.id_final_screen_setting == 11)
                    {
                        gvFinalScreenSettingsLinkedToDocument.BeginUpdate();
                        e.Column.OptionsColumn.AllowEdit = true;
                        gvFinalScreenSettingsLinkedToDocument.EndUpdate();

                        // Opens the editor at once, so the signature type can be chosen on the
                        // same click that made the column editable.
                        gvFinalScreenSettingsLinkedToDocument.ShowEditor();
                    }
                    else
                    {
                        e.Column.OptionsColumn.AllowEdit = false;
                    }
                }
                else
                {
                    // Every other column is read-only for clicks.
                    e.Column.OptionsColumn.AllowEdit = false;
                }

                // The flags were changed on the list objects and not through the grid, so the view
                // is refreshed to show them.
                gvFinalScreenSettingsLinkedToDocument.RefreshData();
            }
        }


        /// <summary>
        /// Handles selection in the grid of settings not linked to the document; only the
        /// IS_SELECTED column reacts, and other columns are left as they are.
        /// </summary>
        private void gvFinalScreenSettings_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {

            if (e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                var row = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.FinalScreenSetting;

                // Same handle-to-index conversion as in the linked grid, here indexing
                // _unlinkedFinalScreenSettingList.
                _documentListIndex = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetDataSourceRowIndex(e.RowHandle);

                if (e.Column.FieldName.ToUpper() == "IS_SELECTED")
                {
                    _unlinkedFinalScreenSettingList[_documentListIndex].is_selected = !_unlinkedFinalScreenSettingList[_documentListIndex].is_selected;
                    // Selection here also sets the linked list's change flag, so the edit counts
                    // as a change like the ones in the linked grid.
                    _linkedFinalScreenSettingDisplayOrderValueChanged = true;

                    // From id 6, the id 5 item is changed only while it is unselected, so
                    // selecting id 6 also selects id 5, and clearing id 6 never clears id 5.
                    if ( row != null && row.id_final_screen_setting == 6 )//ItemCode
                    {
                        foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _unlinkedFinalScreenSettingList )
                        {
                            if ( item.id_final_screen_setting == 5 && !_linkedFinalScreenSettingList.Contains( item ) )//Serial Number
                            {
                                if ( item.is_selected == false )
                                    item.is_selected = _unlinkedFinalScreenSettingList[ _documentListIndex ].is_selected;
                                break;
                            }
                        }
                    }

                    // From id 5, id 6 follows only while id 6 is selected; for example, with both
                    // selected, clearing id 5 clears id 6, and selecting id 5 again leaves id 6
                    // cleared.
                    if ( row != null && row.id_final_screen_setting == 5 )//Serial Number
                    {
                        foreach ( WMS.Domain.Manager.Internal.FinalScreenSetting item in _unlinkedFinalScreenSettingList )
                        {
                            if ( item.id_final_screen_setting == 6 && !_linkedFinalScreenSettingList.Contains( item ) )//ItemCode
                            {
                                // Find returns the first id 6 item in the unlinked list, which the
                                // enclosing loop has just shown to exist.
                                WMS.Domain.Manager.Internal.FinalScreenSetting ItemCodeFS = _unlinkedFinalScreenSettingList.Find( setting => setting.id_final_screen_setting == 6 );
                                if ( ItemCodeFS.is_selected ==true )
                                    item.is_selected = _unlinkedFinalScreenSettingList[ _documentListIndex ].is_selected;
                                break;
                            }
                        }
                    }
                }

                gvFinalScreenSettings.RefreshData();
            }

            
        }

        

        private void gvFinalScreenSettings_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
           
        }

        private void gvFinalScreenSettingsLinkedToDocument_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

        }

        /// <summary>
        /// Colours cells of the linked grid: in the id 1 row, an empty GROUP_NAME cell gets one
        /// colour and all its other cells another; in the id 11 row, an empty ID_SIGNATURE_TYPE
        /// cell gets the first colour and its other cells the default.
        /// </summary>
        private void gvFinalScreenSettingsLinkedToDocument_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {

                var row = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.FinalScreenSetting;

                // A row has only one id, so at most one of the two colour rules below changes a
                // given cell.
                if (e.Column.FieldName.ToUpper() == "GROUP_NAME" && e.CellValue == null)
                {
                    if ( row != null && row.id_final_screen_setting == 1 ) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml( "#FFCCCC" );
                }
                else
                {
                    if ( row != null && row.id_final_screen_setting == 1 ) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml( "#A2D6E8" );
                }

                if (e.Column.FieldName.ToUpper() == "ID_SIGNATURE_TYPE" && e.CellValue == null)
                {
                    if ( row != null && row.id_final_screen_setting == 11 ) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml( "#FFCCCC" );
                }
                else
                {
                    // Color.Empty returns the id 11 row's other cells to the grid's default
                    // appearance.
                    if ( row != null && row.id_final_screen_setting == 11 ) e.Appearance.BackColor = System.Drawing.Color.Empty;
                }

            }
            catch( System.Exception ex )
            {
                DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// Marks the document's settings as changed when an edited row has a group name or a
        /// signature type set; rows with neither leave the flag as it was. The row is cast
        /// directly, so this expects every updated row to be a FinalScreenSetting.
        /// </summary>
        private void gvFinalScreenSettingsLinkedToDocument_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            var row = ( WMS.Domain.Manager.Internal.FinalScreenSetting ) e.Row;
            if ( !string.IsNullOrEmpty( row.group_name ) || row.id_signature_type != null  )
            {
                _linkedFinalScreenSettingDisplayOrderValueChanged = true;
            }
        }

        /// <summary>
        /// Colours the whole id 1 row of the unlinked grid with the same colour the linked grid
        /// uses for a filled id 1 row.
        /// </summary>
        private void gvFinalScreenSettings_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                var row = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.FinalScreenSetting;

                if (row != null && row.id_final_screen_setting == 1) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
                
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }




        #region Filter Setting Switch



        /// <summary>
        /// EditValueChanging runs before the check state changes, so Checked still holds the old
        /// value and !Checked is the state being chosen.
        /// </summary>
        private async void ceCustomerName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // _settingsLoadComplete is false while the form fills in the check boxes, so states
            // set during loading are not posted back.
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                // Each filter check box sends its own fixed id together with the document's
                // erp_setting_id; the server side decides what the id selects.
                filterSetting.id_filter_setting = 1;
                filterSetting.is_enabled = !ceCustomerName.Checked;

                // UpdateFilterSetting returns false when the update was not stored; the handler
                // then tries to keep the old state.
                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    // The flag is turned off while the old state is restored by hand, so the
                    // change raised by that assignment does not post another update, and it is
                    // turned on again afterwards.
                    _settingsLoadComplete = false;
                    ceCustomerName.Checked = !filterSetting.is_enabled;
                    _settingsLoadComplete = true;
                    return;
                }
            }
            
        }

        /// <summary>
        /// Same pattern as the customer name switch, with filter id 2; on failure it only sets
        /// e.Cancel and does not restore Checked itself.
        /// </summary>
        private async void ceErpHead_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 2;
                filterSetting.is_enabled = !ceErpHead.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceWmsHead_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 3;
                filterSetting.is_enabled = !ceWmsHead.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceCustomField1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 4;
                filterSetting.is_enabled = !ceCustomField1.Checked;
                
                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceCustomField2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 5;
                filterSetting.is_enabled = !ceCustomField2.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceDeliveryMethod_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 6;
                filterSetting.is_enabled = !ceDeliveryMethod.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void cePaymentMethod_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 7;
                filterSetting.is_enabled = !cePaymentMethod.Checked;
               
                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceRoute_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 8;
                filterSetting.is_enabled = !ceRoute.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceDocumentType_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 9;
                filterSetting.is_enabled = !ceDocumentType.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void cePickingBook_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                // Picking book sends id 11 and document book sends id 10, so the ids do not follow
                // the order of the handlers.
                filterSetting.id_filter_setting = 11;
                filterSetting.is_enabled = !cePickingBook.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceDocumentBook_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 10;
                filterSetting.is_enabled = !ceDocumentBook.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private async void ceStatus_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 12;
                filterSetting.is_enabled = !ceStatus.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The last switch, filter id 13, follows the same pattern: new state from !Checked, one
        /// update, e.Cancel on failure.
        /// </summary>
        private async void ceOrderDateFrom_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                WMS.Domain.Manager.Internal.FilterSetting filterSetting = new WMS.Domain.Manager.Internal.FilterSetting();
                filterSetting.id_document_erp_setting = _document.erp_setting_id;
                filterSetting.id_filter_setting = 13;
                filterSetting.is_enabled = !ceOrderDateFrom.Checked;

                bool success = await UpdateFilterSetting(filterSetting);
                if (!success)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion
    }
}
