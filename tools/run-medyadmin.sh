#!/usr/bin/env bash
# Starts MedyAdmin on the demo database (tools/demo-ini.sh: Firebird, demo database, gynelog.ini)
# under Mono, under Xvfb when there is no display. First login: Superviseur with an empty
# password, then choose one. Extra arguments go to the program (-action=..., -menu=hide).
# Build first: dotnet build 008_MedyAdmin/MedyAdmin.csproj
set -euo pipefail
cd "$(dirname "$0")/.."
ini="$(bash tools/demo-ini.sh)"
export MONO_IOMAP=all
run=(mono 008_MedyAdmin/bin/Debug/MedyAdmin.exe -inifile="$ini" "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"); fi
exec "${run[@]}"
