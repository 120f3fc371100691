#!/usr/bin/env bash
# Stand-in for the host ERP's SQL Server: starts the local PostgreSQL when it is down and (re)creates
# database $1 (default kalkulacje, owner kalk/kalk) from schema.sql, adding sample.sql when $2 is "sample".
set -e
here=$(cd "$(dirname "$0")" && pwd)
db=${1:-kalkulacje}
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi; }
if ! pg_isready -q -h localhost; then
	ver=$(ls /etc/postgresql 2>/dev/null | sort -V | tail -n 1)
	[ -n "$ver" ] || { ver=$(ls /usr/lib/postgresql | sort -V | tail -n 1); pg_createcluster "$ver" main; }
	# a server that was just killed may still hold the socket lock for a moment: try the start again until it is up
	for i in $(seq 30); do
		pg_isready -q -h localhost && break
		if [ "$(id -u)" = 0 ]; then pg_ctlcluster "$ver" main start; else sudo pg_ctlcluster "$ver" main start; fi || sleep 1
	done
fi
as_pg psql -q -v ON_ERROR_STOP=1 -d postgres <<SQL
SET client_min_messages TO warning;
SELECT 'CREATE ROLE kalk LOGIN PASSWORD ''kalk''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'kalk')\gexec
DROP DATABASE IF EXISTS "$db" WITH (FORCE);
CREATE DATABASE "$db" OWNER kalk ENCODING 'UTF8' TEMPLATE template0;
SQL
export PGPASSWORD=kalk
psql -q -v ON_ERROR_STOP=1 -h localhost -U kalk -d "$db" -f "$here/schema.sql"
if [ "$2" = sample ]; then psql -q -v ON_ERROR_STOP=1 -h localhost -U kalk -d "$db" -f "$here/sample.sql"; fi
