#!/usr/bin/env bash
# Builds NodeWatch.exe and the tests, starts what the tests talk to on 127.0.0.1, runs the tests
# under Mono (in an Xvfb screen) and ends with the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all

dotnet build tests/NodeWatch.Tests/NodeWatch.Tests.csproj -nologo -v q -clp:ErrorsOnly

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
