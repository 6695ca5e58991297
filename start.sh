#!/usr/bin/env bash
# Starts the program: builds it, starts the stand-ins it needs from stubs/, then TeldeNia on Mono.
set -euo pipefail
cd "$(dirname "$0")"
export PATH="$PWD/stubs/firmware:$PATH"
shim="$PWD/stubs/machine/bin/Debug/net48/libptyshim.so"
dotnet build TeldeNia.sln -nologo -v q
bash TeldeNia/db/start-db.sh
# The machine (HTTP :80, WebSocket :81, serial /dev/ttyUSB0) and the portal (:5080), unless they already run.
curl -s -m 2 -o /dev/null http://127.0.0.1/_stub/state || (stubs/machine/run.sh --serial /dev/ttyUSB0 </dev/null >/tmp/machine-stand-in.log 2>&1 &)
curl -s -m 2 -o /dev/null http://127.0.0.1:5080/ || (mono stubs/portal/bin/Debug/net48/PortalStub.exe </dev/null >/tmp/portal-stand-in.log 2>&1 &)
bash stubs/inkscape/place.sh TeldeNia/bin/Debug/net48
# The stand-in camera's calibration, where the program loads it (%TEMP%\EltaToFiles).
mkdir -p "${TMPDIR:-/tmp}/EltaToFiles"
cp stubs/Emgu.CV/camera/CameraCalibration.json "${TMPDIR:-/tmp}/EltaToFiles/"
export MONO_IOMAP=all
cd TeldeNia/bin/Debug/net48
for m in nxt nxt_v2 start start_pro flow flow_display max flow_2_0 flow_2_0_pro; do
  mkdir -p firmware/$m; cp ../../../../stubs/firmware/write_firmware.bat firmware/$m/
done
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" env LD_PRELOAD="$shim" mono TeldeNia.exe "$@"
fi
exec env LD_PRELOAD="$shim" mono TeldeNia.exe "$@"
