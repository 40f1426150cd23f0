#!/usr/bin/env python3
"""Stand-in for iecore.dll (native imaging engine of IEvolution2), generated part.

Writes gen.c: a C body for every iecore.dll entry point that the C# sources of
006_RenviTraIEvolution declare ([DllImport("iecore.dll")]) and that no hand-written .c file of this
folder defines. Usage: gen_stubs.py CS_SRC_DIR OUT.c HANDWRITTEN.c...

The generated bodies are plain: a Get*/Set* pair (or a doset entry point with its write flag)
keeps the value set in the engine's property store (core.c) under the name without Get/Set, the
handle and the int arguments; Create* gives a new handle, other handle results a stable
sub-object handle, everything else a zero value."""
import re, sys, glob

CTYPES = {'ulong': 'uint64_t', 'uint64': 'uint64_t', 'long': 'int64_t', 'int64': 'int64_t',
          'int': 'int32_t', 'int32': 'int32_t', 'uint': 'uint32_t', 'uint32': 'uint32_t',
          'short': 'int16_t', 'int16': 'int16_t', 'ushort': 'uint16_t', 'byte': 'uint8_t',
          'bool': 'int32_t', 'boolean': 'int32_t', 'double': 'double', 'single': 'float',
          'float': 'float', 'intptr': 'void*', 'system.intptr': 'void*',
          'rectangle': 'IERectangle', 'system.drawing.rectangle': 'IERectangle'}
STRUCTS = {'IERGB', 'IERGBA', 'IERGB48', 'IECMYK', 'IERect', 'IERectangle', 'IEPoint',
           'IEQuadCoords', 'RetVal1'}
# IntPtr results that are no engine-allocated UTF-16 text: device contexts, handles, pixel rows.
NOT_TEXT = r'HDC|Handle|Scanline|GetRow|DIB|Pointer|RawTag|Cursor|GetMem'
# Byte buffers the C# side hands for text: 256 bytes but where its caller gives less.
BUFSIZE = {'TIETagsHandlerGetMiniString': 32}
INTS = {'int32_t', 'int64_t', 'uint32_t', 'int16_t', 'uint16_t', 'uint8_t'}


def split(s):
    out, d, cur = [], 0, ''
    for ch in s:
        d += ch in '([<'
        d -= ch in ')]>'
        if ch == ',' and d == 0:
            out.append(cur); cur = ''
        else:
            cur += ch
    return [x.strip() for x in out + [cur] if x.strip()]


def parse(src_dir):
    decls = {}
    for f in sorted(glob.glob(src_dir + '/*.cs')):
        text = open(f, encoding='utf-8-sig').read()
        text = re.sub(r'//[^\n]*', '', text)
        for m in re.finditer(r'\[\s*DllImport\s*\(\s*"iecore\.dll"(.*?)\)\s*\](.*?);', text, re.S):
            attrs, rest = m.group(1), m.group(2)
            unicode = 'Unicode' in attrs
            sig = re.search(r'extern\s+([\w\.\[\]]+)\s+(\w+)\s*\((.*)\)\s*$', rest, re.S)
            ret, name, params = sig.group(1), sig.group(2), sig.group(3)
            ep = re.search(r'EntryPoint\s*=\s*"(\w+)"', attrs)
            name = ep.group(1) if ep else name
            ps = []
            for p in split(params):
                wide = 'LPWStr' in p
                p = re.sub(r'\[[^\]]+\]', ' ', p).split()
                byref = p[0] in ('ref', 'out')
                p = [x for x in p if x not in ('ref', 'out', 'in')]
                ps.append((ctype(p[0], unicode or wide), byref, p[1]))
            decls[name] = (ctype(ret, unicode), ps)
    return decls


def ctype(t, unicode):
    if t == 'void':
        return 'void'
    if t.endswith('[]'):
        return 'void*'
    if t.lower() == 'string':
        return 'const ie_wchar*' if unicode else 'const char*'
    if t in STRUCTS:
        return t
    if t.endswith('CallBack'):
        return 'void*'
    return CTYPES.get(t.lower(), CTYPES.get(t.lower().replace('system.', ''), 'void*'))


def body(name, ret, ps):
    """C statements for one plain entry point."""
    h = ps[0][2] if ps and ps[0][0] == 'uint64_t' and not ps[0][1] else '0'
    rest = ps[1:] if h != '0' else ps
    write = next((p for p in rest if p[0] == 'int32_t' and p[2].lower() in ('write', 'doset', 'set')), None)
    base = name.replace('_GetSet', '').replace('GetSet', '')
    acc = None if write else re.search(r'(?<=[a-z0-9_])(Get|Set)(?=[A-Z_0-9]|$)', base)
    key = (base[:acc.start()] + base[acc.end():] if acc else base).lower()
    kind = 'doset' if write else acc and acc.group(1).lower()
    val = None
    if kind in ('doset', 'set') and rest and rest[-1] is not write:
        val = rest[-1]
    elif kind == 'get' and ret == 'void' and rest and (rest[-1][1] or rest[-1][0] == 'void*'):
        val = rest[-1]
    keys = [p[2] for p in rest if p is not write and p is not val and p[0] in INTS and not p[1]]
    keys = (keys + ['0', '0'])[:2] if len(keys) < 3 else [keys[0], f'(int64_t){keys[1]} * 65599 + {keys[2]}']
    k = ', '.join([f'"{key}"', h] + keys)
    if_w = f'if ({write[2]}) ' if write else ''
    if_r = f'if (!{write[2]}) ' if write else ''
    out = []
    if kind and val and kind != 'get':
        t, byref, n = val
        out.append(if_w + (f'ie_setblob({k}, {n}, sizeof(*{n}));' if byref else
                           f'ie_setblob({k}, &{n}, sizeof {n});' if t in STRUCTS else
                           f'ie_sets({k}, {n});' if t == 'const ie_wchar*' else
                           f'ie_sets8({k}, {n});' if t == 'const char*' else
                           f'ie_setd({k}, {n});' if t in ('double', 'float') else
                           f'ie_setp({k}, {n});' if t == 'void*' else
                           f'ie_seti({k}, {n});'))
    if kind and val and kind != 'set' and (val[1] or val[0] == 'void*'):
        out.append(if_r + (f'ie_getblob({k}, {val[2]}, sizeof(*{val[2]}));' if val[1] else
                           f'ie_gets8buf({k}, {val[2]}, {BUFSIZE.get(name, 256)});'))
    if ret == 'void':
        return out
    if ret in STRUCTS:
        return out + [f'{ret} r; memset(&r, 0, sizeof r);'] + (
            [f'ie_getblob({k}, &r, sizeof r);'] if kind else []) + ['return r;']
    if ret == 'void*' and re.search(NOT_TEXT, name):
        return out + ['return NULL;']
    if ret == 'void*':
        return out + [f'return {write[2]} ? NULL : ie_getsdup({k});' if write else
                      f'return ie_getsdup({k});' if kind else 'return ie_wdup(NULL);']
    if ret == 'uint64_t':
        return out + ['return ie_newh();' if 'Create' in name or h == '0' else f'return ie_subh({k});']
    if kind:
        return out + [f'return ({ret})ie_getd({k});' if ret in ('double', 'float') else
                      f'return ({ret})ie_geti({k});']
    return ['return 0;']


def main():
    src, out, hand = sys.argv[1], sys.argv[2], sys.argv[3:]
    done = set()
    for f in hand:
        done |= set(re.findall(r'^IEAPI\s+[\w\s\*]+?\b(\w+)\s*\(', open(f).read(), re.M))
    decls = parse(src)
    lines = ['/* Stand-in for iecore.dll: the plain entry points, generated by gen_stubs.py from the',
             ' * [DllImport] declarations of 006_RenviTraIEvolution. Do not edit. */',
             '#include "iecore.h"', '#include <string.h>', '']
    n = 0
    for name in sorted(decls):
        if name in done:
            continue
        ret, ps = decls[name]
        args = ', '.join(f'{t}{"*" if b else ""} {p}' for t, b, p in ps) or 'void'
        stmts = body(name, ret, ps)
        lines.append(f'IEAPI {ret} {name}({args})\n{{\n    ' + '\n    '.join(stmts) + '\n}')
        n += 1
    open(out, 'w').write('\n'.join(lines) + '\n')
    sys.stderr.write(f'gen_stubs: {n} generated, {len(done & set(decls))} hand-written, {len(decls)} declared\n')


if __name__ == '__main__':
    main()
