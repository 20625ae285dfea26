#!/usr/bin/env bash
# The ProcessWatchedFolders service, hosted by mono-service.
#   scripts/service.sh start   builds it, starts the private database if it is not running, then
#                              the service; it polls the watched folders every 120 s
#   scripts/service.sh stop    stops it
# Event log: .service/eventlog (Mono's local event log); lock file: .service/ProcessWatchedFolders.lock
set -euo pipefail
cd "$(dirname "$0")/.."
dir="$PWD/.service"
lock="$dir/ProcessWatchedFolders.lock"
case "${1:-start}" in
    start)
        dotnet build 001_ProcessWatchedFolders/ProcessWatchedFolders.csproj -nologo -v q
        bash scripts/db.sh
        mkdir -p "$dir/eventlog"
        MONO_EVENTLOG_TYPE="local:$dir/eventlog" mono-service -l:"$lock" \
            -d:"$PWD/001_ProcessWatchedFolders/bin/Debug/net48" ProcessWatchedFolders.exe ;;
    stop)
        kill "$(cat "$lock")" ;;
    *)
        echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
