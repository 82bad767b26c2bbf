#!/usr/bin/env bash
# Builds every part and runs the tests.
set -eu
cd "$(dirname "$0")"
dotnet build ObraLio.sln -nologo -v q
dotnet test tests/ObraLio.Tests --no-build -nologo
