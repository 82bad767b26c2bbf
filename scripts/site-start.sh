#!/usr/bin/env bash
# Builds the site, starts the database side (scripts/db-start.sh), then serves
# ObraLio.ObraLioUI/src at http://127.0.0.1:8080/ through Mono's ASP.NET host
# fastcgi-mono-server4 behind nginx. (Debian's xsp4 4.2 does not start on its Mono 6.8.)
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/.run"
root="$top/ObraLio.ObraLioUI/src"
mkdir -p "$run" "$root/sqlbackup" "$root/upload"
dotnet build "$top/ObraLio.sln" -nologo -v q
"$top/scripts/db-start.sh"
"$top/scripts/site-stop.sh" >/dev/null 2>&1 || true
cd "$root"
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:. --socket=tcp:127.0.0.1:9000 \
  > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed -e "s|@RUN@|$run|g" -e "s|@ROOT@|$root|g" "$top/scripts/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  [ "$(curl -s -o /dev/null -w "%{http_code}" http://127.0.0.1:8080/Web.config)" != 502 ] && break
  sleep 1
done
echo "ObraLio: http://127.0.0.1:8080/default.aspx"
