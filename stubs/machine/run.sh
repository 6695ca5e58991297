#!/bin/sh
# Stand-in for the laser machine: builds it when needed and runs it on Mono; the arguments go to machine.exe.
# e.g. stubs/machine/run.sh --serial /dev/ttyUSB0 speed=10
dir=$(dirname "$0")
exe=$(ls -t "$dir"/bin/*/net48/machine.exe 2>/dev/null | head -1)
if [ -z "$exe" ]; then
    dotnet build "$dir/machine.csproj" -nologo -v q >&2 || exit 1
    exe="$dir/bin/Debug/net48/machine.exe"
fi
exec mono "$exe" "$@"
