#!/usr/bin/env bash
# Stand-in for the Studio's inkscape.exe: puts the wrapper into DIR (the program's working directory) both as
# inkscape.exe and as a file literally named ".\inkscape.exe", which is what Mono looks for when the program
# starts ".\inkscape.exe" (it checks that name, then runs ./inkscape.exe).
set -euo pipefail
dir="${1:?usage: place.sh DIR}"
install -m 755 "$(dirname "$0")/bin/Debug/net48/inkscape.exe" "$dir/inkscape.exe"
ln -sf inkscape.exe "$dir/.\\inkscape.exe"
