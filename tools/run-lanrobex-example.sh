#!/bin/bash
# Runs examples/LanroBex.Example over the stand-ins: a SoftHSM2 token standing for the CPS card
# (PIN 1234, two situations), the demo Vitale card file in the Vitale reader stand-in, and an ini
# pointing at them. Build first: dotnet build examples/LanroBex.Example/LanroBex.Example.csproj
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=${LANROBEX_DEMO:-/tmp/lanrobex-demo}
module=/usr/lib/softhsm/libsofthsm2.so
mkdir -p "$dir/tokens"
printf 'directories.tokendir = %s/tokens\nobjectstore.backend = file\nlog.level = ERROR\n' "$dir" > "$dir/softhsm2.conf"
export SOFTHSM2_CONF=$dir/softhsm2.conf
if ! softhsm2-util --show-slots | grep -q "CPS DEMO"; then
  softhsm2-util --init-token --free --label "CPS DEMO" --pin 1234 --so-pin 87654321 >/dev/null
  # The card's data objects (tag-length-value records) as the CPS3 parsers read them.
  python3 - "$dir" <<'PY'
import sys
def f(tag, v): v = v.encode() if isinstance(v, str) else bytes(v); return bytes([tag, len(v)]) + v
def rec(*fs): c = b''.join(fs); return bytes([0x30, len(c)]) + c
objs = {
 'CPS_ID_CARD': rec(f(0x80, [0x80, 0x25]), f(0x81, [0, 0x12, 0x34, 0x56]), f(0x82, [0x10]), f(0x83, [0x20, 0x24, 3, 0x15]), f(0x84, [0x20, 0x30, 3, 0x14])),
 'CPS_INFO_PS': rec(f(0x80, [0]), f(0x81, '810001234567'), f(0x82, [10]), f(0x84, 'DR MARTIN')),
 'CPS_ACTIVITY_01_PS': rec(f(0x80, [5]), f(0x81, [1]), f(0x83, [1]), f(0x84, 'CABINET DU PARC'), f(0x85, '499700001'), f(0x86, 'SA07')),
 'CPS_ACTIVITY_02_PS': rec(f(0x80, [5]), f(0x81, [1]), f(0x83, [2]), f(0x84, 'CLINIQUE DES PINS'), f(0x85, '499700002'), f(0x86, 'SA01')),
 'CPS_SIT_FACT_01': rec(f(0x80, [1]), f(0x81, [1, 0x23, 0x45, 0x67]), f(0x82, [0x12, 0x34, 0x56]), f(0x83, [1, 2, 3])),
 'CPS_SIT_FACT_02': rec(f(0x80, [2]), f(0x81, [7, 0x65, 0x43, 0x21]), f(0x82, [0x12, 0x34, 0x56]), f(0x83, [1, 2, 3])),
}
for k, v in objs.items(): open('%s/%s.bin' % (sys.argv[1], k), 'wb').write(v)
PY
  for o in CPS_ID_CARD CPS_INFO_PS CPS_ACTIVITY_01_PS CPS_ACTIVITY_02_PS CPS_SIT_FACT_01 CPS_SIT_FACT_02; do
    pkcs11-tool --module $module --token-label "CPS DEMO" --login --pin 1234 --write-object "$dir/$o.bin" --type data --label $o --application-label CPS >/dev/null
  done
fi
cat > "$dir/lanrobex.ini" <<INI
[CPS]
Pkcs11Library=$module
[Lecteurs]
CarteVitale=$root/examples/LanroBex.Example/bin/Debug/vitale-demo.xml
[ApCV]
Enabled=0
INI
cd "$root/examples/LanroBex.Example/bin/Debug" && exec mono LanroBex.Example.exe "$dir/lanrobex.ini"
