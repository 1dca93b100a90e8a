#!/usr/bin/env bash
# Starts the program as a user runs it (after ./test.sh or `dotnet build FenriRen.slnx`): the local
# MariaDB and the licence service stand-in if they are not running, then DOCUMENTSCANNERSYSTEM.exe
# under Mono from bin/, under xvfb-run where there is no display. Arguments go to the program,
# e.g. ./run.sh /import FILE
set -euo pipefail
cd "$(dirname "$0")"
bash tools/mariadb.sh
bash tools/license-service.sh
cd bin
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono DOCUMENTSCANNERSYSTEM.exe "$@"; fi
exec xvfb-run -a mono DOCUMENTSCANNERSYSTEM.exe "$@"
