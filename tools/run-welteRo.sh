#!/usr/bin/env bash
# Starts WelteRo on the demo database (tools/demo-ini.sh) under Mono, under Xvfb when there is no
# display, with the macro given: bash tools/run-welteRo.sh -action=test
# While it runs, a second start forwards its macro to the first window only with the time key,
# as RallaLin sends it: bash tools/run-welteRo.sh -specialKey=$(date +%m%Y%H%d) -action=autre
# Like on Windows for an administrator, the program is single-instance only for a user who is not
# an administrator (not root). Build first: dotnet build 011_RallaLin/WelteRo.csproj
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
run=(mono 011_RallaLin/bin/Debug/WelteRo.exe "$@")
# The demo ini only when the user names none (the program takes the first -inifile=).
case " $* " in *" -inifile="*) ;; *) run+=(-inifile="$(bash tools/demo-ini.sh)") ;; esac
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"); fi
exec "${run[@]}"
