#!/usr/bin/env python3
"""Stand-in for the bench power supply (a device we do not have), speaking the serial protocol as
the program uses it (see Command.cs, SerialData.cs). It opens a pseudo-terminal and links it where
Mono's port list sees it, keeps the state its registers hold, answers reads (ff: all of them),
applies writes, and while a session is open reports its readings and output state about once a
second. Output model: with the output on, V = min(set V, set A x R), A = V / R, W = V x A, CV when
V equals set V, else CC; off, zeros. Passing OVP, OCP or OPP switches the output off and reports
the protection state. Every frame it receives is printed in hex, one per line.

usage: supply.py [LINK=/dev/ttyUSB0] [ADDRESS=1] [LOAD_OHMS=10]
"""
import os, select, signal, struct, sys, time, tty

link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
address = int(sys.argv[2]) if len(sys.argv) > 2 else 1
load = float(sys.argv[3]) if len(sys.argv) > 3 else 10.0

FLOATS = [0xc0, 0xc1, 0xc2, 0xc4] + list(range(0xc5, 0xd6)) + [0xd9, 0xda] + list(range(0xe2, 0xe9))
BYTES = [0xd6, 0xd7, 0xd8, 0xdb, 0xdc, 0xdd, 0xe1]
reg = {r: 0.0 for r in FLOATS}
reg.update({r: 0 for r in BYTES})
reg.update({0xc0: 24.0, 0xc1: 5.0, 0xc2: 1.0, 0xc4: 25.5, 0xd6: 3, 0xdd: 1, 0xe1: address,
            0xd1: 25.0, 0xd2: 5.1, 0xd3: 120.0, 0xd4: 80.0, 0xd5: 10.0,
            0xe2: 24.0, 0xe3: 5.0, 0xe4: 25.0, 0xe5: 5.1, 0xe6: 120.0, 0xe7: 100.0, 0xe8: 20.0,
            0xde: b"SIM-PSU", 0xdf: b"HW1.0", 0xe0: b"FW1.0.0"})
for n in range(6):
    reg[0xc5 + 2 * n], reg[0xc6 + 2 * n] = float(n + 1), 1.0
out = [0.0, 0.0, 0.0]  # register c3: V, A, W


def update():
    """Recomputes the output from the set values and the load; trips a protection."""
    if not reg[0xdb]:
        out[:] = [0.0, 0.0, 0.0]
        return
    v = min(reg[0xc1], reg[0xc2] * load)
    a = v / load
    out[:] = [v, a, v * a]
    reg[0xdd] = 1 if abs(v - reg[0xc1]) < 1e-6 else 0
    for state, value, limit in ((1, v, reg[0xd1]), (2, a, reg[0xd2]), (3, v * a, reg[0xd3])):
        if value > limit:
            reg[0xdb], reg[0xdc] = 0, state
            out[:] = [0.0, 0.0, 0.0]
            return


def payload(r):
    if r == 0xc3:
        return struct.pack("<3f", *out)
    if r == 0xff:
        data = b"".join(payload(x) for x in range(0xc0, 0xde))
        return data + b"\0" + b"".join(payload(x) for x in range(0xe2, 0xe9))
    if r in BYTES:
        return bytes([reg[r] & 0xff])
    if r in FLOATS:
        return struct.pack("<f", reg[r])
    return reg.get(r, b"")


def frame(r):
    data = payload(r)
    return bytes([0xf0, 0xa1, r, len(data)]) + data + bytes([(r + len(data) + sum(data)) & 0xff])


def handle(c2, r, data):
    """Applies one host frame; returns the reply bytes."""
    global session
    if c2 == 0xc1:
        session = data[:1] == b"\x01"
        return frame(0xe1) if session else b""
    if c2 == 0xa1:
        return frame(r)
    if c2 == 0xb1:
        if r in BYTES and data:
            reg[r] = data[0]
            if r == 0xdb and data[0]:
                reg[0xdc] = 0
        elif r in FLOATS and len(data) >= 4:
            reg[r] = struct.unpack("<f", data[:4])[0]
        update()
    return b""


def cleanup(*_):
    if os.path.islink(link) and os.readlink(link) == slave_name:
        os.unlink(link)
    sys.exit(0)


master, slave = os.openpty()
tty.setraw(slave)
slave_name = os.ttyname(slave)
if os.path.lexists(link):
    if not (os.path.islink(link) and os.readlink(link).startswith("/dev/pts/")):
        sys.exit("supply.py: %s is not a link of ours; not replacing it" % link)
    os.unlink(link)
os.symlink(slave_name, link)
signal.signal(signal.SIGTERM, cleanup)
signal.signal(signal.SIGINT, cleanup)
print("supply: %s -> %s, address %d, load %g ohm" % (link, slave_name, address, load), flush=True)

session = False
buffer = b""
last = time.monotonic()
while True:
    ready, _, _ = select.select([master], [], [], 0.1)
    if ready:
        buffer += os.read(master, 4096)
        while buffer:
            start = buffer.find(b"\xf1")
            if start < 0:
                buffer = b""
            buffer = buffer[max(start, 0):]
            if len(buffer) < 4 or len(buffer) < 5 + buffer[3]:
                break
            f, buffer = buffer[:5 + buffer[3]], buffer[5 + buffer[3]:]
            print(" ".join("%02X" % b for b in f), flush=True)
            reply = handle(f[1], f[2], f[4:-1])
            if reply:
                os.write(master, reply)
    now = time.monotonic()
    if now - last >= 1.0:
        hours, last = (now - last) / 3600, now
        if reg[0xd8] and reg[0xdb]:
            reg[0xd9] += out[1] * hours
            reg[0xda] += out[2] * hours
        if session:
            regs = [0xc0, 0xc3, 0xc4, 0xdb, 0xdc, 0xdd] + ([0xd9, 0xda] if reg[0xd8] else [])
            os.write(master, b"".join(frame(r) for r in regs))
