#!/usr/bin/env bash
# Stops what scripts/site-start.sh started for the web site (not the database side).
run="$(cd "$(dirname "$0")/.." && pwd)/.run"
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null
rm -f "$run/nginx.pid" "$run/fastcgi.pid"
