#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono; ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
source scripts/services.sh

dotnet build tests/WebMonitor.Tests/WebMonitor.Tests.csproj -c Release -nologo -v q
nuget_root=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out=tests/WebMonitor.Tests/bin/Release/net48
set +e
mono "$nuget_root/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "$out/WebMonitor.Tests.dll" -parallel none 2>&1 | tee /tmp/webmonitor-tests.log
rc=${PIPESTATUS[0]}
set -e
python3 - /tmp/webmonitor-tests.log <<'PY'
import re, sys
m = re.findall(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", open(sys.argv[1], errors="replace").read())
total, errors, failed, skipped = (int(x) for x in m[-1]) if m else (0, 1, 0, 0)
print(f"{total - failed - skipped - errors} passed, {failed + errors} failed")
PY
exit $rc
