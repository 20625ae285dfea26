#!/usr/bin/env bash
# Private MariaDB for the Belvevo File Archive (stands in for SQL Server).
#   scripts/db.sh [start]  start it if it is not running (first start initialises .db/), load the
#                          schema if its tables are missing
#   scripts/db.sh schema   start it if needed and reload sql/schema.sql (drops all data)
#   scripts/db.sh stop     stop it
# Data, socket, pid and log live in .db/ under the repo root. Listens on 127.0.0.1 only, port
# $BELVEVO_DB_PORT (default 3307). Database belvevo_file_archive, user belvevo / belvevo.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
DIR="$ROOT/.db"
DATA="$DIR/data"
SOCK="$DIR/mysqld.sock"
PID="$DIR/mysqld.pid"
LOG="$DIR/mysqld.log"
PORT="${BELVEVO_DB_PORT:-3307}"
DB=belvevo_file_archive
SCHEMA="$ROOT/003_BelvevoBelvevoFileArchiveDAL/sql/schema.sql"

as_root() { mariadb --no-defaults --socket="$SOCK" -uroot "$@"; }
answers() { mariadb-admin --no-defaults --socket="$SOCK" -uroot --connect-timeout=2 ping >/dev/null 2>&1; }
user_opt() { if [ "$(id -u)" = 0 ]; then echo --user=root; fi; }

start() {
    if answers; then return 0; fi
    mkdir -p "$DIR"
    if [ ! -d "$DATA/mysql" ]; then
        rm -rf "$DATA"
        mariadb-install-db --no-defaults $(user_opt) --datadir="$DATA" \
            --auth-root-authentication-method=normal --skip-test-db >"$DIR/install.log" 2>&1 \
            || { cat "$DIR/install.log" >&2; exit 1; }
    fi
    rm -f "$SOCK" "$PID"
    setsid mariadbd --no-defaults $(user_opt) --datadir="$DATA" --socket="$SOCK" --pid-file="$PID" \
        --log-error="$LOG" --bind-address=127.0.0.1 --port="$PORT" --skip-name-resolve \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_unicode_ci \
        --max-allowed-packet=1G --innodb-buffer-pool-size=64M </dev/null >/dev/null 2>&1 &
    local pid=$!
    for _ in $(seq 1 120); do
        if answers; then break; fi
        if ! kill -0 "$pid" 2>/dev/null; then
            echo "db.sh: mariadbd exited; last lines of $LOG:" >&2; tail -n 20 "$LOG" >&2 || true; exit 1
        fi
        sleep 0.5
    done
    answers || { echo "db.sh: mariadbd did not answer in 60 s (see $LOG)" >&2; exit 1; }
    as_root <<SQL
CREATE DATABASE IF NOT EXISTS $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'belvevo'@'127.0.0.1' IDENTIFIED BY 'belvevo';
CREATE USER IF NOT EXISTS 'belvevo'@'localhost' IDENTIFIED BY 'belvevo';
GRANT ALL PRIVILEGES ON $DB.* TO 'belvevo'@'127.0.0.1';
GRANT ALL PRIVILEGES ON $DB.* TO 'belvevo'@'localhost';
SQL
}

load_schema() { as_root "$DB" <"$SCHEMA"; }

schema_present() {
    [ "$(as_root -N -e "SELECT COUNT(*) FROM information_schema.routines WHERE routine_schema='$DB'")" -ge 20 ] &&
    [ "$(as_root -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='$DB'")" -ge 4 ]
}

stop() {
    local pid=""
    if [ -f "$PID" ]; then pid="$(cat "$PID")"; fi
    if answers; then
        mariadb-admin --no-defaults --socket="$SOCK" -uroot shutdown
    fi
    # mariadbd removes its pid file before it has fully exited: wait for the process itself.
    if [ -n "$pid" ]; then
        for _ in $(seq 1 120); do kill -0 "$pid" 2>/dev/null || return 0; sleep 0.5; done
        echo "db.sh: mariadbd ($pid) did not stop in 60 s" >&2; exit 1
    fi
}

case "${1:-start}" in
    start) start; schema_present || load_schema ;;
    schema) start; load_schema ;;
    stop) stop ;;
    *) echo "usage: $0 [start|schema|stop]" >&2; exit 2 ;;
esac
