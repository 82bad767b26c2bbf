#!/usr/bin/env bash
# Builds every part, starts the database side (MariaDB and the SQL Server stand-in) and the web
# site (scripts/site-start.sh), and runs the tests.
set -eu
cd "$(dirname "$0")"
scripts/site-start.sh
dotnet test tests/ObraLio.Tests --no-build -nologo
