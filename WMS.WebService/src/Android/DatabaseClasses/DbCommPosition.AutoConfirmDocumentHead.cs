/*
 * Fills the picking positions of an active issue document with stock and reports the outcome in a
 * ResponseAutomaticallyConfirmDocument. Filling runs when the document is opened, when the whole
 * document is confirmed by hand, or when one picking position is confirmed. It loads the
 * positions, filters them by the document's location-usage setting and the navigated location,
 * then books amounts through DocumentPositionDetailMethods.InsertOrUpdatePosition with a separate
 * rule for each product type: N products use a retry loop, K products go serial by serial from
 * placeholder details, and S or E products draw on free serial stock. All writes go through the
 * caller's SqlCommand; its transaction is committed after the loop and rolled back when an
 * exception reaches the outer catch. After the commit, label printing and a LabelJob start on
 * background tasks that are not awaited, so the response can return before they finish.
 */
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager;
//using WMS.WebService.Manager.DBClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
  public partial class DbCommPosition
  {



	  /// <summary>
	  /// vrne ResponseAutomaticallyConfirmDocument, v katerem je podatek ali je vse uspesno izpolnjeno (success - boolval), ter morebitni(e) error kode
	  /// </summary>
	  /// <param name="documentHeadId">ID glave dokumenta</param>
	  /// <param name="documentErpSettingsId">document_erp_settings dokumenta</param>
	  /// <param name="documentHeadIdStatus">status_id</param>
	  /// <param name="manuallyConfirmed">true ce se ročno potrdi dokument</param>
	  /// <param name="pickingPositionId">pickingPositionId is validated when navigation to location is confirmed and is used if document is manually validated </param>
	  /// <returns>ResponseAutomaticallyConfirmDocument</returns>
	  internal async Task<ResponseAutomaticallyConfirmDocument> AutomaticallyConfirmDocumentHead(int documentHeadId, int documentErpSettingsId, int documentHeadIdStatus, bool manuallyConfirmed, int? pickingPositionId, int? idLocationNavigated, int userId, SqlCommand command, string connectionString)
	  {

		  // Collects error text from positions that failed without stopping the run; the outer
		  // catch replaces it.
		  var error = "";

		  // Stays false when the document is not active or an exception reaches the outer catch;
		  // every other path through the active branch sets it true, including the one where
		  // filling is skipped because the document already has amounts.
		  var success = false;
		  // Never changed in this method; it is passed to LabelJob as it is.
		  bool printLabel = true;
		  int? deliveryCarrierId = null;
		  // Set when any position is skipped for having no navigated location, and handed on to
		  // the LabelJob.
		  bool positionIsOutOfStock = false;
		  bool documentIsClosed = false;
		  // Set whenever stock held on SSCCs leaves less free stock than a position needs, for N,
		  // K, S and E products alike.
		  bool stockIsOnSSCC = false;
		  // Filled only when a single picking position is confirmed; it reports the amount booked
		  // in this call and is reset to 0 on failure.
		  decimal positionSumAmount = 0;
		  // Gets one entry for each K, S or E detail that was booked; N products add nothing here.
		  List<ResponseDocumentPositionDetail> documentPositionDetailList = new List<ResponseDocumentPositionDetail>();


		  var dbCommStock = new DbCommStock();

		  // Product ids of S/E products whose free stock exceeds the document amount; later
		  // positions of the same product are skipped without another stock query.
		  List<int> serialsToBeSkipped = new List<int>();

		  try
		  {
			  // The mode only feeds the log lines; pickingPositionId takes precedence over
			  // manuallyConfirmed when both are given.
			  string typeOfConfirmation = pickingPositionId != null ? "potrdi pozicijo" : manuallyConfirmed ? "ročno potrdi cel dokument" : "samodejno potrjen ob odprtju"; 
			  Log.Information($"AutomaticallyConfirmDocumentHead -> začetek avtomatskega izpolnjevanja dokumenta, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {pickingPositionId}");


			  // AUTOMATIC DOCUMENT CONFIRMATION
			  if (documentHeadIdStatus == EnumStatus.ACTIVE_DOCUMENT)
			  {	// pridobimo pozicije dokumenta

				var dbCommPosition = new DbCommPosition();
				// Loads every picking position of the document through the caller's command, with
				// no product filter.
				List<ResponseDocumentPosition> documentPositionList = dbCommPosition.getPickingPositionsIssue(command, null, documentHeadId);
				Log.Information($"AutomaticallyConfirmDocumentHead -> A: Number of items in documentPositionList : {documentPositionList.Count} (DocumentId: {documentHeadId})");
				// The carrier id is read synchronously through .Result and is returned in the
				// response even when nothing is filled.
				deliveryCarrierId = getDeliveryCarrierId(documentHeadId, command).Result;

				bool documentIsNew = true;

				// A navigated location of -1 is treated the same as no navigated location.
				if (idLocationNavigated == -1)
					idLocationNavigated = null;
          
					// A document counts as new only while no position has a positive sum_amount;
					// once anything is picked, opening it no longer fills it automatically.
					if (documentPositionList.FindAll(x => x.sum_amount > 0).Count > 0)
				{
					documentIsNew = false;
				}

				// Filling goes ahead for a new document, for a single confirmed picking position
				// or for a manual confirmation; otherwise only a log line is written, and success
				// is still true.
				if ( (documentIsNew || (pickingPositionId != null)) || manuallyConfirmed)
				{

					
					// The setting's Int_value selects the location filter: 0 keeps only COMMISSION
					// locations, 1 keeps only SILO locations, and 2 or a missing setting turns the
					// filter off.
					int? locationUsageTypeSetting = CommonFunctions.GetDocumentSetting(command, null, null, documentHeadId, false, WMS.Domain.IFC.DOCUMENT_SETTING.LOCATION_USAGE_TYPE)?.Int_value;

					if (pickingPositionId != null)
					{
						// Every position that carries the given picking position id is removed
						// from the list, so the loop handles only the document's other positions.
						documentPositionList.RemoveAll(x => x.id_picking_position == pickingPositionId);
						
					}
                    
                    // The usage type of the navigated location is looked up once here rather than
                    // for each position; a value of 0 means no override happens below.
                    int cachedLocationUsageType = idLocationNavigated != null ? getLocationUsageType((int)idLocationNavigated, command) : 0;

					bool checkLocationUsage = locationUsageTypeSetting != null && locationUsageTypeSetting != 2;
					Log.Information($"AutomaticallyConfirmDocumentHead -> B: Number of items in documentPositionList: {documentPositionList.Count} (DocumentId: {documentHeadId})");

                    for (int i = 0; i < documentPositionList.Count; i++)
					{
                          
                        var documentPosition = documentPositionList[i];

                        // When the navigated location has a known usage type, every remaining
                        // position is treated as taken from that location, which also changes what
                        // the usage filter below sees.
                        if (idLocationNavigated != null && cachedLocationUsageType > 0) {
                            documentPosition.source_location_id = idLocationNavigated.Value;
                            documentPosition.id_location_usage_type = cachedLocationUsageType;
                        }

                        // Positions whose product has bookkeeping type 2 are never filtered by
                        // location usage.
                        if (checkLocationUsage && documentPosition.product_bookkeeping_type_id != 2)
						{
							// Example: with setting 0, a position on a SILO location is skipped
							// and one on a COMMISSION location is kept; with setting 1 the reverse
							// holds.
							if (locationUsageTypeSetting == 0 && documentPosition.id_location_usage_type != (int)LocationUsageEnum.COMMISSION)//type=1
							{
								Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of COMMISSION type (Product: {documentPosition.product_id}, DocumentId: {documentHeadId})");
								continue; //ignorira, ker smo nastavili FALSE
							}
							else if (locationUsageTypeSetting == 1 && documentPosition.id_location_usage_type != (int)LocationUsageEnum.SILO)//type=2
							{
								Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of SILOS type (Product: {documentPosition.product_id}, DocumentId: {documentHeadId})");
								continue; //ignorira, ker smo nastavili TRUE
							}
						}




						// A position that has an expected amount (zero included) but no navigated
						// location is skipped and marked out of stock; products with bookkeeping
						// type 2 are not affected by this check.
						if (documentPosition.id_location_navigated == null && documentPosition.expected_amount != null && documentPosition.expected_amount >= 0 && documentPosition.product_bookkeeping_type_id != 2)
						{
							positionIsOutOfStock = true;
							Serilog.Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because positionIsOutOfStock  (Product: {documentPosition.product_id}, DocumentId: {documentHeadId} navigatedLoc: {documentPosition.id_location_navigated} ExpectedAMount: {documentPosition.expected_amount} BookKeepingType: {documentPosition.product_bookkeeping_type_id})");
							continue;
						}

						// Null amounts become 0 and a missing picking position id becomes -1; a
						// navigated location given to the method replaces the position's own.
						var requestPickingPositionPlaceholder = new RequestPickingPositionPlaceholder()
						{
							id_worker = userId,
							id_document_head = documentHeadId,
							expected_amount = documentPosition.expected_amount == null ? 0 : (decimal)documentPosition.expected_amount,
							sum_amount = documentPosition.sum_amount == null ? 0 : (decimal)documentPosition.sum_amount,
							id_product = documentPosition.product_id,
							id_picking_position = documentPosition.id_picking_position == null ? -1 : (int)documentPosition.id_picking_position,
							id_document_position = documentPosition.id,
							id_location_navigated = (idLocationNavigated == null) ? documentPosition.id_location_navigated : idLocationNavigated,
							virtual_picking_position = documentPosition.virtual_picking_position,
							id_product_type = documentPosition.product_type_id
						};


						ResponseNavigationPositionDetailList positionDetailList = new ResponseNavigationPositionDetailList();

						// Only K, S and E products load placeholder details; for other types the
						// list stays the empty instance created above.
						if (documentPosition.product_type_id == (int)ProductTypeEnum.KOSOVNICA || documentPosition.product_type_id == (int)ProductTypeEnum.SERIA || documentPosition.product_type_id == (int)ProductTypeEnum.SERIJSKA_STEVILKA)
							positionDetailList = getPlaceholderDocumentPositionIdIssue(command, requestPickingPositionPlaceholder,true);                         
                        
						// Products with ITEM bookkeeping are booked with no source location; all
						// others take stock from the position's source location, which may have
						// been overridden above.
						RequestDocumentPosition fulfilledPosition = new RequestDocumentPosition()
						{
							id_worker = userId,
							id_document_head = documentHeadId,
							id_picking_position = documentPosition.id_picking_position,
							id_product = documentPosition.product_id,
							product_code = documentPosition.product_code,
							id_location_to = null,
							expected_amount = documentPosition.expected_amount,
							id_location_from = documentPosition.product_bookkeeping_type_id == (int)ProductBookkeepingTypeEnum.ITEM ? null : documentPosition.source_location_id
						};

						if (documentPosition.id != null)
						{
							fulfilledPosition.id = documentPosition.id;
							// new_amount starts as the open remainder: for example, expected 10
							// and summed 3 gives 7. The type branches below overwrite it.
							fulfilledPosition.new_amount = (decimal)fulfilledPosition.expected_amount - documentPosition.sum_amount.GetValueOrDefault();
						}



						if (documentPosition.product_type_id == (int)ProductTypeEnum.NAVADNOPAKIRANO) // tip n
						{
							//preverimo ali je na SSCC-ju določeno naročilo ali je kakšna količina nerazporejena in možna za izdajo
							bool retry = true; // ob problemih probamo nekajkrat
							// There are at most five insert attempts: the counter rises on each
							// no-stock failure, and retrying stops once it reaches 5.
							int retryCounter = 0;

							ResponseDocumentPositionDetail responseDetail = null;
							decimal newAmount = 0;
							// Starts as the loop's position and is replaced by a reloaded one
							// after a no-stock failure.
							var newDocumentPosition = documentPosition;

							while (retry)
							{
                                // Item1 is the amount held on SSCCs and Item2 is the whole stock
                                // of the product at the source location.
                                Tuple<decimal, decimal> amountOnSSCC =  getAmountOnSSCCForN(newDocumentPosition.product_id, newDocumentPosition.source_location_id, documentHeadId,  command);
                                decimal ssccStock = amountOnSSCC.Item1;
                                decimal stock = amountOnSSCC.Item2;
                                decimal availableStock = stock - ssccStock;
                                decimal amountToBeAdded = newDocumentPosition.expected_amount.GetValueOrDefault() - newDocumentPosition.sum_amount.GetValueOrDefault();

                                
                                if (ssccStock > 0 && availableStock < amountToBeAdded)
                                    stockIsOnSSCC = true;
                                
								// Only free stock may be booked when SSCCs hold part of the stock
								// and the rest falls short. Example: stock 20, SSCC 15, expected
								// 10 and summed 2 give free 5 and open 8, so 5 is booked and
								// stockIsOnSSCC is set; with SSCC 0 the full 8 is booked.
								newAmount = ssccStock > 0 && availableStock < amountToBeAdded ? availableStock : amountToBeAdded;// new

								// When nothing is open, or no free stock is left, no insert is
								// made.
								if (newAmount == 0)
								{
									break;
								}
								// fulfilledPosition keeps the fields of the loop's original
								// position; on a retry only new_amount follows the reloaded
								// position.
								fulfilledPosition.new_amount = newAmount;

								try
								{
									// The loop ends after the first call that does not throw; a
									// returned detail without a positive id is still treated as
									// done and is only logged below.
									responseDetail = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPosition, command);

                                    retry = false;
								}
								catch (Exception sqlException)
								{
									// The exception message must match the error constant exactly;
									// any other text goes to the else branch.
									if (sqlException.Message.Equals(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT)) // to pomeni da je bila vmes potrjena neka druga pozicija in da je zaloga zmanjsana, se sprobamo se enkrat na novo
									{
										// Reloads only this product's positions, so the amounts
										// reflect stock taken in the meantime.
										List<ResponseDocumentPosition> newDocumentPositionList = dbCommPosition.getPickingPositionsIssue(command, newDocumentPosition.product_id, documentHeadId);
										if (newDocumentPositionList.Count > 0)
										{
											newDocumentPosition = newDocumentPositionList.First();
											// Walks forward through the reloaded list until a
											// position fits the location-usage setting; reaching
											// the end leaves null, which stops retrying. Positions
											// with ITEM bookkeeping are accepted without this
											// check.
											while (checkLocationUsage && newDocumentPosition != null && (newDocumentPosition.product_bookkeeping_type_id != (int)ProductBookkeepingTypeEnum.ITEM)) // check to see if new position matches requirements for LOCATION USAGE.
                                            {
												bool skip = false;

												if ((locationUsageTypeSetting == 0 && newDocumentPosition.id_location_usage_type != (int)LocationUsageEnum.COMMISSION))//type=1
												{
													Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of COMMISSION type (Product: {newDocumentPosition.product_id}, DocumentId: {documentHeadId})");
													skip = true;
												}
												else if ((locationUsageTypeSetting == 1 && newDocumentPosition.id_location_usage_type != (int)LocationUsageEnum.SILO))//type=2
												{
													Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of SILOS type (Product: {newDocumentPosition.product_id}, DocumentId: {documentHeadId})");
													skip = true;
												} 

												if(!skip) {
													break;
												} else {
													// gre na naslednjo pozicijo
													newDocumentPosition = newDocumentPositionList.SkipWhile(p => p != newDocumentPosition).Skip(1).FirstOrDefault();

												}
											}
                                            
											// tukaj je mehanizem, da ob retry se nekje zacne iskati nova pozicija, potem pa se zopet na začetek
											retryCounter = retryCounter + 1;
											// Example: a fifth no-stock failure sets the counter
											// to 5 and ends the loop, even when a matching
											// position was found.
											retry = retryCounter < 5 && newDocumentPosition != null; // čistim samo en paket naenkrat, tako da je to dovolj
										}
										else // če ima vseeno nek problem
										{
											retry = false;
										}
									}
									else
									{
										// Other failures do not stop the run: up to ten inner
										// exception messages are added to error, the position is
										// left as it is, the loop moves on, and the transaction is
										// still committed later.
										var maxDepth = 10; // Adjust max depth as needed
										var depth = 0;
										var err = sqlException.Message + ";";

										while (sqlException.InnerException != null && !string.IsNullOrEmpty(sqlException.InnerException.Message) && depth < maxDepth)
										{
											sqlException = sqlException.InnerException;
											err += "; " + sqlException.Message;
											depth++;
										}
										error += err;
										retry = false;
									}

								}
							}

							// On success, the current position's sum takes the detail's amount and
							// its notes are processed.
							if (responseDetail?.id > 0)
							{
								Log.Information($"AutomaticallyConfirmDocumentHead -> uspešno potrjen tip N, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition.id_picking_position}, DocumentPositionDetail ID: {responseDetail.id}");
								newDocumentPosition.sum_amount = responseDetail.detail_amount;
                                processPositionNotes(command, documentHeadId, documentErpSettingsId, responseDetail);
                            }
							else
							{
								Log.Information($"AutomaticallyConfirmDocumentHead -> neuspešno potrjen tip N, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition?.id_picking_position}, DocumentPositionDetail ID: {responseDetail?.id}");
							}
							// Reports the amount computed in the last attempt, whether or not the
							// insert succeeded, and replaces any earlier value instead of adding
							// to it.
							if (pickingPositionId != null) positionSumAmount = newAmount;
							responseDetail = null;
						}
						else if (documentPosition.product_type_id == (int)ProductTypeEnum.KOSOVNICA) // tip k
						{
                            
                            // Maps each serial to the amount of it held on SSCCs at the source
                            // location; serials missing from the map count as 0 below.
                            Dictionary<string, decimal> serialSSCCAmountDictionary = getAmountOnSSCCForK(documentPosition.product_id, documentPosition.source_location_id, documentHeadId, command);
							Log.Information($"AutomaticallyConfirmDocumentHead -> C: Number of items in positionDetailList.responseNavigationPositionDetailList : {positionDetailList.responseNavigationPositionDetailList.Count} (DocumentId: {documentHeadId})");

							foreach (var positionDetail in positionDetailList.responseNavigationPositionDetailList)
							{
                                decimal ssccStock = serialSSCCAmountDictionary.TryGetValue(positionDetail.serial, out decimal value) ? value : 0;

                                // Stock is read for each serial at the source location; the int
                                // cast throws if source_location_id is null.
                                decimal stock = getStockAmount(command, documentPosition.product_id, (int)documentPosition.source_location_id, positionDetail.serial);
                                decimal availableStock = stock - ssccStock;
                                // The open amount is for this serial only, not for the position as
                                // a whole.
                                decimal amountToBeAdded = positionDetail.detail_expected_amount.GetValueOrDefault() - positionDetail.detail_amount.GetValueOrDefault();


                                if (ssccStock > 0 && availableStock < amountToBeAdded)
                                    stockIsOnSSCC = true;
                                
								// No free stock (zero or negative) with a positive expected amount
								// leaves this serial for now.
								if ((availableStock <= 0) && positionDetail.detail_expected_amount > 0) //da se tokrat izogne
								{
									Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because availableStock = {availableStock} and expected amount = {positionDetail.detail_expected_amount} (Product: {documentPosition.product_id} DocumentId: {documentHeadId}, AmountToBeAdded:{amountToBeAdded})");
									continue;
								}
								else
								{
									// Uses the same rule as N products: free stock caps the amount
									// only when SSCCs hold stock and the free part falls short.
									// Example: stock 8, SSCC 6, expected 5 and already 1 give free
									// 2 and open 4, so 2 is booked.
									decimal newAmount = (ssccStock > 0 && availableStock  < amountToBeAdded) ? availableStock : amountToBeAdded;

									// A zero result, for example a serial that is already fully
									// booked, sends nothing to the database.
									if (newAmount == 0)
									{										
										Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because newAmount = {newAmount}  (Product: {documentPosition.product_id} DocumentId: {documentHeadId} StockAmount: {stock} AvailableSSCC: {ssccStock} AmountToBeAdded:{amountToBeAdded} )");
										continue;
									}
                                    // One fulfilledPosition object is reused for every serial, so
                                    // these fields are set again for each detail; product_code is
                                    // cleared and the serial is also sent as the barcode.
                                    fulfilledPosition.new_amount = newAmount;
									fulfilledPosition.serial = positionDetail.serial;
									fulfilledPosition.serial_due_date_dt = positionDetail.serial_due_date_dt;
									fulfilledPosition.barcode = positionDetail.serial;
									fulfilledPosition.expected_amount = positionDetail.detail_expected_amount;
                                    fulfilledPosition.product_code = null;


									// Unlike the N branch, an exception here is not caught
									// locally; it goes to the outer catch, which rolls back the
									// whole run.
									var responseDetail = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPosition, command);
                                    if (responseDetail?.id > 0)
									{
										Log.Information($"AutomaticallyConfirmDocumentHead -> uspešno potrjen tip K, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition.id_picking_position}, DocumentPositionDetail ID: {responseDetail.id}");
										// If sum_amount is null, the lifted addition leaves it
										// null.
										documentPosition.sum_amount = documentPosition.sum_amount + newAmount;
                                        processPositionNotes(command, documentHeadId, documentErpSettingsId, responseDetail);
                                        documentPositionDetailList.Add(new ResponseDocumentPositionDetail()
									{
										id = responseDetail.id,
										serial = fulfilledPosition.serial,
										serial_lot = fulfilledPosition.serial,
										detail_amount = newAmount + positionDetail.detail_amount.GetValueOrDefault(), // it's not the new amount, it is the new total amount for the serial-lot concated item, NOT ONLY THE  NEW AMOUNT !!
										detail_expected_amount = positionDetail.detail_expected_amount,
										position_sum_amount = documentPosition.sum_amount,
										positionSumAmount = documentPosition.sum_amount.GetValueOrDefault()
									});
									}
									else
									{
										Log.Information($"AutomaticallyConfirmDocumentHead -> neuspešno potrjen tip K, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition.id_picking_position}, DocumentPositionDetail ID: {responseDetail?.id}");
									}
									// Adds up across serials when one picking position is
									// confirmed, and counts the computed amount even when the
									// insert returned no id.
									if (pickingPositionId != null) positionSumAmount = positionSumAmount + newAmount;
								}
							}
						}
						else if (documentPosition.product_type_id == (int)ProductTypeEnum.SERIA || documentPosition.product_type_id == (int)ProductTypeEnum.SERIJSKA_STEVILKA)
						{
							// A product already found to have more free stock than needed is not
							// filled again.
							if (serialsToBeSkipped.Contains(documentPosition.product_id))
							{
								continue;
							}
							ResponseStockForProductList responseStockForProductList = new ResponseStockForProductList();
							// Returns the serials held on SSCCs; each one counts as one unit of
							// SSCC stock.
							List<string> serialSSCCAmountDictionary = getAmountOnSSCCForS(documentPosition.product_id, documentPosition.source_location_id, documentHeadId, command);
							decimal ssccStock = serialSSCCAmountDictionary.Count;
							decimal stock = 0;
							try
							{
								// Looks up the product's stock in the position's source warehouse.
								responseStockForProductList = dbCommStock.GetStockForProduct(command, documentPosition.source_warehouse_id, null, documentPosition.product_id.ToString(), documentPosition.product_code);

							}
							catch (Exception ex)
							{
								// Only this exact message skips the position; any other is
								// rethrown carrying its message alone and ends in the outer catch.
								if (ex.Message.Equals("BLX_12")) // za Seriale ne mores imet nobene zaloge sicer je to napaka
								{
									continue;
								}
								else
								{
									throw new Exception(ex.Message);
								}

							}
							// When one picking position is confirmed, the need is that position's
							// open remainder; otherwise it is the product's amount across the
							// whole document.
							decimal amountForSerialOnDocument = pickingPositionId != null ? documentPosition.expected_amount.GetValueOrDefault() - documentPosition.complete_position_sum_amount.GetValueOrDefault() : getAmountForProductOnDocument(documentPosition.product_id, documentHeadId, command).Result;
							// Free stock adds up only the entries whose serial is not on an SSCC.
							foreach (var stck in responseStockForProductList.stockList)
							{
								if (!serialSSCCAmountDictionary.Contains(stck.serial))
									stock = stock + stck.amount;
							}
							decimal availableStock = stock;

							if (ssccStock > 0 && availableStock < amountForSerialOnDocument)
								stockIsOnSSCC = true;

                            // Automatic filling happens only when free stock does not exceed the
                            // need. Example: a need of 3 with 5 free serials leaves the choice of
                            // serials open and skips this and later positions of the product; a
                            // need of 3 with 3 free fills them.
                            if (availableStock > amountForSerialOnDocument)
							{
								serialsToBeSkipped.Add(documentPosition.product_id);
								continue;
							}
							else
							{

							    foreach (var positionDetail in positionDetailList.responseNavigationPositionDetailList)
				                {
								    // Details on an SSCC serial, or ones that already carry an
								    // amount, are left as they are; each remaining detail is
								    // booked at its full expected amount.
								    if (serialSSCCAmountDictionary.Contains(positionDetail.serial) || positionDetail.detail_amount > 0)
									    continue;
									fulfilledPosition.serial_lot = positionDetail.serial_lot;
									fulfilledPosition.serial = positionDetail.serial;
									fulfilledPosition.serial_due_date_dt = positionDetail.serial_due_date_dt;
									fulfilledPosition.new_amount = positionDetail.detail_expected_amount.GetValueOrDefault();
								    
								    // A detail with its own serial removes that serial from the
								    // stock list; one without a serial takes the first remaining
								    // stock entry. Example: with stock [A, B], a detail with A
								    // removes A, and the next detail without a serial gets B.
								    if (!String.IsNullOrEmpty(fulfilledPosition.serial)) {
									    responseStockForProductList.stockList.RemoveAll(stockItem => stockItem.serial == fulfilledPosition.serial);

								    }
                                    else if (responseStockForProductList.stockList.Count > 0)
                                    {
										ResponseStockForProduct firstStock = responseStockForProductList.stockList[0];
                                        fulfilledPosition.serial = firstStock.serial;
                                        fulfilledPosition.serial_due_date_dt = firstStock.serial_due_date_dt;
                                        responseStockForProductList.stockList.RemoveAt(0);
                                    }

									try
									{
										var responseDetail = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPosition, command);
									    if (responseDetail?.id > 0)
									    {
										Log.Information($"AutomaticallyConfirmDocumentHead -> uspešno potrjen tip S ali E, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition.id_picking_position}, DocumentPositionDetail ID: {responseDetail.id}");
										// The sum grows by the amount the database reports for the
										// detail, not by the requested amount; a null sum stays
										// null.
										documentPosition.sum_amount = documentPosition.sum_amount + responseDetail.detail_amount;
                                        processPositionNotes(command, documentHeadId, documentErpSettingsId, responseDetail);
                                        documentPositionDetailList.Add(new ResponseDocumentPositionDetail()
										{
											id = responseDetail.id,
											serial = fulfilledPosition.serial,
											serial_lot = fulfilledPosition.serial,
											detail_amount = fulfilledPosition.new_amount, // it's not the new amount, it is the new total amount for the serial-lot concated item, NOT ONLY THE  NEW AMOUNT !!
											detail_expected_amount = positionDetail.detail_expected_amount,
											position_sum_amount = documentPosition.sum_amount,
											positionSumAmount = documentPosition.sum_amount.GetValueOrDefault()
										});
									    }
									    else
									    {

										Log.Information($"AutomaticallyConfirmDocumentHead -> neuspešno potrjen tip N, Document ID: {documentHeadId}, User: {userId}, Nastavitev: {typeOfConfirmation}, PickingPosition ID: {fulfilledPosition.id_picking_position}, DocumentPositionDetail ID: {responseDetail?.id}");
								
									    }
									    // Adds the requested amount, even when the insert returned
									    // no id.
									    if (pickingPositionId != null) positionSumAmount += fulfilledPosition.new_amount;


									}
									catch (Exception ex)
									{
										// This message only skips the detail and is recorded in
										// error; any other ends the run through the outer catch.
										if (ex.Message.Equals("BLX_31"))//preskoci
										{
											error += ex.Message;
											continue;
										}
										else
										{
											throw new Exception(ex.Message);
										}
									}
								}


							}
						}




					}
					try
					{
						// Commits all bookings from the loop at once; when the command has no
						// transaction, this step does nothing.
						command.Transaction?.Commit();
					}
					catch (Exception ex)
					{
						throw;
					}
				  	// Runs in the background and is not awaited, so the three-second wait and all
				  	// printing can happen after the method has returned, still using the same
				  	// command.
				  	var printLabelTask = Task.Run(() =>
				  	{
					  	// v primeru da dokument odpiramo se nekoliko počaka
					  	System.Threading.Thread.Sleep(3000);

					  	var allLabels = DbCommLabelPrinter.GetDocumentLabelList("all", documentHeadId, false, command);
					  	var document = DocumentHeadManager.LoadItem(documentHeadId, command, true);

					  	// Always true here, because this code sits inside the active-document
					  	// branch.
					  	if (documentHeadIdStatus == EnumStatus.ACTIVE_DOCUMENT) // samo za aktivne dokumente
					  	{ 
						    if (allLabels == null || allLabels.list_of_values.Count == 0)
							{
								Log.Information($"AutomaticallyConfirmDocumentHead -> No labels found for document {documentHeadId} (Printer: {document.id_label_printer})");
							}
							else
								if (allLabels.list_of_values.Count == 1)
								{
									// A single label is printed on the document's label printer,
									// with the document id as its only parameter.
									var template = allLabels.list_of_values.First();
									var resp = DbCommLabelPrinter.PrintThermalLabel(document.id_label_printer, template.template_id, template.template_height, template.template_width, new Dictionary<string, string>() { { "DocumentId", document.id.ToString() } }, command);

									Log.Information($"AutomaticallyConfirmDocumentHead -> Printing label for document {documentHeadId} (Printer: {document.id_label_printer}) - Single {resp?.printed}");
								}
								else {
									// With several labels, templates that have a formatted width
									// and height go to the laser list, with duplicate print
									// template ids dropped; all others go to the thermal list by
									// template id, with duplicates kept.
									List<int> espTemplates = new List<int>(); // seznam vseh sample templatov, ki so tipa esp
									List<int> laserTemplates = new List<int>(); // seznam vseh printtemplatov, ki so velikosti A5 in A4

									for (var i = 0; i < allLabels.list_of_values.Count; i++)
									{
										var template = allLabels.list_of_values[i];
										if (template.formatted_height != null && template.formatted_width != null)
										{
											if (!(laserTemplates.Contains(template.print_template_id)))
												laserTemplates.Add(template.print_template_id);

										}
										else
										{
											espTemplates.Add(template.template_id);

										}
									}
									
									if (espTemplates.Count > 0)
									{
										foreach (var espTemplateId in espTemplates)
										{
											// Each thermal template id is resolved back to its
											// first matching entry and printed on the document's
											// label printer.
											var esp_template = allLabels.list_of_values.Find(x => x.template_id == espTemplateId);
											var resp1 = DbCommLabelPrinter.PrintThermalLabel(document.id_label_printer, esp_template.template_id, esp_template.template_height, esp_template.template_width, new Dictionary<string, string>() { { "DocumentId", document.id.ToString() } }, command);
											Log.Information($"AutomaticallyConfirmDocumentHead -> Printing label for document {documentHeadId} (Printer: {document.id_label_printer}) - ESP {resp1?.printed}");
										}
									}
									if (laserTemplates.Count > 0)
									{
									foreach (var laserTemplateId in laserTemplates)
										{
										var laserTemplate = allLabels.list_of_values.Find(x => x.print_template_id == laserTemplateId);
										// Laser templates are sent as report files built from the
										// UTF-8 bytes of their template text; the document's label
										// printer id is not passed.
										var resp1 = DbCommLabelPrinter.PrintReport( laserTemplate.print_template_file_name, System.Text.Encoding.UTF8.GetBytes(laserTemplate.template_file),  null, true);
										Log.Information($"AutomaticallyConfirmDocumentHead -> Printing label for document {documentHeadId} (Printer: {document.id_label_printer}) - PRINT {allLabels?.list_of_values?.Count}");
										}
									} 

								}	
					  	}

				  	});
				  	// Setting 1099: the carrier's labels of a document now filled to 100 %, in the background too
				  	// (success is the result this method reports, set below).
				  	Task.Run(new Action(new LabelJob { documentPositionList = documentPositionList, data = new LabelJobData { connectionString = connectionString, documentHeadId = documentHeadId, positionIsOutOfStock = positionIsOutOfStock, owner = this, deliveryCarrierId = deliveryCarrierId, printLabel = printLabel, userId = userId, success = true } }.Run));
				  

				} else
                {
					// Logged when some position already has an amount and neither a picking
					// position nor a manual confirmation was given.
					Log.Information($"AutomaticallyConfirmDocumentHead -> dokument je nekdo že urejal zato ga nismo avtomatsko izpolnili, Document ID: {documentHeadId}, uporabnik: {userId}");
				}

				// Reached both when the document was filled and when filling was skipped because
				// it had already been edited.
				success = true;
			  }
			  else
			  {
				  // An inactive document returns success false with an empty error.
				  Log.Information($"AutomaticallyConfirmDocumentHead -> dokument ni aktiven, Document ID: {documentHeadId}, uporabnik: {userId}");
			  }
			  // end AUTOMATIC DOCUMENT CONFIRMATION
		  }
		  catch (Exception ex)
		  {
				// Rolls back everything booked in this call, including positions handled before
				// the failing one; this is also reached when the commit itself throws.
				if(command.Transaction != null) command.Transaction.Rollback();
				Log.Fatal($"AutomaticallyConfirmDocumentHead -> Error: {ex.Message}, Document ID: {documentHeadId}, User: {userId}");             

			  // A message that contains this code is reduced to the code alone; inner exception
			  // text is appended in both cases.
			  if (ex.Message.Contains("BLX_SQL_11"))
				  error = "BLX_SQL_11";
			  else
				  error = ex.Message;

				error += CommonFunctions.getInnerExceptions(ex);
				// A failed single-position confirmation reports nothing booked.
				if (pickingPositionId != null) positionSumAmount = 0;
		  }


		  // The result carries the carrier id and the SSCC flag even on failure, together with the
		  // details collected before the failure.
		  return new ResponseAutomaticallyConfirmDocument()
		  {
			  boolval = success,
			  error = error,
			  deliveryCarrierId = deliveryCarrierId,
			  stockIsOnSSCC = stockIsOnSSCC,
			  positionSumAmount = positionSumAmount,
			  documentPositionDetailList = documentPositionDetailList
		  };
	  }
	}
}
