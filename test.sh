#!/usr/bin/env bash
# Builds every part and runs all tests, after starting the local servers the tests use.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash tools/mariadb.sh
# The local SMTP server (port 8025, Maildir /tmp/fenriren-mail) and FTP server (port 2121, user and
# password fenriren, root /tmp/fenriren-ftp) the e-mail and FTP screens talk to, unless they run.
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
mkdir -p /tmp/fenriren-mail /tmp/fenriren-ftp
up 8025 || setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:8025 -c aiosmtpd.handlers.Mailbox /tmp/fenriren-mail/Maildir >/tmp/fenriren-mail/log 2>&1 &
up 2121 || setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d /tmp/fenriren-ftp -u fenriren -P fenriren >/tmp/fenriren-ftp.log 2>&1 &
for _ in $(seq 30); do up 8025 && up 2121 && break; sleep 1; done
dotnet build FenriRen.slnx
bash tools/license-service.sh
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
xvfb-run -a mono "$runner" bin/FenriRen.Tests.dll
