#!/usr/bin/env bash
# Builds NodeWatch.exe and the tests, starts what the tests talk to on 127.0.0.1, runs the tests
# under Mono (in an Xvfb screen) and ends with the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build tests/NodeWatch.Tests/NodeWatch.Tests.csproj -nologo -v q -clp:ErrorsOnly
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -clp:ErrorsOnly

# The SQL Server stand-in on 127.0.0.1:1433 (the port of the program's connection string), on a fresh data folder.
DATA=$(mktemp -d)
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true; rm -rf "$DATA"' EXIT
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --data "$DATA/sql" > "$DATA/sql.log" 2>&1 &
pids+=($!)
for i in $(seq 1 100); do grep -q "SQL Server stand-in on" "$DATA/sql.log" && break; sleep 0.2; done

XUNIT=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
OUT=tests/NodeWatch.Tests/bin/Debug/net48
set +e
xvfb-run -a mono "$XUNIT" "$OUT/NodeWatch.Tests.dll" -noshadow -parallel none -xml "$OUT/results.xml" "$@"
rc=$?
set -e
python3 - "$OUT/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors')), a.get('skipped')))
PY
exit $rc
