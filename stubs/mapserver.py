#!/usr/bin/env python3
# mapserver.py - plain stand-in for a static map image server, for development
# and tests only; not a real map service. Any GET with size=WxH in its query
# string gets a WxH placeholder PNG (dark green with a lighter 50 px grid).
#
#   python3 stubs/mapserver.py [--port 8085]      (listens on 127.0.0.1 only)

import argparse
import struct
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

MAX_SIDE = 4096


def chunk(kind, data):
    return (struct.pack(">I", len(data)) + kind + data
            + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF))


def make_png(w, h):
    bg, grid = bytes((24, 64, 32)), bytes((70, 130, 80))
    lined = b"\x00" + b"".join(grid if x % 50 == 0 else bg for x in range(w))
    full = b"\x00" + grid * w
    raw = b"".join(full if y % 50 == 0 else lined for y in range(h))
    ihdr = struct.pack(">IIBBBBB", w, h, 8, 2, 0, 0, 0)
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", ihdr)
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        size = parse_qs(urlparse(self.path).query).get("size", [""])[0]
        try:
            w, h = (int(v) for v in size.lower().split("x"))
            if not (0 < w <= MAX_SIDE and 0 < h <= MAX_SIDE):
                raise ValueError
        except ValueError:
            self.send_error(400, "size=WxH required")
            return
        body = make_png(w, h)
        self.send_response(200)
        self.send_header("Content-Type", "image/png")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        pass


def main():
    ap = argparse.ArgumentParser(description="Stand-in static map server.")
    ap.add_argument("--port", type=int, default=8085)
    port = ap.parse_args().port
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("map server ready on http://127.0.0.1:%d/" % port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    main()
