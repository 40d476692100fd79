#!/usr/bin/env bash
# Installs MariaDB from Debian's packages where it is missing, starts it on this machine
# (127.0.0.1, port ZALBENO_DB_PORT or 3306) with lower_case_table_names=1, creates the
# database ZALBENO_DB_NAME (default zalbeno) afresh and loads db/*.sql into it.
# Idempotent: run it again and it reuses the running server and reloads the schema.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
name=${ZALBENO_DB_NAME:-zalbeno}
port=${ZALBENO_DB_PORT:-3306}
data=${ZALBENO_DB_DATA:-/var/lib/zalbeno-mariadb}
sock=$data/mysqld.sock
cnf=$data.cnf

if ! command -v mariadbd >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server mariadb-client
fi

cat > "$cnf" <<CNF
[mysqld]
datadir=$data
socket=$sock
pid-file=$data/mysqld.pid
log-error=$data/error.log
port=$port
bind-address=127.0.0.1
user=mysql
lower_case_table_names=1
sql_mode=ORACLE
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
log_bin_trust_function_creators=1
group_concat_max_len=1048576
skip-log-bin
CNF

if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    chown mysql:mysql "$data"
    mariadb-install-db --defaults-file="$cnf" --auth-root-authentication-method=socket >/dev/null
  fi
  (setsid mariadbd --defaults-file="$cnf" >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do
    mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

mariadb --socket="$sock" -uroot <<SQL
DROP DATABASE IF EXISTS \`$name\`;
CREATE DATABASE \`$name\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'zalbeno'@'localhost' IDENTIFIED BY 'zalbeno';
CREATE USER IF NOT EXISTS 'zalbeno'@'127.0.0.1' IDENTIFIED BY 'zalbeno';
GRANT ALL ON *.* TO 'zalbeno'@'localhost';
GRANT ALL ON *.* TO 'zalbeno'@'127.0.0.1';
SQL
for f in "$here"/*.sql; do
  [ -e "$f" ] || continue
  # the schema is written in MariaDB's own dialect; the server runs in Oracle mode for the DALs' SQL
  { echo "SET SESSION sql_mode='';"; cat "$f"; } | mariadb --socket="$sock" -uroot "$name"
done
echo "MariaDB ready: database $name on 127.0.0.1:$port"
