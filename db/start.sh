#!/bin/bash
# Starts the local PostgreSQL and loads the schema; it can run twice.
set -e
command -v pg_ctlcluster >/dev/null || { apt-get update; apt-get install -y postgresql; }
pg_isready -q || rm -f /run/postgresql/.s.PGSQL.*
service postgresql start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -c "alter user postgres password 'postgres'" -f - <"$(dirname "$0")/pb06.sql"
