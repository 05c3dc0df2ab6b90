-- Stand-in for the Pantheon ERP's SQL Server database, the part the web service reaches through
-- connector_setting.sql_connection (DbCommSettings: pantheon-settings/get|update, sync-database/insert):
-- the import settings it reads and merges, the transfer queue it fills, and the ERP tables whose
-- adTimeChg the date-range sync reads. Made in PostgreSQL by create.sh beside this file.

-- The import settings: one row, id 0, merged by pantheon-settings/update.
CREATE TABLE _WMS_PA_Import_Settings (
    id integer primary key,
    cIsNegStock varchar,
    cHeadStatusOrder varchar,
    cHeadStatusMove varchar,
    cFieldCostDrv varchar,
    cCostDrvExpect varchar,
    cFieldPayMethod varchar,
    cDocCont varchar,
    cSortItem varchar,
    cFillClerkOrder varchar,
    cFillClerkMove varchar,
    cCreateDocOnLineError varchar,
    cFillOrderStatus varchar,
    cFillOrderStatusFinished varchar,
    cForceUseDocument varchar,
    cDocTypeForDuplicateLink varchar,
    nOrderAmountAllowedDeviation numeric
);

-- The queue of codes the ERP sends to the WMS again: item, customer (subject), order or stock.
CREATE TABLE _WMS_transfer (
    primCode varchar,
    item boolean,
    subject boolean,
    docOrder boolean,
    stock boolean
);

-- The ERP tables the date-range sync reads: their keys and last-change times.
CREATE TABLE tHE_SetItem (acIdent varchar, adTimeChg timestamp);
CREATE TABLE tHE_SetSubj (acSubject varchar, adTimeChg timestamp);
CREATE TABLE tHE_Order (acKey varchar, adTimeChg timestamp);
CREATE TABLE tHE_Stock (acIdent varchar, adTimeChg timestamp);
CREATE TABLE tHE_StockSerialNo (acIdent varchar, adTimeChg timestamp);
