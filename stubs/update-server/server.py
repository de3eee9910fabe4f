#!/usr/bin/env python3
"""Stand-in for the maker's update server that AutoUpdate.exe talks to (not the real one).

    python3 server.py FOLDER [PORT]

Serves on 127.0.0.1:PORT (8080 unless given):
  POST /tool/SyokuCheckUpdate.php   prints the form's name and version
  GET  /tool/NAME/latest.txt        FOLDER/NAME/latest.txt
  GET  /tool/VERSION/NAME.exe       FOLDER/VERSION/NAME.exe
Any other path, or a file that isn't there: 404.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote

ROOT = os.path.abspath(sys.argv[1])
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8080


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/tool/SyokuCheckUpdate.php":
            return self.send_error(404)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        form = parse_qs(body)
        print("name=%s version=%s" % (form.get("name", [""])[0], form.get("version", [""])[0]), flush=True)
        self.answer(b"OK")

    def do_GET(self):
        parts = unquote(self.path.split("?")[0]).split("/")
        # /tool/A/B, A and B without path tricks
        if len(parts) != 4 or parts[:2] != ["", "tool"] or any(p in ("", ".", "..") for p in parts[2:]):
            return self.send_error(404)
        file = os.path.join(ROOT, parts[2], parts[3])
        if not os.path.isfile(file):
            return self.send_error(404)
        with open(file, "rb") as f:
            self.answer(f.read())

    def answer(self, data):
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
