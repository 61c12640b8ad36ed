#!/usr/bin/env python3
"""Stand-in for the licence (activation) server: a small HTTP server on 127.0.0.1 that
refuses every request, always, so the copy stays in trial. Its port is that of the
LicenceServer setting in src/App.config."""
import re
from http.server import BaseHTTPRequestHandler, HTTPServer
from pathlib import Path

config = (Path(__file__).resolve().parent.parent / "src" / "App.config").read_text()
port = int(re.search(r'key="LicenceServer" value="http://127\.0\.0\.1:(\d+)/', config).group(1))


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(403)
        self.end_headers()
        self.wfile.write(b"REFUSED")

    do_POST = do_GET


HTTPServer(("127.0.0.1", port), Refuse).serve_forever()
