#!/usr/bin/env bash
# Starts the database side of ObraLio on this machine, which has no SQL Server:
#   - a private MariaDB (data in .run/mariadb, 127.0.0.1:3307, socket .run/mariadb.sock),
#     database ObraLio, user obralio / obralio, loaded from ObraLio.DataLogic/sql/*.sql;
#   - the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433, handing on to that MariaDB.
# The site and the tests connect with: server=127.0.0.1,1433;database=ObraLio;uid=obralio;pwd=obralio
#
# Idempotent: what already runs is left running. The database is loaded afresh (dropped and
# created again) when it is new, when a file in sql/ is newer than the last load, or with
# --reload. Logs: .run/mariadb.log, .run/sqlserver.log (DB_VERBOSE=1 logs every statement).
set -eu
export LC_ALL=C   # sql/*.sql in plain name order
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/.run"
data="$run/mariadb"
sock="$run/mariadb.sock"
myport=3307
tdsport=1433
db=ObraLio
sqldir="$top/ObraLio.DataLogic/sql"
standin="$top/stubs/SqlServer"
reload=0
[ "${1:-}" = "--reload" ] && reload=1
mkdir -p "$run"
exec 9>"$run/db-start.lock"   # one db-start at a time
flock 9

sqlroot() { mariadb --no-defaults --socket="$sock" -uroot "$@"; }

# ---- MariaDB
if [ ! -d "$data/mysql" ]; then
  echo "db-start: initialising $data"
  rm -rf "$data"
  mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" \
    --lower-case-table-names=1 --auth-root-authentication-method=normal \
    --skip-test-db > "$run/mariadb-install.log" 2>&1 \
    || { cat "$run/mariadb-install.log"; exit 1; }
  reload=1
fi
if ! sqlroot -e 'select 1' >/dev/null 2>&1; then
  echo "db-start: starting mariadbd on 127.0.0.1:$myport"
  extra=()
  [ "$(id -u)" = 0 ] && extra+=(--user=root)
  nohup mariadbd --no-defaults --datadir="$data" --socket="$sock" --port="$myport" \
    --bind-address=127.0.0.1 --pid-file="$run/mariadb.pid" --log-error="$run/mariadb.log" \
    --lower-case-table-names=1 --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci --skip-log-bin --innodb-buffer-pool-size=128M \
    "${extra[@]}" > /dev/null 2>&1 9>&- &
  for i in $(seq 1 60); do
    sqlroot -e 'select 1' >/dev/null 2>&1 && break
    sleep 0.5
  done
  sqlroot -e 'select 1' >/dev/null || { echo "db-start: mariadbd did not start"; tail -20 "$run/mariadb.log"; exit 1; }
fi

# ---- database and user
stamp="$run/db-loaded"
if [ $reload = 0 ]; then
  sqlroot -e "use $db" 2>/dev/null || reload=1
  [ -f "$stamp" ] || reload=1
  for f in "$sqldir"/*.sql; do
    [ -e "$f" ] && [ "$f" -nt "$stamp" ] && reload=1
  done
fi
if [ $reload = 1 ]; then
  echo "db-start: loading $db from ObraLio.DataLogic/sql"
  rm -f "$stamp"
  sqlroot <<SQL
DROP DATABASE IF EXISTS $db;
CREATE DATABASE $db CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'obralio'@'127.0.0.1' IDENTIFIED BY 'obralio';
CREATE USER IF NOT EXISTS 'obralio'@'localhost' IDENTIFIED BY 'obralio';
GRANT ALL ON $db.* TO 'obralio'@'127.0.0.1';
GRANT ALL ON $db.* TO 'obralio'@'localhost';
-- lets the backup page's mariadb-dump read procedure bodies
GRANT SELECT ON mysql.proc TO 'obralio'@'127.0.0.1';
GRANT SELECT ON mysql.proc TO 'obralio'@'localhost';
SQL
  for f in "$sqldir"/*.sql; do
    [ -e "$f" ] || continue
    sqlroot --default-character-set=utf8mb4 "$db" < "$f" || { echo "db-start: loading $(basename "$f") failed"; exit 1; }
  done
  touch "$stamp"
fi
# The installer (Minedor.Install) logs in to database master, as on SQL Server, and sends its
# T-SQL there (MariaDB refuses it: no database is created), so obralio may use an empty master.
sqlroot <<SQL
CREATE DATABASE IF NOT EXISTS master;
GRANT SELECT ON master.* TO 'obralio'@'127.0.0.1';
GRANT SELECT ON master.* TO 'obralio'@'localhost';
SQL

# ---- the SQL Server stand-in
tds_up() { (exec 3<>/dev/tcp/127.0.0.1/$tdsport) 2>/dev/null; }
dll="$standin/bin/Debug/SqlServer.dll"
if [ ! -f "$dll" ] || [ -n "$(find "$standin" -name '*.cs' -newer "$dll" -not -path '*/obj/*' 2>/dev/null)" ] \
   || [ "$standin/SqlServer.csproj" -nt "$dll" ]; then
  dotnet build "$standin/SqlServer.csproj" -nologo -v q > "$run/sqlserver-build.log" 2>&1 \
    || { cat "$run/sqlserver-build.log"; exit 1; }
fi
if [ -f "$run/sqlserver.pid" ] && [ "$dll" -nt "$run/sqlserver.pid" ]; then
  # The running stand-in is an older build: start it again.
  pid=$(cat "$run/sqlserver.pid")
  if kill -0 "$pid" 2>/dev/null; then
    kill "$pid"
    for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
  fi
  rm -f "$run/sqlserver.pid"
fi
if ! tds_up; then
  echo "db-start: starting the SQL Server stand-in on 127.0.0.1:$tdsport"
  verbose=()
  [ "${DB_VERBOSE:-0}" = 1 ] && verbose=(--verbose)
  nohup dotnet "$dll" --port "$tdsport" --mariadb-socket "$sock" "${verbose[@]}" \
    > "$run/sqlserver.log" 2>&1 9>&- &
  echo $! > "$run/sqlserver.pid"
  for i in $(seq 1 60); do
    tds_up && break
    sleep 0.5
  done
  tds_up || { echo "db-start: the stand-in did not start"; cat "$run/sqlserver.log"; exit 1; }
fi
# Both answer: a login through the stand-in reaches MariaDB.
mariadb --no-defaults --socket="$sock" -uobralio -pobralio "$db" -e 'select 1' >/dev/null \
  || { echo "db-start: user obralio cannot use $db"; exit 1; }
echo "db-start: MariaDB 127.0.0.1:$myport, SQL Server stand-in 127.0.0.1:$tdsport (database $db, uid obralio)"
