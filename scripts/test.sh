#!/usr/bin/env bash
# From a clean checkout: installs what is missing (Debian), builds, starts the private MariaDB
# with a fresh schema and runs the tests under Mono (screens under Xvfb).
set -euo pipefail
cd "$(dirname "$0")/.."

missing=""
for p in mono-complete mono-4.0-service mariadb-server xvfb; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

dotnet build BelvevoFileArchive.sln -nologo -v q
bash scripts/db.sh schema

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/BelvevoFileArchive.Tests.dll -parallel none | tee .db/tests.log
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' .db/tests.log |
    awk '{ print "tests: " ($1 - $2 - $3 - $4) " passed, " ($2 + $3) " failed, " $4 " skipped" }'
exit $rc
