#!/bin/sh
# Stand-in for the Pantheon ERP's database: creates (or re-creates) the PostgreSQL database
# [dbname] (default pantheon) with the SqlClient stand-in's compat.sql and the tables of pantheon.sql.
# connector_setting.sql_connection then names it, ending with ';' (the code appends Uid and Pwd from
# sql_user and sql_password): Server=127.0.0.1;Database=pantheon;
# Usage: create.sh [dbname]; PGHOST, PGPORT, PGUSER and PGPASSWORD default to 127.0.0.1, 5432,
# postgres and postgres.
set -e
DB="${1:-pantheon}"
export PGHOST="${PGHOST:-127.0.0.1}" PGPORT="${PGPORT:-5432}" PGUSER="${PGUSER:-postgres}" PGPASSWORD="${PGPASSWORD:-postgres}"
export PGOPTIONS="${PGOPTIONS:---client-min-messages=warning}"
HERE="$(cd "$(dirname "$0")" && pwd)"

psql -q -v ON_ERROR_STOP=1 -d postgres -c "DROP DATABASE IF EXISTS \"$DB\" WITH (FORCE)" -c "CREATE DATABASE \"$DB\""
psql -q -v ON_ERROR_STOP=1 -d "$DB" -f "$HERE/../SqlClient/compat.sql" >/dev/null
psql -q -v ON_ERROR_STOP=1 -d "$DB" -f "$HERE/pantheon.sql" >/dev/null
echo "database $DB created"
