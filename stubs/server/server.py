#!/usr/bin/env python3
"""Stand-in for Catcher's servers, which cannot be had: the bag server (bags, field
orders, database connections, suggestions, saves and messages), the account server and
the MAC sign-in. Standard library only; data in data.json beside this file, where
"{base}" stands for this server's own address. Saved records and messages live in memory.

    python3 stubs/server/server.py [--port 8309]
"""
import argparse
import json
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

DATA = {}
SAVED = {}


def camel(name):
    head, *rest = name.split("_")
    return head + "".join(p[:1].upper() + p[1:] for p in rest)


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body):
        data = (body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self):
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        parts = [p for p in url.path.split("/") if p]
        return parts, query

    def do_GET(self):
        parts, q = self.route()
        bags = DATA["bags"]
        if parts == ["bag", "getbag"]:
            bag = next((b for b in bags if b["bagCode"] == q.get("bagname")), None) or \
                next((b for b in bags if str(b["id"]) == q.get("id")), None)
            return self.reply(200, bag) if bag else self.reply(404, {"message": "no such bag"})
        if parts == ["sorts", "getfields"]:
            bag = next((b for b in bags if b["bagCode"] == q.get("bagname")), None)
            return self.reply(200, [f["name"] for f in bag["fields"]] if bag else [])
        if parts[:2] == ["conn", "detail"] and len(parts) == 3 and parts[2] in DATA["connections"]:
            return self.reply(200, DATA["connections"][parts[2]])
        if parts[:1] == ["suggest"] and len(parts) == 2 and parts[1] in DATA["lists"]:
            s = q.get("s", "")
            entries = DATA["lists"][parts[1]]
            values = [e.split("@")[0].strip() for e in entries]
            return self.reply(200, {"exist": s != "" and s in values,
                                    "suggest": [e for e in entries if s.lower() in e.lower()]})
        if parts[:1] == ["values"] and len(parts) == 2 and parts[1] in DATA["lists"]:
            return self.reply(200, DATA["lists"][parts[1]])
        if parts[:1] == ["save"] and len(parts) == 2:
            return self.reply(200, SAVED.get(parts[1], []))
        if parts == ["login", "mac"]:
            if not q.get("mac"):
                return self.reply(200, {"success": False, "message": "no mac"})
            return self.reply(200, dict(DATA["user"], success=True, token="token-" + q["mac"][:12]))
        if parts == ["api", "users", "getuserbypwd"]:
            return self.reply(200, {"userId": q.get("username"), "email": q.get("username", "") + "@localhost"})
        self.reply(404, {"message": "not found"})

    def do_POST(self):
        parts, _ = self.route()
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        if parts[:1] == ["save"] and len(parts) == 2:
            bag = next((b for b in DATA["bags"] if b["bagCode"] == parts[1]), None)
            key = next((camel(f["name"]) for f in bag["fields"] if f["primarykey"]), None) if bag else None
            if key is None or key not in body:
                return self.reply(400, "primary key missing")
            SAVED.setdefault(parts[1], []).append(body)
            return self.reply(200, body[key])
        if parts[:1] == ["message"] and len(parts) == 2:
            entries = DATA["lists"].setdefault(parts[1], [])
            if body.get("name") and body["name"] not in entries:
                entries.append(body["name"])
            return self.reply(200, "ok")
        self.reply(404, {"message": "not found"})

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8309)
    args = parser.parse_args()
    base = "http://127.0.0.1:%d" % args.port
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8") as f:
        DATA.update(json.loads(f.read().replace("{base}", base)))
    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
