#!/usr/bin/env python3
# devices.py - plain stand-in for the pan-tilt head and the open-path gas
# analyser, each on its own pseudo-terminal. For development and tests only;
# it is not the real hardware and only mimics the serial protocol roughly.
#
#   python3 stubs/devices.py [--head /tmp/ttyBELRINIX] [--gasfinder /tmp/ttyGasFinder]
#                            [--key SN0001] [--reflector PAN,TILT] [--interval 1.0]
#
# Mono needs LD_PRELOAD=/tmp/ptyshim.so (see ptyshim.c) to open a pty as a serial port.

import argparse
import errno
import math
import os
import random
import re
import signal
import sys
import termios
import threading
import time
import tty

stop = threading.Event()


class Port:
    """A pty pair with the slave symlinked to a fixed path."""

    def __init__(self, path):
        self.path = path
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        os.set_blocking(self.master, False)
        if os.path.islink(path):
            os.unlink(path)
        elif os.path.exists(path):
            sys.exit("%s exists and is not a symlink" % path)
        os.symlink(os.ttyname(self.slave), path)
        self.lock = threading.Lock()

    def write(self, text):
        data = text.encode("ascii", "replace")
        with self.lock:
            while data and not stop.is_set():
                try:
                    n = os.write(self.master, data)
                    data = data[n:]
                except BlockingIOError:
                    # Nobody is reading: drop stale input like a real line would.
                    termios.tcflush(self.slave, termios.TCIFLUSH)
                    time.sleep(0.01)

    def lines(self, seps):
        """Yield pieces of input split on any character in seps."""
        buf = ""
        splitter = re.compile("[" + re.escape(seps) + "]")
        while not stop.is_set():
            try:
                data = os.read(self.master, 4096)
            except BlockingIOError:
                time.sleep(0.02)
                continue
            except OSError as e:
                if e.errno == errno.EIO:
                    time.sleep(0.1)
                    continue
                raise
            buf += data.decode("ascii", "replace")
            parts = splitter.split(buf)
            buf = parts.pop()
            for p in parts:
                yield p

    def close(self):
        try:
            if os.path.islink(self.path):
                os.unlink(self.path)
        except OSError:
            pass


def fmt(v):
    if isinstance(v, float) and v.is_integer():
        return str(int(v))
    return str(v)


class Head:
    TOKEN = re.compile(r"^([A-Z]+)(-?\d+(\.\d+)?)?$")

    def __init__(self, port):
        self.port = port
        self.state = {
            "EE": 1, "FT": 0, "V": "stand-in 1.0",
            "PN": -3000, "PX": 3000, "TN": -900, "TX": 600,
            "PR": 0.0514, "TR": 0.0514, "PH": 0, "TH": 0, "PM": 1, "TM": 1,
            "WT": 0, "WP": 0, "PA": 2000, "TA": 2000, "PB": 100, "TB": 100,
            "PU": 4000, "PL": 0, "TU": 4000, "TL": 0, "PS": 1000, "TS": 1000,
            "PP": 0, "TP": 0,
        }
        self.pos = (0, 0)  # last position the head reported (pan, tilt)

    def reply(self, code, value):
        self.port.write("%s,%s\r\n" % (code, fmt(value)))

    def run(self):
        for line in self.port.lines("\n"):
            self.handle(line.strip())

    def handle(self, line):
        s = self.state
        old = (s["PP"], s["TP"])
        moved = False
        for tok in line.split():
            m = self.TOKEN.match(tok)
            if not m:
                continue
            code, val = m.group(1), m.group(2)
            if val is None:
                self.reply(code, s.get(code, 0))
                continue
            num = float(val) if "." in val else int(val)
            if code in ("PP", "TP"):
                lo, hi = (s["PN"], s["PX"]) if code == "PP" else (s["TN"], s["TX"])
                s[code] = int(round(min(max(num, lo), hi)))
                moved = True
            elif code in ("PR", "TR"):
                ax = code[0]
                oldr = float(s[code])
                if num > 0:
                    f = oldr / float(num)
                    s[code] = num
                    for k in (ax + "N", ax + "X", ax + "P"):
                        s[k] = int(round(s[k] * f))
                    p, t = self.pos
                    self.pos = (int(round(p * f)), t) if ax == "P" else (p, int(round(t * f)))
                for k in (code, ax + "N", ax + "X", ax + "P"):
                    self.reply(k, s[k])
            else:
                s[code] = num
                self.reply(code, num)
        if moved:
            self.port.write("S\r\n")
            steps = max(abs(s["PP"] - old[0]), abs(s["TP"] - old[1]))
            speed = max(float(s.get("PS", 1000)), 1.0)
            stop.wait(min(0.3 + steps / speed, 3.0))
            self.pos = (s["PP"], s["TP"])
            self.reply("PP", s["PP"])
            self.reply("TP", s["TP"])
            self.port.write("A\r\n")


def nmea(body):
    cs = 0
    for c in body:
        cs ^= ord(c)
    return "$%s*%02X\r\n" % (body, cs)


class GasFinder:
    def __init__(self, port, key, interval, head, reflector):
        self.port, self.key, self.interval = port, key, interval
        self.head, self.reflector = head, reflector
        self.dist = "100"
        self.laser = None
        self.count = 0
        self.cycle = 1000

    def light(self):
        if self.reflector and self.head:
            pan, tilt = self.head.pos
            d = math.hypot(pan - self.reflector[0], tilt - self.reflector[1])
            return max(0, int(max(0, 9000 - 150 * d) + random.randint(-100, 100)))
        return random.randint(3000, 6000)

    def send_loop(self):
        while not stop.wait(self.interval):
            self.count += 1
            self.cycle += 1
            ppm = min(40.0, max(5.0, random.gauss(20, 5)))
            status = "0000"
            if random.random() < 0.1:
                status = "%04X" % random.choice([0x0001, 0x0002, 0x0010, 0x0012, 0x0100, 0x0400])
            now = time.strftime("%Y/%m/%d %H:%M:%S")
            out = nmea("GFDTA,%.1f,%d,%s,%d,%s,%s,%s" % (
                ppm, random.randint(80, 99), self.dist, self.light(), now, self.key, status))
            if self.count % 5 == 0:
                out += nmea("GFDBG,%.1f,%d,%.2f,%d,0" % (
                    24.8 + random.uniform(-0.5, 0.5), self.cycle,
                    1.02 + random.uniform(-0.02, 0.02), 512 + random.randint(-8, 8)))
            if self.count % 7 == 0:
                out += nmea("GFDAC," + ",".join(str(random.randint(0, 4095)) for _ in range(8)))
            self.port.write(out)

    def run(self):
        threading.Thread(target=self.send_loop, daemon=True).start()
        for piece in self.port.lines("\n$"):
            cmd = piece.strip().strip("$").strip()
            if not cmd:
                continue
            self.port.write(nmea("GFCOK," + cmd))
            key, _, val = cmd.partition("=")
            key, val = key.strip().lower(), val.strip()
            if key == "gfpl" and re.match(r"^-?\d+(\.\d+)?$", val):
                self.dist = val
            elif key == "gflaser" and val.lower() in ("on", "off"):
                if val.lower() != self.laser:
                    self.laser = val.lower()
                    print("gasfinder: laser %s" % self.laser, flush=True)


def main():
    ap = argparse.ArgumentParser(description="Stand-in pan-tilt head and gas analyser on ptys.")
    ap.add_argument("--head", default="/tmp/ttyBELRINIX")
    ap.add_argument("--gasfinder", default="/tmp/ttyGasFinder")
    ap.add_argument("--key", default="SN0001")
    ap.add_argument("--reflector", help="PAN,TILT head position of the reflector")
    ap.add_argument("--interval", type=float, default=1.0)
    a = ap.parse_args()
    reflector = tuple(float(x) for x in a.reflector.split(",")) if a.reflector else None

    def on_signal(signum, frame):
        stop.set()
    signal.signal(signal.SIGTERM, on_signal)
    signal.signal(signal.SIGINT, on_signal)

    ports = []
    try:
        hport = Port(a.head)
        ports.append(hport)
        head = Head(hport)
        print("head ready on %s" % a.head, flush=True)
        gport = Port(a.gasfinder)
        ports.append(gport)
        gas = GasFinder(gport, a.key, a.interval, head, reflector)
        print("gasfinder ready on %s" % a.gasfinder, flush=True)
        threading.Thread(target=head.run, daemon=True).start()
        threading.Thread(target=gas.run, daemon=True).start()
        while not stop.wait(0.5):
            pass
    finally:
        stop.set()
        for p in ports:
            p.close()


if __name__ == "__main__":
    main()
