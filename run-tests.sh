#!/usr/bin/env bash
# Builds every part, starts the database side (MariaDB and the SQL Server stand-in) and runs the tests.
set -eu
cd "$(dirname "$0")"
dotnet build ObraLio.sln -nologo -v q
scripts/db-start.sh
dotnet test tests/ObraLio.Tests --no-build -nologo
