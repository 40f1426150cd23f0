#!/usr/bin/env bash
# Starts MedyAdmin on the demo database (tools/demo-ini.sh: Firebird, demo database, gynelog.ini)
# under Mono, under Xvfb when there is no display. First login: Superviseur with an empty
# password, then choose one. Extra arguments go to the program (-action=..., -menu=hide); an
# -inifile= of the user's replaces the demo one.
# Build first: dotnet build 008_MedyAdmin/MedyAdmin.csproj
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
run=(mono 008_MedyAdmin/bin/Debug/MedyAdmin.exe "$@")
# The demo ini only when the user names none (the program takes the first -inifile=).
case " $* " in *" -inifile="*) ;; *) run+=(-inifile="$(bash tools/demo-ini.sh)") ;; esac
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"); fi
exec "${run[@]}"
