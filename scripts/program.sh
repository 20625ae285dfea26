#!/usr/bin/env bash
# Starts the desktop program: builds it, starts the private database if it is not running, then
# runs it under Mono (under xvfb-run on a machine with no display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 004_BelvevoBelvevoFileArchiveWinPL/BelvevoFileArchiveWinPL.csproj -nologo -v q
bash scripts/db.sh
exe=004_BelvevoBelvevoFileArchiveWinPL/bin/Debug/net48/BelvevoFileArchiveWinPL.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
