#!/usr/bin/env python3
# Writes, on stdout, the C of every entry point that 016_DorroRo declares with [DllImport] for
# dorroro.dll and that engine.c does not define (there with API, GETTER or SEARCH). Lists answer
# through the generic list of dorroro.h; every other entry point answers empty (NULL, 0, nothing).
# Usage: gen_entrypoints.py <016_DorroRo/src> <engine.c>...
import glob, os, re, sys

src, own = sys.argv[1], sys.argv[2:]
defined = set()
for f in own:
    text = open(f).read()
    defined |= set(re.findall(r'^API\s+[^(;]*?\b(\w+)\s*\(', text, re.M))
    defined |= set(re.findall(r'^(?:GETTER\([^,]+,|SEARCH\()\s*(\w+)', text, re.M))

extern = re.compile(r'\bextern\s+([\w.]+)\s+(\w+)\s*\(')
attr = re.compile(r'DllImport(?:Attribute)?\s*\(\s*"([^"]+)"([^\]]*)\)\s*\]')
lists, entries = set(), {}
for f in sorted(glob.glob(os.path.join(src, '**', '*.cs'), recursive=True)):
    s = open(f, encoding='utf-8-sig').read()
    lists |= set(re.findall(r'class\s+(\w+)\s*:\s*AbstractDalverexListE?\s*<', s))
    for m in extern.finditer(s):
        a = list(attr.finditer(s, 0, m.start()))[-1]
        if not a.group(1).lower().startswith('dorroro'):
            continue
        ep = re.search(r'EntryPoint\s*=\s*"(\w+)"', a.group(2))
        entries[ep.group(1) if ep else m.group(2)] = m.group(1).split('.')[-1]

ctype = {'void': 'void', 'float': 'float', 'Single': 'float', 'double': 'double', 'Double': 'double',
         'long': 'int64_t', 'Int64': 'int64_t', 'char': 'char', 'Char': 'char',
         'IntPtr': 'void *', 'nint': 'void *'}
print('#include "dorroro.h"')
for name in sorted(entries):
    if name in defined:
        continue
    t = ctype.get(entries[name], 'int')  # int, Int32, bool (4-byte BOOL) and every enum
    owner, _, verb = name.rpartition('_')
    if owner in lists and verb == 'getCount':
        print(f'int {name}(void *l) {{ return dl_count(l); }}')
    elif owner in lists and verb == 'getItem':
        cast = '' if t == 'void *' else f'({t})(intptr_t)'
        print(f'{t} {name}(void *l, int i) {{ return {cast}dl_item(l, i); }}')
    elif owner in lists and verb == 'release':
        print(f'void {name}(void *l) {{ dl_free(l); }}')
    elif t == 'void':
        print(f'void {name}() {{}}')
    else:
        print(f'{t} {name}() {{ return 0; }}')
