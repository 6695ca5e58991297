#!/usr/bin/env bash
# Builds everything and runs all tests; the last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."

dotnet build TeldeNia.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The tests keep their files (%TEMP%\EltaToFiles, connections.xml ...) apart from the user's.
export TMPDIR="$(mktemp -d)"
mkdir -p tests/TestResults
rm -f tests/TestResults/results.xml
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll \
  -noshadow -parallel none -xml tests/TestResults/results.xml
rc=$?

attr() { grep -o "<assembly [^>]*" tests/TestResults/results.xml 2>/dev/null | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | head -n 1; }
passed=$(attr passed); failed=$(attr failed); errors=$(attr errors)
passed=${passed:-0}; failed=$(( ${failed:-0} + ${errors:-0} ))
[ "$rc" -ne 0 ] && [ "$failed" -eq 0 ] && failed=1
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
