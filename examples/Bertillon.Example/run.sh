#!/usr/bin/env bash
# Builds the example, makes a demo codification database (CodifDBPrepare's CIM10 import of
# demo-cim10.txt, then demo.sql for the other code sets) and opens it: bash run.sh [base]
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Bertillon.Example.csproj -v q -nologo
db=${1:-/tmp/bertillon-demo.sqlite}
rm -f "$db"
mono ../../002_CodifDBPrepare/bin/Debug/CodifDBPrepare.exe "$db" demo-cim10.txt
sqlite3 "$db" < demo.sql
exec mono bin/Debug/Bertillon.Example.exe "$db"
