#!/usr/bin/env bash
# Starts the licence web service stand-in (stubs/LicenseService, built into bin/) on
# http://localhost:8731/ unless something already answers there.
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
if ! (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; then
  nohup mono "$here/bin/LicenseServiceStandIn.exe" >/tmp/fenriren-license.log 2>&1 &
  for _ in $(seq 20); do (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null && break; sleep 0.5; done
fi
