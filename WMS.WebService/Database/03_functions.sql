-- Procedures and functions that the web service's SQL calls.
-- Every EXEC target and every CommandType.StoredProcedure target is a function here (returning a
-- result set or void), so that it runs as SELECT * FROM name(arguments). Parameter names are the
-- callers' parameter names, lowercase and without '@', so that named arguments reach them.
-- sp_helptext, a system procedure, comes with the SqlClient stand-in's compat.sql.

-- location.hierarchy keeps the text form of a hierarchyid ('/' is the root, '/1/' a warehouse,
-- '/1/4/' a location inside it). These functions do what the hierarchyid methods of the same
-- names do: GetLevel, GetAncestor, IsDescendantOf and ToString.
CREATE OR REPLACE FUNCTION getlevel(node varchar) RETURNS integer
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN node IS NULL THEN NULL ELSE length(node) - length(replace(node, '/', '')) - 1 END
$$;

CREATE OR REPLACE FUNCTION getancestor(node varchar, n integer) RETURNS varchar
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE
        WHEN node IS NULL OR n IS NULL OR n < 0 OR n > getlevel(node) THEN NULL
        WHEN n = 0 THEN node
        ELSE '/' || COALESCE((SELECT string_agg(part, '/' ORDER BY ord) || '/'
                              FROM unnest((string_to_array(trim(both '/' from node), '/'))[1:getlevel(node) - n])
                                   WITH ORDINALITY AS p(part, ord)), '')
    END
$$;

CREATE OR REPLACE FUNCTION isdescendantof(node varchar, parent varchar) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
    SELECT node IS NOT NULL AND parent IS NOT NULL AND left(node, length(parent)) = parent
$$;

CREATE OR REPLACE FUNCTION tostring(node varchar) RETURNS varchar
LANGUAGE sql IMMUTABLE AS $$
    SELECT node
$$;

-- Hands out a new transaction id: one sys_transaction row per call, stamped with the worker and
-- the time. CommonFunctions.GetTransactionId reads the id from the first column of the first row.
CREATE OR REPLACE FUNCTION leoss_get_tid(worker integer) RETURNS TABLE (id bigint)
LANGUAGE sql AS $$
    INSERT INTO sys_transaction (id_worker, event_time) VALUES (worker, now()) RETURNING sys_transaction.id
$$;

-- Adds a location under parentlocationid (a new warehouse when it is NULL): the hierarchy node is
-- the parent's next free child, id_location_root is the warehouse the location belongs to.
CREATE OR REPLACE FUNCTION quanevel_location_add(
    parentlocationid integer, weight numeric, code varchar, name varchar, barcode varchar,
    alternate_code varchar, id_location_type integer, id_status integer, idt bigint, blockade boolean,
    id_location_usage_type integer, x numeric, y numeric, z numeric, width numeric, depth numeric,
    height numeric, orientation numeric, capacity numeric, id_zone_1 integer, id_zone_2 integer,
    note varchar, bad_label boolean, block_use_of_different_lots_for_each_product integer)
RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    parent_node varchar;
    parent_root integer;
    next_child integer;
    new_id integer;
BEGIN
    IF parentlocationid IS NULL THEN
        parent_node := '/';
    ELSE
        SELECT l.hierarchy, l.id_location_root INTO parent_node, parent_root
        FROM location l WHERE l.id = parentlocationid;
    END IF;

    SELECT COALESCE(MAX(split_part(substr(l.hierarchy, length(parent_node) + 1), '/', 1)::integer), 0) + 1
    INTO next_child
    FROM location l
    WHERE l.hierarchy LIKE parent_node || '%/' AND getlevel(l.hierarchy) = getlevel(parent_node) + 1;

    INSERT INTO location (hierarchy, weight, code, name, barcode, alternate_code, id_location_type, id_status,
                          idt, blockade, id_location_usage_type, location_x, location_y, location_z, width, depth,
                          height, orientation, load_capacity, id_location_zone_1, id_location_zone_2, note,
                          bad_label, block_use_of_different_lots_for_each_product, id_location_root)
    VALUES (parent_node || next_child || '/', weight, code, name, barcode, alternate_code, id_location_type,
            id_status, idt, blockade, id_location_usage_type, x, y, z, width, depth, height, orientation,
            capacity, id_zone_1, id_zone_2, note, bad_label, block_use_of_different_lots_for_each_product,
            parent_root)
    RETURNING location.id INTO new_id;

    IF parentlocationid IS NULL THEN
        UPDATE location SET id_location_root = new_id WHERE location.id = new_id;
    END IF;
END
$$;

-- The warehouse (level-1 ancestor) of a location.
CREATE OR REPLACE FUNCTION quanevel_f_get_location_root(id_location integer) RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT w.id
    FROM location l
    JOIN location w ON w.hierarchy = getancestor(l.hierarchy, getlevel(l.hierarchy) - 1)
    WHERE l.id = id_location
$$;

CREATE OR REPLACE FUNCTION quanevel_f_get_worker_full_name(id_worker integer) RETURNS varchar
LANGUAGE sql STABLE AS $$
    SELECT w.full_name FROM worker w WHERE w.id = id_worker
$$;

-- The picking-route weight of a location: its own weight, else that of its nearest ancestor that
-- has one.
CREATE OR REPLACE FUNCTION quanevel_f_get_location_weight(id_location integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT a.weight
    FROM location l
    JOIN location a ON isdescendantof(l.hierarchy, a.hierarchy)
    WHERE l.id = id_location AND a.weight IS NOT NULL
    ORDER BY getlevel(a.hierarchy) DESC
    LIMIT 1
$$;

-- The location in the warehouse holding stock of the product with the lowest weight on the
-- picking route.
CREATE OR REPLACE FUNCTION quanevel_f_get_best_location_by_weight(id_product integer, id_location_root integer)
RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT s.id_location
    FROM stock s
    JOIN location l ON l.id = s.id_location
    WHERE s.id_product = quanevel_f_get_best_location_by_weight.id_product
      AND l.id_location_root = quanevel_f_get_best_location_by_weight.id_location_root
      AND s.amount > 0
    GROUP BY s.id_location
    ORDER BY MIN(quanevel_f_get_location_weight(s.id_location)) NULLS LAST, s.id_location
    LIMIT 1
$$;

-- The location in the warehouse holding the product's stock that expires first (first expired,
-- first out), optionally of one product serial; ties go to the lower route weight.
CREATE OR REPLACE FUNCTION quanevel_f_get_best_fefo_location_for_product(id_product integer, id_product_serial integer, id_location_root integer)
RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT s.id_location
    FROM stock s
    JOIN location l ON l.id = s.id_location
    LEFT JOIN product_serial ps ON ps.id = s.id_product_serial
    WHERE s.id_product = quanevel_f_get_best_fefo_location_for_product.id_product
      AND l.id_location_root = quanevel_f_get_best_fefo_location_for_product.id_location_root
      AND (quanevel_f_get_best_fefo_location_for_product.id_product_serial IS NULL
           OR s.id_product_serial = quanevel_f_get_best_fefo_location_for_product.id_product_serial)
      AND s.amount > 0
    ORDER BY ps.serial_due_date NULLS LAST, quanevel_f_get_location_weight(s.id_location) NULLS LAST, s.id_location
    LIMIT 1
$$;

-- An ERP document key as the ERP shows it: year, document type and number joined with dashes
-- (e.g. 2330000000123 -> 23-300-00000123). Keys that are not all digits are returned as they are.
CREATE OR REPLACE FUNCTION quanevel_f_picking_head_pantheon_formated_erp_head(erp_head varchar) RETURNS varchar
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN erp_head ~ '^[0-9]{6,}$'
                THEN substr(erp_head, 1, 2) || '-' || substr(erp_head, 3, 3) || '-' || substr(erp_head, 6)
                ELSE erp_head END
$$;

-- Database maintenance called from the Manager. PostgreSQL has no shrink; VACUUM cannot run
-- inside a function, so both do the closest thing a function may do.
CREATE OR REPLACE FUNCTION quanevel_shrink_database() RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    ANALYZE;
END
$$;

CREATE OR REPLACE FUNCTION quanevel_rebuild_indexes_in_database() RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'public' LOOP
        EXECUTE format('REINDEX TABLE %I', t.tablename);
    END LOOP;
END
$$;

-- The Database backup screen's backup (DbCommOther.CreateDatabaseBackup): pg_dump writes the
-- database to backup_name in its custom format (pg_restore reads it back), run by the server as its
-- own user, which must be able to write to the directory; the caller's backslashes are path
-- separators. Then the backups in the directory (WMSBackup_*.bak) older than the setting's number of
-- days are dropped, the log gets a row (success with the file name, or error with the message), and
-- the setting its last and next backup times.
CREATE OR REPLACE FUNCTION shell_quote(word varchar) RETURNS varchar
LANGUAGE sql IMMUTABLE AS $$
    SELECT '''' || replace(word, '''', '''"''"''') || ''''
$$;

CREATE OR REPLACE FUNCTION quanevel_custom_createdatabasebackup(
    id_database_backup_setting integer, backup_name varchar, database varchar, directory varchar,
    start timestamp, time_of_next_backup timestamp, delete_backup_older_than_n_days integer) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    file varchar := replace(backup_name, '\', '/');
    setting integer := id_database_backup_setting;
BEGIN
    BEGIN
        EXECUTE format('COPY (SELECT 1 WHERE false) TO PROGRAM %L', 'pg_dump -p ' || current_setting('port') || ' -Fc -f '
                       || shell_quote(file) || ' ' || shell_quote(database));
        IF delete_backup_older_than_n_days > 0 THEN
            EXECUTE format('COPY (SELECT 1 WHERE false) TO PROGRAM %L', 'find ' || shell_quote(replace(directory, '\', '/'))
                           || ' -maxdepth 1 -name ''WMSBackup_*.bak'' -mmin +' || delete_backup_older_than_n_days * 1440 || ' -delete');
        END IF;
        INSERT INTO database_backup_log (id_database_backup_setting, start, finish, message, status)
        VALUES (setting, start, clock_timestamp()::timestamp, file, 'success');
        UPDATE database_backup_setting SET time_of_last_backup = start WHERE id = setting;
    EXCEPTION WHEN OTHERS THEN
        INSERT INTO database_backup_log (id_database_backup_setting, start, finish, message, status)
        VALUES (setting, start, clock_timestamp()::timestamp, SQLERRM, 'error');
    END;
    UPDATE database_backup_setting SET time_of_next_backup = quanevel_custom_createdatabasebackup.time_of_next_backup WHERE id = setting;
END
$$;

-- Customer hooks: a site adds its own logic to these. On a site that adds none they do nothing.
CREATE OR REPLACE FUNCTION quanevel_custom_aftercreatedocument(id_document_head integer) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION quanevel_custom_importpickingdocument(id_picking_head integer) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION quanevel_custom_printsscclabel(id_sscc varchar) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION quanevel_custom_issuelinkssccrequest(id_document_head integer, id_document_position integer) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION leoss_custom_beforeexporttoerp(id_document_head integer) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION leoss_custom_aftercreatedocument(id_document_head integer) RETURNS void
LANGUAGE sql AS $$ $$;

CREATE OR REPLACE FUNCTION leoss_custom_aftercreatepickingheadlink(id_document_head integer) RETURNS void
LANGUAGE sql AS $$ $$;
