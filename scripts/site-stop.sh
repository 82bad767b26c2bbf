#!/usr/bin/env bash
# Stops what scripts/site-start.sh started for the web site (not the database side), and waits
# until its ports are free again.
run="$(cd "$(dirname "$0")/.." && pwd)/.run"
for p in nginx fastcgi; do
  [ -f "$run/$p.pid" ] && kill "$(cat "$run/$p.pid")" 2>/dev/null
done
for i in $(seq 1 30); do
  ss -ltn | grep -qE '127\.0\.0\.1:(8080|9000) ' || break
  sleep 1
done
rm -f "$run/nginx.pid" "$run/fastcgi.pid"
