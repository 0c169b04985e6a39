#!/usr/bin/env bash
# Creates (or re-creates) the database named in $1 (default mes) from the .sql files beside this
# script, in name order, and a login mes/mes for the program. Run as root on the database host.
set -euo pipefail
db=${1:-mes}
cd "$(dirname "$0")"
mysql -u root <<SQL
drop database if exists \`$db\`;
create database \`$db\` character set utf8mb4 collate utf8mb4_general_ci;
create user if not exists 'mes'@'localhost' identified by 'mes';
create user if not exists 'mes'@'127.0.0.1' identified by 'mes';
grant all on \`$db\`.* to 'mes'@'localhost';
grant all on \`$db\`.* to 'mes'@'127.0.0.1';
SQL
for f in [0-9]*.sql; do
    mysql -u root --default-character-set=utf8mb4 "$db" < "$f"
done
