#!/usr/bin/env python3
"""Stand-in for the card-scan website, which these machines cannot reach.

Usage: scansite.py FOLDER [PORT]. Serves FOLDER's files under the request's URL path
(/scans/jp/m11/5.jpg is FOLDER/scans/jp/m11/5.jpg) and answers 404 for anything it lacks.
The program reaches it as its HTTP proxy: http_proxy=http://127.0.0.1:PORT. Prints the port
once it listens (PORT 0 picks a free one)."""
import functools
import sys
from http.server import HTTPServer, SimpleHTTPRequestHandler
from urllib.parse import urlsplit


class Handler(SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy request names the whole URL; only its path counts.
        return super().translate_path(urlsplit(path).path)


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8000),
                    functools.partial(Handler, directory=sys.argv[1]))
print(server.server_port, flush=True)
server.serve_forever()
