#!/usr/bin/env bash
# Starts the program: builds it, starts the stand-ins it needs from stubs/, then TeldeNia on Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TeldeNia.sln -nologo -v q
export MONO_IOMAP=all
cd 002_TeldeNia/bin/Debug/net48
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono TeldeNia.exe
fi
exec mono TeldeNia.exe
