#!/bin/bash
# Starts MariaDB if it is not running, creates database `dbo` and user pos/pos, then loads the
# .sql files of this folder in name order (schema, seed rows, procedures).
# Usage: Database/load.sh            (as root, or a user that can run `mariadb` as root)
set -euo pipefail
cd "$(dirname "$0")"

if ! mariadb -e 'SELECT 1' >/dev/null 2>&1; then
  mkdir -p /run/mysqld
  chown mysql /run/mysqld
  # A pid/socket left by a server that died would make mysqld_safe give up.
  if [ -f /run/mysqld/mysqld.pid ] && ! kill -0 "$(cat /run/mysqld/mysqld.pid)" 2>/dev/null; then
    rm -f /run/mysqld/mysqld.pid /run/mysqld/mysqld.sock
  fi
  setsid mysqld_safe --user=mysql </dev/null >/dev/null 2>&1 &
  for _ in $(seq 1 60); do
    mariadb -e 'SELECT 1' >/dev/null 2>&1 && break
    sleep 1
  done
  mariadb -e 'SELECT 1' >/dev/null
fi

mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'pos'@'localhost' IDENTIFIED BY 'pos';
CREATE USER IF NOT EXISTS 'pos'@'127.0.0.1' IDENTIFIED BY 'pos';
GRANT ALL PRIVILEGES ON dbo.* TO 'pos'@'localhost';
GRANT ALL PRIVILEGES ON dbo.* TO 'pos'@'127.0.0.1';
GRANT SELECT ON mysql.proc TO 'pos'@'localhost';
GRANT SELECT ON mysql.proc TO 'pos'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

# Folder of the seeded setting Backuppathforautobackup (logout backups land there).
mkdir -p /tmp/posbackup

for f in [0-9]*.sql; do
  mariadb dbo < "$f"
done
echo "database dbo loaded from: $(ls [0-9]*.sql | tr '\n' ' ')"
