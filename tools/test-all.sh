#!/usr/bin/env bash
# Builds everything (native stand-ins included), prepares what the tests need (each
# tools/prepare.d/*.sh: servers, test databases) and runs every test of Backend.sln under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
if [ -f stubs/native/Makefile ]; then make -C stubs/native; fi
dotnet build Backend.sln -c Debug
for f in tools/prepare.d/*.sh; do [ -e "$f" ] && bash "$f"; done
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test Backend.sln --no-build -c Debug "$@"
