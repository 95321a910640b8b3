#!/bin/bash
# Builds both sites, starts the program (start.sh), runs the tests over HTTP, and stops it.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
dotnet build UBDService/UBDService.csproj
dotnet build ObmeTia.csproj
./start.sh
set +e
dotnet test tests/SiteTests.csproj
rc=$?
./stop.sh
exit $rc
