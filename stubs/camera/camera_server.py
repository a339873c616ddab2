#!/usr/bin/env python3
"""Stand-in for the camera that CvpFileEditor_CM talks to over the network (no real camera here).

It holds what a camera holds for the editor: 5 gamma tables (name + curve points) and the selected
table, 9 monitor-LUT slots (1-5 user tables, 6-9 presets) with names and flags and the selected
slot, the monitor-LUT on/off state, a firmware version and an info text. It stores what is sent to
it and answers on 127.0.0.1 over TCP, one request line -> one answer line (UTF-8). Fields are
separated by TAB; inside a field backslash, TAB, LF and CR are written as \\\\, \\t, \\n, \\r.

  HELLO                       -> OK  CAMERA  <version>
  STATE                       -> OK  <version> <info> <gamma sel> <5 gamma names> <mlut on/off>
                                     <mlut sel> <9 mlut names> <9 flags as a string of 0/1>
  PUTGAMMA <n> <name> <pts>   -> OK            store a curve in gamma table n (1-5)
  SELGAMMA <n>                -> OK            make gamma table n (1-5) the selected one
  PUTMLUT <n> <name> <pts>    -> OK            store a monitor LUT in user slot n (1-5)
  SELMLUT <n>                 -> OK            activate MLUT slot n (1-9); it must hold a LUT
  TOGGLEMLUT                  -> OK  <0|1>     switch the monitor LUT off/on
  GETGAMMA <n> / GETMLUT <n>  -> OK  <name> <pts>
Errors answer ERR <reason>. <pts> is "x,y;x,y;...".

Usage: camera_server.py [--port N] [--state FILE] [--version V] [--info TEXT] [--until-eof]
Port: --port, else $CAMEDITOR_CAMERA_PORT, else 50021; port 0 picks a free one. Prints
"READY <port>" once it listens. With --state the camera's memory is kept in that JSON file.
With --until-eof it exits when its standard input closes (the process that started it ended).
"""
import argparse
import json
import os
import socketserver
import sys
import threading

ESC = {'\\': '\\\\', '\t': '\\t', '\n': '\\n', '\r': '\\r'}
UNESC = {'\\': '\\', 't': '\t', 'n': '\n', 'r': '\r'}


def esc(s):
    return ''.join(ESC.get(c, c) for c in str(s))


def unesc(s):
    out, i = [], 0
    while i < len(s):
        if s[i] == '\\' and i + 1 < len(s):
            out.append(UNESC.get(s[i + 1], s[i + 1]))
            i += 2
        else:
            out.append(s[i])
            i += 1
    return ''.join(out)


class Camera:
    """The camera's memory. Every access holds the lock; a --state file is rewritten on change."""

    def __init__(self, version, info, state_file):
        self.lock = threading.Lock()
        self.state_file = state_file
        self.m = {
            'version': version, 'info': info,
            'gamma': [{'name': 'Gamma %d' % (i + 1), 'points': ''} for i in range(5)], 'gammaSel': 1,
            'mlut': [{'name': '', 'points': ''} for i in range(5)]
                    + [{'name': 'Preset %d' % (i + 1), 'points': ''} for i in range(4)],
            'mlutFlags': [0] * 5 + [1] * 4, 'mlutSel': 0, 'mlutOn': 0,
        }
        if state_file and os.path.exists(state_file):
            with open(state_file, encoding='utf-8') as f:
                self.m.update(json.load(f))

    def save(self):
        if self.state_file:
            with open(self.state_file, 'w', encoding='utf-8') as f:
                json.dump(self.m, f)

    def handle(self, f):
        m, cmd = self.m, f[0]
        if cmd == 'HELLO':
            return ['OK', 'CAMERA', m['version']]
        if cmd == 'STATE':
            return (['OK', m['version'], m['info'], m['gammaSel']] + [g['name'] for g in m['gamma']]
                    + [m['mlutOn'], m['mlutSel']] + [s['name'] for s in m['mlut']]
                    + [''.join(str(x) for x in m['mlutFlags'])])
        arg = f[1] if len(f) > 1 else ''
        n = int(arg) if arg.isdigit() else 0
        if cmd in ('PUTGAMMA', 'GETGAMMA', 'SELGAMMA') and not 1 <= n <= 5:
            return ['ERR', 'gamma table "%s" does not exist' % arg]
        if cmd in ('PUTMLUT', 'GETMLUT') and not 1 <= n <= 5 or cmd == 'SELMLUT' and not 1 <= n <= 9:
            return ['ERR', 'MLUT slot "%s" does not exist' % arg]
        if cmd == 'PUTGAMMA' and len(f) == 4:
            m['gamma'][n - 1] = {'name': f[2], 'points': f[3]}
        elif cmd == 'SELGAMMA':
            m['gammaSel'] = n
        elif cmd == 'PUTMLUT' and len(f) == 4:
            m['mlut'][n - 1] = {'name': f[2], 'points': f[3]}
            m['mlutFlags'][n - 1] = 1
        elif cmd == 'SELMLUT':
            if not m['mlutFlags'][n - 1]:
                return ['ERR', 'MLUT slot %d is empty' % n]
            m['mlutSel'] = n
        elif cmd == 'TOGGLEMLUT':
            m['mlutOn'] = 1 - m['mlutOn']
            self.save()
            return ['OK', m['mlutOn']]
        elif cmd == 'GETGAMMA':
            return ['OK', m['gamma'][n - 1]['name'], m['gamma'][n - 1]['points']]
        elif cmd == 'GETMLUT':
            return ['OK', m['mlut'][n - 1]['name'], m['mlut'][n - 1]['points']]
        else:
            return ['ERR', 'unknown request ' + cmd]
        self.save()
        return ['OK']


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        for raw in self.rfile:
            fields = [unesc(x) for x in raw.decode('utf-8').rstrip('\r\n').split('\t')]
            with self.server.camera.lock:
                answer = self.server.camera.handle(fields)
            self.wfile.write(('\t'.join(esc(a) for a in answer) + '\n').encode('utf-8'))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    p = argparse.ArgumentParser(description='Camera stand-in for the gamma/MLUT editor.')
    p.add_argument('--port', type=int, default=int(os.environ.get('CAMEDITOR_CAMERA_PORT', 50021)))
    p.add_argument('--state', help='JSON file that keeps the camera memory')
    p.add_argument('--version', default='1.50', help='firmware version')
    p.add_argument('--info', help='info text (default: name and firmware version)')
    p.add_argument('--until-eof', action='store_true', help='exit when standard input closes')
    a = p.parse_args()
    if a.info is None:
        a.info = 'Camera stand-in\r\nFirmware version ' + a.version
    server = Server(('127.0.0.1', a.port), Handler)
    server.camera = Camera(a.version, a.info, a.state)
    print('READY %d' % server.server_address[1], flush=True)
    if a.until_eof:
        threading.Thread(target=lambda: (sys.stdin.buffer.read(), os._exit(0)), daemon=True).start()
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
