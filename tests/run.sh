#!/usr/bin/env bash
# Builds everything and runs all tests; the last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."

dotnet build TeldeNia.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The tests keep their files (%TEMP%\EltaToFiles, connections.xml ...) apart from the user's.
export TMPDIR="$(mktemp -d)"
# The stand-in camera's calibration, as the start command places it.
mkdir -p "$TMPDIR/EltaToFiles"
cp stubs/Emgu.CV/camera/CameraCalibration.json "$TMPDIR/EltaToFiles/"
mkdir -p tests/TestResults
rm -f tests/TestResults/*.xml
# Each test class runs in a Mono process of its own (WinForms keeps per-process state), each bounded in time.
# The machine stand-in's serial side is a pseudo-terminal: the shim lets Mono's SerialPort open it.
passed=0; failed=0
for class in $(grep -ho 'public class [A-Za-z]*Tests\b' tests/*.cs | awk '{print $3}' | sort); do
  xml="tests/TestResults/$class.xml"
  MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/machine/bin/Debug/net48/libptyshim.so" timeout 600 xvfb-run -a mono "$runner" \
    tests/bin/Debug/net48/Tests.dll -noshadow -noappdomain -verbose -parallel none -class "Tests.$class" -xml "$xml"
  rc=$?
  attr() { grep -o "<assembly [^>]*" "$xml" 2>/dev/null | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | head -n 1; }
  p=$(attr passed); f=$(attr failed); e=$(attr errors)
  p=${p:-0}; f=$(( ${f:-0} + ${e:-0} ))
  # A crash or a hang leaves no count: the class counts as one failure.
  [ "$rc" -ne 0 ] && [ "$f" -eq 0 ] && f=1
  passed=$((passed + p)); failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
