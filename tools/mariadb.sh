#!/usr/bin/env bash
# Starts MariaDB (the stand-in for Access, SQL Server and SQL Server Compact) on localhost with
# --sql-mode=MSSQL and a data folder of its own, unless it already runs, then makes the database
# and user the connection strings name and loads the schema script into it.
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
data=${FENRIREN_DB_DIR:-/tmp/fenriren-db}
sock="$data/mysqld.sock"
if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" --auth-root-authentication-method=socket >/dev/null
  fi
  mariadbd --no-defaults --datadir="$data" --socket="$sock" --port=3306 --bind-address=127.0.0.1 \
    --user="$(id -un)" --sql-mode=MSSQL --pid-file="$data/mysqld.pid" --log-error="$data/error.log" &
  for _ in $(seq 60); do mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb --socket="$sock" -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS fenriren;
CREATE USER IF NOT EXISTS 'fenriren'@'localhost' IDENTIFIED BY 'fenriren';
CREATE USER IF NOT EXISTS 'fenriren'@'127.0.0.1' IDENTIFIED BY 'fenriren';
GRANT ALL ON fenriren.* TO 'fenriren'@'localhost';
GRANT ALL ON fenriren.* TO 'fenriren'@'127.0.0.1';
SQL
mariadb --socket="$sock" -uroot fenriren < "$here/DOCUMENTSCANNERSYSTEM/Database/FenriRen.sql"
