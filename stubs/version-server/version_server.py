#!/usr/bin/env python3
# Stand-in for the vendor's version server (and its activation server), which can't be had here.
# The program reaches it as an HTTP proxy: start the program with http_proxy=http://127.0.0.1:PORT.
# The update check's request is answered with "version,url"; every activation request is refused.
#   version_server.py [--port 8765] [--version 121] [--url http://...] [--reply TEXT]
# --reply sends TEXT as the update check's body instead (e.g. a malformed reply).
import argparse
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

p = argparse.ArgumentParser()
p.add_argument("--port", type=int, default=8765)
p.add_argument("--version", default="121")
p.add_argument("--url", default="http://www.vendor.example/jukedox/download.html")
p.add_argument("--reply")
a = p.parse_args()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = urlsplit(self.path).path
        if path.endswith("/LatestVersionChecker_Biz.cgi"):
            body = a.reply if a.reply is not None else a.version + "," + a.url
        elif "Activation" in path:
            body = "NG"
        else:
            self.send_error(404)
            return
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", a.port), Handler).serve_forever()
