#!/usr/bin/env python3
"""Update server stand-in for WallpaperChanger (not the web site).

An HTTP proxy on 127.0.0.1 that answers every request, whatever its URL, with the version file,
so that with http_proxy=http://127.0.0.1:PORT the program's update check reads it. Each request
is printed. Usage: python3 update_server.py PORT [VERSIONFILE]  (default: version.xml beside it;
stops on SIGTERM, or when its parent ends).
"""
import http.server, os, sys, threading, time

VERSION_FILE = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "version.xml")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        with open(VERSION_FILE, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def watch_parent(parent):
    while os.getppid() == parent:
        time.sleep(1)
    os._exit(0)


if __name__ == "__main__":
    threading.Thread(target=watch_parent, args=(os.getppid(),), daemon=True).start()
    http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
