#!/usr/bin/env bash
# Builds every project and runs all NUnit tests under Mono (windows under Xvfb).
# Prints "N passed, N failed" last; exits non-zero when the build or a test fails.
set -eu
cd "$(dirname "$0")"
dotnet build tests/Zalviria.RDP.Tests/Zalviria.RDP.Tests.csproj -nologo -v q
export MONO_IOMAP=all
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
result=bin/TestResult.xml
status=0
xvfb-run -a mono "$runner" bin/Zalviria.RDP.Tests/Zalviria.RDP.Tests.dll --result="$result" || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
r = ET.parse(sys.argv[1]).getroot()
print(f"{r.get('passed')} passed, {r.get('failed')} failed, {r.get('skipped')} skipped")
PY
exit $status
