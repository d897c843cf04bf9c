#!/usr/bin/env python3
"""Stand-in for the maker's update server, which the program's update check (UpdateChecker) asks
for the latest release. It is not that service: it answers the checker's POST to /update/ with the
update XML the checker reads, naming the release version this stand-in was started with, and
refuses (400) a request that does not carry the checker's form fields.

Start:  python3 stubs/update_server.py VERSION [PORT]
It listens on 127.0.0.1 (PORT 0 or none: a free port) and prints the address to put in the
program's UpdateUrl setting.
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import escape

VERSION = sys.argv[1]


class UpdateHandler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("utf-8"))
        if urlparse(self.path).path != "/update/" or "ProductName" not in form or "ProductVersion" not in form:
            self.send_error(400)
            return
        body = ('<?xml version="1.0" encoding="utf-8"?>\n<updateInfo><version type="release">%s</version></updateInfo>\n'
                % escape(VERSION)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), UpdateHandler)
print("http://127.0.0.1:%d/update/" % server.server_port, flush=True)
server.serve_forever()
