#!/usr/bin/env bash
# Stops what scripts/db-start.sh started: the SQL Server stand-in and the private MariaDB.
# The data in .run/mariadb stays.
set -u
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/.run"

stop_pid() {   # pidfile, name
  [ -f "$1" ] || return 0
  pid=$(cat "$1")
  if kill -0 "$pid" 2>/dev/null; then
    kill "$pid"
    for i in $(seq 1 40); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
    echo "db-stop: stopped $2"
  fi
  rm -f "$1"
}
stop_pid "$run/sqlserver.pid" "the SQL Server stand-in"
stop_pid "$run/mariadb.pid" "mariadbd"
exit 0
