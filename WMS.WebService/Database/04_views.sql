-- Views that the web service's SQL reads.

-- Amount handled on each document position: the sum of its details.
CREATE VIEW v_document_position_sum_amount AS
SELECT dp.id AS id_document_position, SUM(dpd.amount) AS sum_amount
FROM document_position dp
JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
GROUP BY dp.id;

-- The same per location the stock left from (issue, move) or arrived at (receipt).
CREATE VIEW v_document_position_sum_amount_by_location AS
SELECT dpd.id_document_position, s.id_location, SUM(dpd.amount) AS sum_amount
FROM document_position_detail dpd
JOIN stock s ON s.id = COALESCE(dpd.id_stock_from, dpd.id_stock_to)
GROUP BY dpd.id_document_position, s.id_location;

-- Locations a document position was issued from and received to.
CREATE VIEW v_document_position_location_details AS
SELECT dpd.id_document_position,
       MAX(sf.id_location) AS id_location_details_from,
       MAX(st.id_location) AS id_location_details_to
FROM document_position_detail dpd
LEFT JOIN stock sf ON sf.id = dpd.id_stock_from
LEFT JOIN stock st ON st.id = dpd.id_stock_to
GROUP BY dpd.id_document_position;

-- Amount expected on each picking position: the sum of its details.
CREATE VIEW v_picking_position_expected_amount AS
SELECT ppd.id_picking_position, SUM(ppd.expected_amount) AS expected_amount
FROM picking_position_detail ppd
GROUP BY ppd.id_picking_position;

CREATE VIEW v_picking_document_position_count AS
SELECT pp.id_picking_head, COUNT(*)::integer AS position_count
FROM picking_position pp
GROUP BY pp.id_picking_head;

-- Picking positions whose handled amount has not reached the expected amount.
CREATE VIEW v_picking_document_not_completed_positions_count AS
SELECT pp.id_picking_head, COUNT(*)::integer AS incomplete_count
FROM picking_position pp
LEFT JOIN v_picking_position_expected_amount ex ON ex.id_picking_position = pp.id
LEFT JOIN (SELECT dp.id_picking_position, SUM(sa.sum_amount) AS processed_amount
           FROM document_position dp
           JOIN v_document_position_sum_amount sa ON sa.id_document_position = dp.id
           WHERE dp.id_picking_position IS NOT NULL
           GROUP BY dp.id_picking_position) done ON done.id_picking_position = pp.id
WHERE COALESCE(done.processed_amount, 0) < COALESCE(ex.expected_amount, 0)
GROUP BY pp.id_picking_head;

-- 1 when the document has positions, else 0.
CREATE VIEW v_document_head_empty AS
SELECT dh.id AS id_document_head,
       CASE WHEN EXISTS (SELECT 1 FROM document_position dp WHERE dp.id_document_head = dh.id) THEN 1 ELSE 0 END AS has_positions
FROM document_head dh;

-- Latest transaction on any detail of the document.
CREATE VIEW v_document_head_max_position_detail_idt AS
SELECT dp.id_document_head, MAX(dpd.idt) AS document_details_max_idt
FROM document_position dp
JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
GROUP BY dp.id_document_head;

-- Names and barcodes of the document's locations and how many locations lie below each.
CREATE VIEW v_document_head_location_names AS
SELECT dh.id AS id_document_head,
       lf.name AS location_from_name, lt.name AS location_to_name,
       lf.barcode AS location_from_barcode, lt.barcode AS location_to_barcode,
       (SELECT COUNT(*)::integer FROM location d WHERE d.id <> lf.id AND isdescendantof(d.hierarchy, lf.hierarchy)) AS from_descendants_count,
       (SELECT COUNT(*)::integer FROM location d WHERE d.id <> lt.id AND isdescendantof(d.hierarchy, lt.hierarchy)) AS to_descendants_count
FROM document_head dh
LEFT JOIN location lf ON lf.id = dh.id_location_from
LEFT JOIN location lt ON lt.id = dh.id_location_to;

-- Amount counted on each inventory position: the sum of its details.
CREATE VIEW v_inventory_position_sum_amount AS
SELECT ipd.id_inventory_position, SUM(ipd.amount) AS sum_amount
FROM inventory_position_detail ipd
GROUP BY ipd.id_inventory_position;

-- Amount expected on each inventory position: the sum of its details.
CREATE VIEW v_inventory_position_expected_sum_amount AS
SELECT ipd.id_inventory_position, SUM(ipd.expected_amount) AS expected_sum_amount
FROM inventory_position_detail ipd
GROUP BY ipd.id_inventory_position;

-- 1 when the inventory has positions, else 0.
CREATE VIEW v_inventory_head_empty AS
SELECT ih.id AS id_inventory_head,
       CASE WHEN EXISTS (SELECT 1 FROM inventory_position ip WHERE ip.id_inventory_head = ih.id) THEN 1 ELSE 0 END AS has_positions
FROM inventory_head ih;

-- Name and barcode of the inventory's location and how many locations lie below it.
CREATE VIEW v_inventory_head_location_names AS
SELECT ih.id AS id_inventory_head, l.name AS location_name, l.barcode AS location_barcode,
       (SELECT COUNT(*)::integer FROM location d WHERE d.id <> l.id AND isdescendantof(d.hierarchy, l.hierarchy)) AS descendants_count
FROM inventory_head ih
LEFT JOIN location l ON l.id = ih.id_location;
