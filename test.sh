#!/usr/bin/env bash
# Builds every part and runs all tests, after starting the local servers the tests use.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash tools/mariadb.sh
dotnet build FenriRen.slnx
bash tools/license-service.sh
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
xvfb-run -a mono "$runner" bin/FenriRen.Tests.dll
