/*
 * Rewrites a flat list of document position view lines so that component lines of the same
 * original product appear under synthetic header lines for that original product.
 * AppendHeaderProductViews filters the component lines and has BuildGroupsByOrderPositionRanking
 * split each original product's components into ranked groups. It then works out per group how
 * many sets are ordered and how many can be completed. Each group is emitted where its earliest
 * line stood, as a COMPLETABLE header with split component copies and/or an INCOMPLETABLE header
 * with the rest. Copy quantities are rebuilt from picks by SplitPicks and RecalcLineFromPicks, and
 * header set counts come from ComputeFilledSets and ComputeAfterSets. Input lines and their picks
 * are never modified; every changed line or pick is a fresh copy made by CloneLineNoPicks or
 * ClonePick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android.Internal;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Holds no fields; all working state lives in locals and out parameters of each call.
    /// </summary>
    public static class DocumentOriginalProductHeaderExpander
    {
        /// <summary>
        /// Splits the component lines of each original product into numbered groups. For every
        /// component product, its lines are bucketed by order position and ranked, and group g
        /// takes the g-th bucket of every component. groups maps a key to its lines, lineToGroup
        /// maps each grouped line back to its key, groupFirstIndex holds the smallest input index
        /// of a group's lines, and groupLabel gets entries only where an original has more than one
        /// group. Originals with a single distinct component, and buckets beyond the smallest
        /// component's bucket count, get no group.
        /// </summary>
        private static void BuildGroupsByOrderPositionRanking(
            List<DocumentPositionViewLine> allLines,
            List<DocumentPositionViewLine> compLines,
            out Dictionary<GroupKey, List<DocumentPositionViewLine>> groups,
            out Dictionary<DocumentPositionViewLine, GroupKey> lineToGroup,
            out Dictionary<GroupKey, int> groupFirstIndex,
            out Dictionary<GroupKey, string> groupLabel)
        {
            // All four outputs are created fresh here, so they come back empty rather than null
            // when no original qualifies.
            groups = new Dictionary<GroupKey, List<DocumentPositionViewLine>>();
            lineToGroup = new Dictionary<DocumentPositionViewLine, GroupKey>();
            groupFirstIndex = new Dictionary<GroupKey, int>();
            groupLabel = new Dictionary<GroupKey, string>();

            // Maps each line to its first index in allLines; a line that appears again keeps the
            // earlier index, and null entries are skipped. This index drives both the ranking and
            // the insertion point of each group.
            var idx = new Dictionary<DocumentPositionViewLine, int>();
            for (int i = 0; i < allLines.Count; i++)
            {
                var l = allLines[i];
                if (l != null && !idx.ContainsKey(l)) idx[l] = i;
            }

            // Gruppierung nach Original-Produkt
            var byOriginal = compLines
                .Where(l => l != null && l.Id_Product_Original.HasValue && l.Id_Product_Original.Value > 0 && l.Id_Product.HasValue && l.Product_Component_Amount > 0)
                .GroupBy(l => l.Id_Product_Original!.Value)
                .ToList();

            // Each pass handles one original product id; groups of different originals never mix,
            // because OriginalId is part of GroupKey.
            foreach (var origGroup in byOriginal)
            {
                int origId = origGroup.Key;

                // Unterschiedliche Komponenten innerhalb der Gruppe
                var comps = origGroup.Select(l => l.Id_Product!.Value).Distinct().ToList();
                // An original built from only one distinct component product gets no group, so its
                // lines pass through unchanged and without a header.
                if (comps.Count <= 1) continue;

                // Pro Komponente: chronologisch sortierte Positions (nach Document-Line-Index)
                var positionsByComp = new Dictionary<int, List<List<DocumentPositionViewLine>>>();
                foreach (var pid in comps)
                {
                    var lines = origGroup.Where(l => l.Id_Product!.Value == pid).ToList();
                    if (lines.Count == 0) { positionsByComp = null; break; }

                    // Lines with an Id_Order_Position are bucketed by it. A line without one gets
                    // its own bucket keyed -(index+1), which is negative and so ranks ahead of
                    // positive order position ids. Lines inside a bucket are ordered by input
                    // index. Example: order positions 40 and 12 plus an unpositioned line at index
                    // 5 rank as -6, 12, 40.
                    var ordered = lines.
                        GroupBy(l => l.Id_Order_Position ?? (-1 * ((idx.ContainsKey(l) ? idx[l] : int.MaxValue) + 1))).
                        OrderBy(g => g.Key == int.MaxValue ? int.MaxValue : g.Key).
                        ThenBy(g => g.Min(x => idx.ContainsKey(x) ? idx[x] : int.MaxValue)).
                        Select(g => g.OrderBy(x => idx.ContainsKey(x) ? idx[x] : int.MaxValue).ToList()).
                        ToList();

                    if (ordered.Count == 0) { positionsByComp = null; break; }
                    positionsByComp[pid] = ordered;
                }
                if (positionsByComp == null) continue;

                // Anzahl Gruppen = min Positions-Anzahl
                int maxGroups = positionsByComp.Min(kv => kv.Value.Count);
                // maxGroups is the smallest bucket count over all components. For example,
                // component X with 3 order positions and Y with 2 give groups 0 and 1; X's third
                // bucket stays ungrouped and is later emitted as a plain line.
                if (maxGroups <= 0) continue;

                // Group g pairs the g-th ranked bucket of every component: the first buckets of
                // all components form group 0, the second ones group 1, and so on.
                for (int g = 0; g < maxGroups; g++)
                {
                    var key = new GroupKey { OriginalId = origId, GroupNo = g };
                    // Sammle die Lines aller Komponenten dieser Gruppe
                    var collected = new List<DocumentPositionViewLine>(comps.Count * 2);
                    int minIdx = int.MaxValue;
                    foreach (var pid in comps)
                    {
                        var part = positionsByComp[pid][g];
                        if (part == null || part.Count == 0) continue;
                        foreach (var l in part)
                        {
                            collected.Add(l);
                            // Within one original, a line lands in at most one group, because each
                            // component's buckets are disjoint.
                            lineToGroup[l] = key;
                            int li = idx.ContainsKey(l) ? idx[l] : int.MaxValue;
                            if (li < minIdx) minIdx = li;
                        }
                    }
                    groups[key] = collected;
                    // AppendHeaderProductViews writes the whole group at this minimum index and
                    // skips the group's other lines where they stand.
                    groupFirstIndex[key] = minIdx;
                }

                // Labels für Mehrfach-Gruppen (A, B, C, …).
                // Vergabe immer A, B, C, … unabhängig vom Status (COMPLETABLE/INCOMPLETABLE),
                // sodass jede Splitgruppe einen eindeutigen Buchstaben erhält.
                if (maxGroups > 1)
                {
                    for (int g = 0; g < maxGroups; g++)
                    {
                        var key = new GroupKey { OriginalId = origId, GroupNo = g };
                        // Groups 0 to 25 get letters A to Z; from the 27th group on, the label is
                        // the 1-based number, e.g. g = 26 gives "27".
                        string lab = g < 26 ? ((char)('A' + g)).ToString() : (g + 1).ToString();
                        groupLabel[key] = lab;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the input list itself, null included, when it is null or empty or when no group
        /// or split plan results. Otherwise it returns a new list in which ungrouped lines and
        /// existing header lines keep their order. Each grouped set of component lines is replaced,
        /// at its first line's position, by headers and recalculated copies, and null entries are
        /// dropped.
        /// </summary>
        public static List<DocumentPositionViewLine> AppendHeaderProductViews(List<DocumentPositionViewLine> lines)
        {
            if (lines == null || lines.Count == 0) return lines;

            // 1) Komponenten: nur Zeilen mit Original-Produkt und Amount > 0.
            var compLines = lines
                .Where(l => l != null && !l.Product_Header_View_For_Components
                            && l.Id_Product_Original.HasValue && l.Id_Product_Original.Value > 0
                            && l.Id_Product.HasValue && l.Product_Component_Amount > 0)
                .ToList();
            // Without component lines there is nothing to group, and the caller gets the same list
            // instance back.
            if (compLines.Count == 0) return lines;

            // 2) Gruppierung nach Original-Produkt
            BuildGroupsByOrderPositionRanking(
                lines, compLines,
                out var groups, out var lineToGroup, out var groupFirstIndex, out var groupLabel);
            // No original had two or more distinct component products, so nothing is rewritten.
            if (groups.Count == 0) return lines;

            // 3) Split je Gruppe
            var plans = new Dictionary<GroupKey, SplitPlan>();
            // Builds one SplitPlan per group: how many sets are ordered and how many of them can
            // be completed from what is available.
            foreach (var kv in groups)
            {
                var gk = kv.Key;
                var comps = kv.Value;

                // Both counts start at decimal.MaxValue and drop to the minimum over component
                // products, since a set needs every component. A MaxValue left over means no
                // product with a positive amount was found.
                decimal orderedSets = decimal.MaxValue;
                decimal availableSets = decimal.MaxValue;

                var byProduct = comps.Where(x => x != null && x.Id_Product.HasValue)
                                     .GroupBy(x => x.Id_Product!.Value);

                foreach (var gProd in byProduct)
                {
                    var firstComp = gProd.FirstOrDefault();
                    if (firstComp == null) continue;

                    // Only the first line's component amount (units per set) is used for all lines
                    // of that product in the group.
                    decimal amt = firstComp.Product_Component_Amount;
                    if (amt <= 0) continue;

                    // Ordered and available quantities are summed over the product's lines in the
                    // group and then divided by the amount; e.g. 10 ordered with amount 2 gives 5
                    // sets.
                    decimal ordTotal = gProd.Sum(x => x.Qty_Ordered_Normalized);
                    decimal availTotal = gProd.Sum(x => GetCompletenessAvailableQty(x));

                    decimal oPossible = SafeDiv(ordTotal, amt);
                    if (oPossible < orderedSets) orderedSets = oPossible;

                    decimal aPossible = SafeDiv(availTotal, amt);
                    if (aPossible < availableSets) availableSets = aPossible;
                }

                // A group whose ordered set count is zero or unknown gets no plan; its original
                // lines are then emitted unchanged at the group's first position.
                if (orderedSets == decimal.MaxValue || orderedSets <= 0) continue;

                if (orderedSets < 0) orderedSets = 0;
                if (availableSets == decimal.MaxValue || availableSets < 0) availableSets = 0;

                // Worked example: component A (amount 2) has 10 ordered and 7 available; component
                // B (amount 3) has 15 ordered and 15 available. orderedSets = min(5, 5) = 5,
                // availableSets = min(3.5, 5) = 3.5, completableSets = floor(3.5) = 3, and
                // incompletableSets = 2. orderedSets itself is not floored, so a fractional
                // ordered count leaves a fractional incompletable part.
                decimal completableSets = decimal.Floor(Min(orderedSets, availableSets));
                if (completableSets < 0) completableSets = 0;
                if (completableSets > orderedSets) completableSets = orderedSets;

                decimal incompletableSets = orderedSets - completableSets;
                if (incompletableSets < 0) incompletableSets = 0;

                plans[gk] = new SplitPlan
                {
                    OriginalId = gk.OriginalId,
                    OrderedSets = orderedSets,
                    CompletableSets = completableSets,
                    IncompletableSets = incompletableSets
                };
            }
            // If no group got a plan, the input list is returned unchanged.
            if (plans.Count == 0) return lines;

            // 4) Header+Positionen einfügen: vor der ersten Zeile jeder Gruppe
            var emitted = new HashSet<GroupKey>();
            var result = new List<DocumentPositionViewLine>(lines.Count + 64);

            // Walks the input in order; a grouped set is written once, when the loop reaches the
            // group's smallest index.
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                if (line == null) continue;

                // Header lines already in the input are passed through; the component filter
                // excludes them, so they never belong to a group.
                if (line.Product_Header_View_For_Components)
                {
                    result.Add(line);
                    continue;
                }

                // Lines outside any group keep their place. This includes component lines beyond
                // the bucket count of their original.
                if (!lineToGroup.TryGetValue(line, out var gk))
                {
                    result.Add(line);
                    continue;
                }

                // A grouped line that is not at its group's first index is skipped. The first
                // index is the group's minimum, so the whole group, this line included, has
                // already been written.
                if (!groupFirstIndex.TryGetValue(gk, out var firstIdx) || firstIdx != i) continue;
                if (emitted.Contains(gk)) continue;
                emitted.Add(gk);

                if (!groups.TryGetValue(gk, out var comps0) || comps0 == null || comps0.Count == 0) continue;
                // A group without a plan is written as its original component lines, with no
                // header.
                if (!plans.TryGetValue(gk, out var plan))
                {
                    result.AddRange(comps0);
                    continue;
                }

                // Header data comes from the first collected line of the group; all lines in a
                // group share the same original product.
                var first = comps0.First();
                groupLabel.TryGetValue(gk, out var gLabel);

                var completableLines = new List<DocumentPositionViewLine>();
                var incompletableLines = new List<DocumentPositionViewLine>();

                // Kopie + Pick-Split je Komponenten-Produkt
                var lineGroups = comps0
                    .Where(x => x != null && x.Id_Product.HasValue)
                    .GroupBy(x => x.Id_Product!.Value)
                    .ToList();

                foreach (var lgProd in lineGroups)
                {
                    // A product's lines are processed in input order, so the completable quantity
                    // is taken from the earliest positions first.
                    var compsByProduct = lgProd
                        .OrderBy(x => lines.IndexOf(x))
                        .ToList();

                    var firstComp = compsByProduct.FirstOrDefault();
                    if (firstComp == null) continue;

                    decimal amt = firstComp.Product_Component_Amount;
                    if (amt <= 0) continue;

                    // takePart is the product's unit count for the completable sets and restPart
                    // the count for the incompletable ones; with amount 2, 3 completable and 2
                    // incompletable sets they are 6 and 4.
                    decimal takePart = amt * plan.CompletableSets;
                    decimal restPart = amt * plan.IncompletableSets;

                    if (plan.CompletableSets > 0)
                    {
                        decimal remaining = takePart;

                        foreach (var lineX in compsByProduct)
                        {
                            // totalPickQty is the line's full pick coverage; it matters only for
                            // the all-completable case below.
                            decimal totalPickQty = (lineX.Picks ?? new List<DocumentPositionViewLine.ProductPick>()).Sum(p => p.Qty_Filled + p.Qty_Still_To_Fill);
                            // Each line contributes at most its own available quantity until
                            // takePart is used up; later lines take 0. Example: remaining 6 with
                            // line availabilities 4 and 5 gives takes of 4 and 2.
                            decimal lineTake = (remaining > 0) ? Math.Min(remaining, GetCompletenessAvailableQty(lineX)) : 0m;
                            decimal effectiveLineTake = lineTake;
                            // When every set is completable, no rest copy is made. Pick quantity
                            // beyond lineTake is then moved onto the completable copy instead of
                            // being left in the unused rest list, while the copy's ordered
                            // quantity stays lineTake.
                            if (plan.IncompletableSets <= 0 && totalPickQty > lineTake) effectiveLineTake = totalPickQty;

                            SplitPicks(lineX, effectiveLineTake, out var takePicks, out var restPicks);

                            var take = CloneLineNoPicks(lineX);
                            take.Header_Group_Completable = true;
                            take.Picks.AddRange(takePicks);
                            // The completable copy is ordered exactly lineTake and reports nothing
                            // missing, whatever its picks cover.
                            RecalcLineFromPicks(take, lineTake);
                            take.Qty_Missing = 0m;
                            completableLines.Add(take);

                            // Whenever incompletable sets exist, every line of the product gets a
                            // rest copy, even when restPicks is empty.
                            if (plan.IncompletableSets > 0)
                            {
                                var rest = CloneLineNoPicks(lineX);
                                rest.Header_Group_Completable = false;
                                rest.Picks.AddRange(restPicks);
                                // restPart here is the product-wide rest quantity; the pass after
                                // this loop replaces it per line with the line's pick total.
                                RecalcLineFromPicks(rest, restPart);
                                rest.Qty_Missing = Math.Max(0m, rest.Qty_Ordered_Normalized - rest.Qty_OnDoc_After);
                                incompletableLines.Add(rest);
                            }

                            // remaining shrinks by lineTake, not by effectiveLineTake.
                            remaining -= lineTake;
                            if (remaining < 0) remaining = 0;
                        }

                        // Second pass over this product's rest copies sets each copy's ordered
                        // quantity to the sum of its own picks. A copy with picks therefore shows
                        // OnDoc_After equal to ordered and no missing quantity; a copy without
                        // picks shows zero for both.
                        if (plan.IncompletableSets > 0)
                        {
                            foreach (var p1 in incompletableLines.Where(x => x.Id_Product == firstComp.Id_Product))
                            {
                                decimal total = p1.Picks.Sum(p => p.Qty_Filled + p.Qty_Still_To_Fill);
                                RecalcLineFromPicks(p1, total);
                                p1.Qty_Missing = Math.Max(0m, p1.Qty_Ordered_Normalized - p1.Qty_OnDoc_After);
                            }
                        }
                    }
                    else
                    {
                        // With no completable set, each line is copied whole into the
                        // incompletable part with all its picks cloned; its ordered quantity
                        // becomes its pick total.
                        foreach (var lineX in compsByProduct)
                        {
                            var x1 = CloneLineNoPicks(lineX);
                            x1.Header_Group_Completable = false;

                            if (lineX.Picks != null && lineX.Picks.Count > 0)
                                x1.Picks.AddRange(lineX.Picks.Select(ClonePick));

                            decimal total = (x1.Picks ?? new List<DocumentPositionViewLine.ProductPick>()).Sum(p => p.Qty_Filled + p.Qty_Still_To_Fill);
                            RecalcLineFromPicks(x1, total);
                            x1.Qty_Missing = Math.Max(0m, x1.Qty_Ordered_Normalized - x1.Qty_OnDoc_After);

                            incompletableLines.Add(x1);
                        }
                    }
                }

                // Header 1: Kalkulieren (COMPLETABLE)
                if (plan.CompletableSets > 0)
                {
                    // Filled and after set counts are recomputed from the copies just built; only
                    // the ordered count comes from plan.CompletableSets.
                    decimal filledSets = ComputeFilledSets(completableLines);
                    decimal afterSets = ComputeAfterSets(completableLines);

                    result.Add(MakeHeader(first, "COMPLETABLE",
                                          gLabel, plan.CompletableSets,
                                          filledSets, afterSets, isCompletableGroup: true));
                    result.AddRange(completableLines);
                }

                // Header 2: ohne Kalkulation (INCOMPLETABLE)
                if (plan.IncompletableSets > 0)
                {
                    // Both headers of one group carry the same label, since gLabel depends only on
                    // the group key.
                    decimal filledSets = ComputeFilledSets(incompletableLines);
                    decimal afterSets = ComputeAfterSets(incompletableLines);

                    result.Add(MakeHeader(first, "INCOMPLETABLE",
                                          gLabel, plan.IncompletableSets,
                                          filledSets, afterSets, isCompletableGroup: false));
                    result.AddRange(incompletableLines);
                }
            }

            return result;
        }

        // ==================== Helpers ====================

        private static decimal GetCompletenessAvailableQty(DocumentPositionViewLine l)
        {
            // Available quantity, in order of preference: the picks' filled plus still-to-fill if
            // that sum is positive, else already-on-document plus allocated-now if positive, else
            // Document_Position_Sum_All_Locations as it stands. Example: no picks, 0 already, 0
            // allocated and 8 across all locations gives 8.
            if (l.Picks != null && l.Picks.Count > 0)
            {
                decimal picksQty = l.Picks.Sum(p => p.Qty_Filled + p.Qty_Still_To_Fill);
                if (picksQty > 0) return picksQty;
            }

            decimal fallback = l.Qty_Already_OnDoc + l.Qty_Allocated_Now;
            if (fallback > 0) return fallback;

            return l.Document_Position_Sum_All_Locations;
        }

        /// <summary>
        /// Builds a header line standing for the original product. Identity and type come from the
        /// component's _Original fields, the header's own Original fields are cleared, and its
        /// quantities are set counts rather than unit counts. The passed line must have
        /// Id_Product_Original set; every grouped line has it, because grouping filters on it.
        /// </summary>
        private static DocumentPositionViewLine MakeHeader(
            DocumentPositionViewLine firstComponentLine,
            string kindText,
            string groupLabel,
            decimal orderedSets,
            decimal filledSets,
            decimal afterSets,
            bool isCompletableGroup)
        {
            // origCode falls back to the component code only for LineText; Product_Code is set
            // from Product_Code_Original even when that is null.
            var origCode = firstComponentLine.Product_Code_Original ?? firstComponentLine.Product_Code;
            // Without a label, LineText reads kind, filled/ordered and code, e.g. "COMPLETABLE 2/3
            // of X". With label "A" it reads "A X 2/3" and the kind word is left out. Allocated is
            // after minus filled and missing is ordered minus after, both clamped at zero.
            var header = new DocumentPositionViewLine
            {
                Picking_Head = firstComponentLine.Picking_Head,
                Id_Order_Position = null,
                Id_Document_Position = null,
                // Header soll Original-Produkt darstellen
                Id_Product = firstComponentLine.Id_Product_Original!.Value,
                Product_Code = firstComponentLine.Product_Code_Original,
                Product_Name = firstComponentLine.Product_Name_Original,
                Product_Type = firstComponentLine.Product_Type_Original ?? firstComponentLine.Product_Type,
                Id_Bookkeeping_Type = firstComponentLine.Id_Bookkeeping_Type,
                Product_Component_Amount = decimal.Zero,
                Amount_In_Pack_1 = firstComponentLine.Amount_In_Pack_1,
                Amount_In_Pack_2 = firstComponentLine.Amount_In_Pack_2,

                // Original nicht nochmal setzen (sonst wäre irgendwas self-referencing)
                Id_Product_Original = null,
                Product_Code_Original = null,
                Product_Name_Original = null,
                Product_Type_Original = null,

                Qty_Ordered_Normalized = orderedSets,
                Qty_Ordered_Total_For_Position = orderedSets,
                Qty_Already_OnDoc = filledSets,
                Qty_OnDoc_After = afterSets,
                Qty_Allocated_Now = Math.Max(0m, afterSets - filledSets),
                Qty_Missing = Math.Max(0m, orderedSets - afterSets),

                Source_Id_Location_From = firstComponentLine.Source_Id_Location_From,

                Product_Header_View_For_Components = true,
                Header_Group_Completable = isCompletableGroup,

                Hard_Reservation = decimal.Zero,
                Is_Receive = firstComponentLine.Is_Receive,
                Note = firstComponentLine.Note,
                Internal_Note = firstComponentLine.Internal_Note,
                Product_Type_Short_Code = WMS.Domain.IFC.MapProductTypeShortCode(
                    firstComponentLine.Product_Type_Original ?? firstComponentLine.Product_Type),

                LineText = string.IsNullOrWhiteSpace(groupLabel)
                    ? $"{kindText} {filledSets}/{orderedSets} of {origCode}"
                    : $"{groupLabel} {origCode} {filledSets}/{orderedSets}",

                Picks = new List<DocumentPositionViewLine.ProductPick>(),

                Id_Warehouse = firstComponentLine.Id_Warehouse,
                Warehouse_Code = firstComponentLine.Warehouse_Code,
                Warehouse_Name = firstComponentLine.Warehouse_Name,
            };

            return header;
        }

        /// <summary>
        /// Counts whole sets already on the document. Per component product, summed
        /// Qty_Already_OnDoc is divided by the first line's amount; the minimum over products is
        /// then floored. Example: A has 5 with amount 2 (2.5) and B has 9 with amount 3 (3), giving
        /// 2. Returns 0 for an empty list or when no product has a positive amount.
        /// </summary>
        private static decimal ComputeFilledSets(List<DocumentPositionViewLine> componentLines)
        {
            if (componentLines == null || componentLines.Count == 0) return 0m;

            decimal minSets = decimal.MaxValue;

            foreach (var gProd in componentLines.Where(x => x != null && x.Id_Product.HasValue).GroupBy(x => x.Id_Product!.Value))
            {
                var first = gProd.FirstOrDefault();
                if (first == null) continue;

                decimal amt = first.Product_Component_Amount;
                if (amt <= 0) continue;

                decimal filledTotal = gProd.Sum(x => x.Qty_Already_OnDoc);
                decimal sets = SafeDiv(filledTotal, amt);
                if (sets < minSets) minSets = sets;
            }

            if (minSets == decimal.MaxValue) return 0m;
            return decimal.Floor(minSets);
        }

        /// <summary>
        /// Same calculation as ComputeFilledSets, but over Qty_OnDoc_After, which
        /// RecalcLineFromPicks sets to filled plus still-to-fill.
        /// </summary>
        private static decimal ComputeAfterSets(List<DocumentPositionViewLine> componentLines)
        {
            if (componentLines == null || componentLines.Count == 0) return 0m;

            decimal minSets = decimal.MaxValue;

            foreach (var gProd in componentLines.Where(x => x != null && x.Id_Product.HasValue).GroupBy(x => x.Id_Product!.Value))
            {
                var first = gProd.FirstOrDefault();
                if (first == null) continue;

                decimal amt = first.Product_Component_Amount;
                if (amt <= 0) continue;

                decimal afterTotal = gProd.Sum(x => x.Qty_OnDoc_After);
                decimal sets = SafeDiv(afterTotal, amt);
                if (sets < minSets) minSets = sets;
            }

            if (minSets == decimal.MaxValue) return 0m;
            return decimal.Floor(minSets);
        }

        /// <summary>
        /// Yields 0 for a zero divisor instead of throwing DivideByZeroException; callers already
        /// skip non-positive amounts.
        /// </summary>
        private static decimal SafeDiv(decimal a, decimal b)
        {
            if (b == 0) return 0m;
            return a / b;
        }

        private static decimal Min(decimal a, decimal b) => (a < b) ? a : b;

        /// <summary>
        /// Sets the line's ordered quantity to targetOrderedQty. When the line has picks, it
        /// derives already-on-doc, allocated-now and on-doc-after from them and rewrites each
        /// pick's Qty_Ordered_On_Pick to that pick's filled plus still-to-fill. Without picks, only
        /// OnDoc_After is rebuilt from the line's own values, which are zero on copies from
        /// CloneLineNoPicks.
        /// </summary>
        private static void RecalcLineFromPicks(DocumentPositionViewLine line, decimal targetOrderedQty)
        {
            line.Qty_Ordered_Normalized = targetOrderedQty;

            if (line.Picks != null && line.Picks.Count > 0)
            {
                decimal filled = line.Picks.Sum(p => p.Qty_Filled);
                decimal stillToFill = line.Picks.Sum(p => p.Qty_Still_To_Fill);

                line.Qty_Already_OnDoc = filled;
                line.Qty_Allocated_Now = stillToFill;
                line.Qty_OnDoc_After = filled + stillToFill;

                foreach (var p in line.Picks)
                {
                    p.Qty_Ordered_On_Pick = p.Qty_Filled + p.Qty_Still_To_Fill;
                }
            }
            else
            {
                decimal after = line.Qty_Already_OnDoc + line.Qty_Allocated_Now;
                line.Qty_OnDoc_After = after;
            }
        }

        /// <summary>
        /// Divides a line's picks into a take list covering targetQtyForTakePart units and a rest
        /// list with the remainder, all as new pick copies. Picks are consumed in a fixed order:
        /// location, then serial, SSCC and source stock, with missing ids last. Within a pick,
        /// filled quantity is taken before still-to-fill.
        /// </summary>
        private static void SplitPicks(DocumentPositionViewLine srcLine, decimal targetQtyForTakePart,
                                       out List<DocumentPositionViewLine.ProductPick> take,
                                       out List<DocumentPositionViewLine.ProductPick> rest)
        {
            take = new List<DocumentPositionViewLine.ProductPick>();
            rest = new List<DocumentPositionViewLine.ProductPick>();

            var allPicks = (srcLine.Picks ?? new List<DocumentPositionViewLine.ProductPick>())
                .OrderBy(p => p.Id_Location)
                .ThenBy(p => p.Id_Product_Serial ?? int.MaxValue)
                .ThenBy(p => p.Id_Sscc ?? int.MaxValue)
                .ThenBy(p => p.Source_Id_Stock_From ?? int.MaxValue)
                .ToList();

            decimal need = targetQtyForTakePart;

            foreach (var p in allPicks)
            {
                decimal pickQty = p.Qty_Filled + p.Qty_Still_To_Fill;
                // Picks with no positive quantity land in neither list.
                if (pickQty <= 0) continue;

                decimal needHere = (need > 0) ? Math.Min(need, pickQty) : 0m;

                // Example: a pick with 3 filled and 4 still to fill, with need 5, puts 3 filled +
                // 2 still to fill in take and 0 filled + 2 still to fill in rest, and need drops
                // to 0. If need exceeds all picks, take holds everything and rest stays empty.
                decimal takeFilled = Math.Min(p.Qty_Filled, needHere);
                decimal needLeft = needHere - takeFilled;
                decimal takeStillToFill = Math.Min(needLeft, p.Qty_Still_To_Fill);

                decimal restFilled = p.Qty_Filled - takeFilled;
                decimal restStillToFill = p.Qty_Still_To_Fill - takeStillToFill;

                if (takeFilled + takeStillToFill > 0)
                {
                    var t = ClonePick(p);
                    t.Qty_Filled = takeFilled;
                    t.Qty_Still_To_Fill = takeStillToFill;
                    t.Qty_Ordered_On_Pick = t.Qty_Filled + t.Qty_Still_To_Fill;
                    take.Add(t);
                }

                if (restFilled + restStillToFill > 0)
                {
                    var r = ClonePick(p);
                    r.Qty_Filled = restFilled;
                    r.Qty_Still_To_Fill = restStillToFill;
                    r.Qty_Ordered_On_Pick = r.Qty_Filled + r.Qty_Still_To_Fill;
                    rest.Add(r);
                }

                need -= needHere;
                if (need < 0) need = 0;
            }
        }

        /// <summary>
        /// Copies the identifying and descriptive fields of a line, with zeroed quantities, cleared
        /// header flags and a new empty pick list, so the caller can fill picks and quantities
        /// without touching the source line.
        /// </summary>
        private static DocumentPositionViewLine CloneLineNoPicks(DocumentPositionViewLine src)
        {
            var l = new DocumentPositionViewLine
            {
                Picking_Head = src.Picking_Head,
                Id_Order_Position = src.Id_Order_Position,
                Id_Document_Position = src.Id_Document_Position,
                Id_Product = src.Id_Product,
                Product_Code = src.Product_Code,
                Product_Name = src.Product_Name,
                Product_Type = src.Product_Type,
                Id_Bookkeeping_Type = src.Id_Bookkeeping_Type,
                Visible_On_Terminal = src.Visible_On_Terminal,
                Product_Component_Amount = src.Product_Component_Amount,
                Id_Product_Original = src.Id_Product_Original,
                Product_Code_Original = src.Product_Code_Original,
                Product_Name_Original = src.Product_Name_Original,
                Product_Type_Original = src.Product_Type_Original,

                Id_Warehouse = src.Id_Warehouse,
                Warehouse_Code = src.Warehouse_Code,
                Warehouse_Name = src.Warehouse_Name,

                Source_Id_Location_From = src.Source_Id_Location_From,
                Product_Type_Short_Code = src.Product_Type_Short_Code,
                Hard_Reservation = src.Hard_Reservation,
                Is_Receive = src.Is_Receive,

                Amount_In_Pack_1 = src.Amount_In_Pack_1,
                Amount_In_Pack_2 = src.Amount_In_Pack_2,
                Note = src.Note,
                Internal_Note = src.Internal_Note,

                Product_Allowed_Quantity_Deviation = src.Product_Allowed_Quantity_Deviation,
                Product_Is_Within_Allowed_Quantity_Deviation = src.Product_Is_Within_Allowed_Quantity_Deviation,
                Document_Position_Sum_All_Locations = src.Document_Position_Sum_All_Locations,

                Product_Header_View_For_Components = false,
                LineText = src.LineText,

                Picks = new List<DocumentPositionViewLine.ProductPick>()
            };

            l.Qty_Ordered_Normalized = 0m;
            l.Qty_Already_OnDoc = 0m;
            l.Qty_Allocated_Now = 0m;
            l.Qty_OnDoc_After = 0m;
            l.Qty_Missing = 0m;
            l.Header_Group_Completable = false;

            return l;
        }

        /// <summary>
        /// Field-by-field copy of a pick, so a split can set its own quantities while the source
        /// pick keeps its values.
        /// </summary>
        private static DocumentPositionViewLine.ProductPick ClonePick(DocumentPositionViewLine.ProductPick p)
        {
            return new DocumentPositionViewLine.ProductPick
            {
                Source_Id_Stock_From = p.Source_Id_Stock_From,
                Id_Picking_Position_Detail = p.Id_Picking_Position_Detail,
                Id_Document_Position_Detail = p.Id_Document_Position_Detail,

                Id_Location = p.Id_Location,
                Location_Code = p.Location_Code,
                Location_Name = p.Location_Name,
                Location_Usage_Type = p.Location_Usage_Type,
                Location_Type = p.Location_Type,

                Id_Product_Serial = p.Id_Product_Serial,
                Serial = p.Serial,
                Serial_Due_Date = p.Serial_Due_Date,
                Serial_Lot = p.Serial_Lot,

                Id_Sscc = p.Id_Sscc,
                Sscc_Code = p.Sscc_Code,

                Fragile = p.Fragile,
                Is_Sample = p.Is_Sample,
                Production_Line = p.Production_Line,
                Insert_Dt = p.Insert_Dt,
                Description = p.Description,
                Note = p.Note,

                Quarantine = p.Quarantine,
                Cleanliness = p.Cleanliness,
                Manufacture_Date = p.Manufacture_Date,

                Bad_Serial_Due_Date = p.Bad_Serial_Due_Date,

                Delegated_Id_Product_Serial = p.Delegated_Id_Product_Serial,
                Delegated_Id_Location_From = p.Delegated_Id_Location_From,
                Delegated_Id_Location_To = p.Delegated_Id_Location_To,
                Is_Delegated = p.Is_Delegated,

                Customer_DueDate_Acceptable = p.Customer_DueDate_Acceptable,
                Product_DueDate_Acceptable = p.Product_DueDate_Acceptable,

                Qty_Filled = p.Qty_Filled,
                Qty_Still_To_Fill = p.Qty_Still_To_Fill,
                Qty_Ordered_On_Pick = p.Qty_Ordered_On_Pick,
                Qty_Ordered_On_Detail = p.Qty_Ordered_On_Detail,
                Qty_Ordered_On_Parent_Position = p.Qty_Ordered_On_Parent_Position
            };
        }

        /// <summary>
        /// Identifies one set group by the original product id and the 0-based rank of its
        /// order-position bucket; value equality lets it key the dictionaries.
        /// </summary>
        private struct GroupKey : IEquatable<GroupKey>
        {
            public int OriginalId;
            public int GroupNo;

            public bool Equals(GroupKey other) => OriginalId == other.OriginalId && GroupNo == other.GroupNo;
            public override bool Equals(object obj) => obj is GroupKey other && Equals(other);
            public override int GetHashCode() => (OriginalId * 397) ^ GroupNo;
        }

        /// <summary>
        /// Per-group result of the set calculation. CompletableSets is a whole number, OrderedSets
        /// and IncompletableSets may be fractional, and CompletableSets plus IncompletableSets
        /// equals OrderedSets.
        /// </summary>
        private sealed class SplitPlan
        {
            public int OriginalId;
            public decimal OrderedSets;
            public decimal CompletableSets;
            public decimal IncompletableSets;
        }
    }
}
