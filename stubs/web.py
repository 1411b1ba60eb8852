#!/usr/bin/env python3
"""Stand-in for the web and a search engine: an HTTP proxy on 127.0.0.1.

A request for http://HOST/PATH serves SITES/HOST/PATH (index.html for a folder), else 404.
http://ENGINE/search?q=WORDS&page=N lists, ten a page, the site pages whose text holds every
query word, most occurrences first, as links with their titles.
Start: python3 stubs/web.py [--port 8080] [--sites DIR] [--engine HOST] [--delay SECONDS]
"""
import argparse, html, os, re, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, unquote

ARGS = None


def page_text(data):
    return html.unescape(re.sub(r"<[^>]*>", " ", data)).lower()


def search(words):
    hits = []
    for root, _, files in os.walk(ARGS.sites):
        for name in files:
            if not name.endswith(".html"):
                continue
            path = os.path.join(root, name)
            rel = os.path.relpath(path, ARGS.sites).replace(os.sep, "/")
            host = rel.split("/")[0]
            if host == ARGS.engine:
                continue
            with open(path, encoding="utf-8") as f:
                data = f.read()
            text = page_text(data)
            if words and all(w in text for w in words):
                title = re.search(r"<title[^>]*>(.*?)</title>", data, re.I | re.S)
                score = sum(text.count(w) for w in words)
                hits.append((-score, rel, title.group(1).strip() if title else rel))
    hits.sort()
    return hits


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if ARGS.delay:
            time.sleep(ARGS.delay)
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).lower()
        if host == ARGS.engine and url.path == "/search":
            query = parse_qs(url.query)
            words = query.get("q", [""])[0].lower().split()
            page = int(query.get("page", ["1"])[0] or 1)
            hits = search(words)[(page - 1) * 10:page * 10]
            items = "".join('<li><a href="http://%s">%s</a></li>\n' % (html.escape(rel.removesuffix("index.html")), html.escape(title))
                            for _, rel, title in hits)
            return self.send(200, "<html><head><title>Results</title></head><body><ol>\n%s</ol></body></html>" % items)
        path = os.path.normpath(os.path.join(ARGS.sites, host, unquote(url.path).lstrip("/")))
        if os.path.isdir(path):
            path = os.path.join(path, "index.html")
        if not path.startswith(os.path.abspath(ARGS.sites) + os.sep) or not os.path.isfile(path):
            return self.send(404, "<html><body>Not found</body></html>")
        with open(path, encoding="utf-8") as f:
            self.send(200, f.read())

    def send(self, code, body):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--sites", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "sites"))
    parser.add_argument("--engine", default="search.example.com")
    parser.add_argument("--delay", type=float, default=0.0)
    ARGS = parser.parse_args()
    ARGS.sites = os.path.abspath(ARGS.sites)
    server = ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler)
    print("listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
