#!/bin/bash
# Creates (drops and re-creates) the DrariLix database and loads db/schema.sql and db/seed.sql,
# then creates the application user drarilix@localhost and drarilix@127.0.0.1 (password
# "drarilix", as in App.config) with all privileges on that database.
#
# Usage: db/load.sh [database-name]      (default: bd_drarilix)
#
# Connects as root through the local socket (mysql -uroot). If the server does not answer,
# db/start.sh is run first (it writes the lower_case_table_names=1 / sql_mode settings the code
# needs and starts mysqld_safe).
# Note: CtrlShipment.Bills.cs names bd_drarilix.shipmentsofbills explicitly, so two of its queries
# always read bd_drarilix, whatever database name is loaded here.
set -euo pipefail

DB="${1:-bd_drarilix}"
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"

if ! [[ "$DB" =~ ^[A-Za-z0-9_]+$ ]]; then
  echo "load.sh: invalid database name '$DB'" >&2
  exit 1
fi

if ! mysqladmin -uroot ping >/dev/null 2>&1; then
  bash "$DIR/start.sh"
fi

mysql -uroot -e "DROP DATABASE IF EXISTS \`$DB\`; CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
mysql -uroot --default-character-set=utf8mb4 "$DB" < "$DIR/schema.sql"
mysql -uroot --default-character-set=utf8mb4 "$DB" < "$DIR/seed.sql"

mysql -uroot <<SQL
CREATE USER IF NOT EXISTS 'drarilix'@'localhost' IDENTIFIED BY 'drarilix';
CREATE USER IF NOT EXISTS 'drarilix'@'127.0.0.1' IDENTIFIED BY 'drarilix';
ALTER USER 'drarilix'@'localhost' IDENTIFIED BY 'drarilix';
ALTER USER 'drarilix'@'127.0.0.1' IDENTIFIED BY 'drarilix';
GRANT ALL PRIVILEGES ON \`$DB\`.* TO 'drarilix'@'localhost';
GRANT ALL PRIVILEGES ON \`$DB\`.* TO 'drarilix'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

echo "load.sh: database $DB loaded ($(mysql -uroot -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='$DB'") tables)"
