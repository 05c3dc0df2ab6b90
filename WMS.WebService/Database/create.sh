#!/bin/sh
# Creates the tenant database (default wms) afresh: drops it, creates it, applies the SqlClient
# stand-in's compat.sql (T-SQL built-ins) when present, then the schema, routing schema,
# functions, views and seed data of this folder, stopping at the first error.
# Usage: create.sh [dbname]; PGHOST, PGPORT, PGUSER and PGPASSWORD default to
# 127.0.0.1, 5432, postgres and postgres.
set -e
DB="${1:-wms}"
export PGHOST="${PGHOST:-127.0.0.1}" PGPORT="${PGPORT:-5432}" PGUSER="${PGUSER:-postgres}" PGPASSWORD="${PGPASSWORD:-postgres}"
export PGOPTIONS="${PGOPTIONS:---client-min-messages=warning}"
HERE="$(cd "$(dirname "$0")" && pwd)"
COMPAT="$HERE/../../stubs/SqlClient/compat.sql"

psql -q -v ON_ERROR_STOP=1 -d postgres -c "DROP DATABASE IF EXISTS \"$DB\" WITH (FORCE)" -c "CREATE DATABASE \"$DB\""
if [ -f "$COMPAT" ]; then
    psql -q -v ON_ERROR_STOP=1 -d "$DB" -f "$COMPAT" >/dev/null
fi
for f in "$HERE"/[0-9][0-9]_*.sql; do
    psql -q -v ON_ERROR_STOP=1 -v dbname="$DB" -d "$DB" -f "$f" >/dev/null
done
echo "database $DB created"
