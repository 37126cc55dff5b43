#!/usr/bin/env python3
# Stand-in for the outside monitoring web service that 082_Activation asks for a check's status
# (a server that can't be had). Plain HTTP on 127.0.0.1, python3 stdlib only.
#   python3 monitoring_service.py [--port 0] [--user U] [--password P] [--app-key K]
# prints "listening PORT". GET of any path with basic authentication U:P (and, when --app-key is
# given, the header App-Key: K) answers {"checks": [...]} from the checks it holds: "web" is up
# and tested every 60 s (its last test time follows the clock), "mail" is down and was last
# tested when the stand-in started, less one hour. Other credentials get 401 with
# {"error": {"statuscode": 401, "errormessage": ...}}.
import argparse, base64, json, time
from http.server import BaseHTTPRequestHandler, HTTPServer

START = int(time.time())
CHECKS = [
    {"name": "web", "status": "up", "interval": 60, "lasttesttime": START},
    {"name": "mail", "status": "down", "interval": 0, "lasttesttime": START - 3600},
]


def current_checks():
    now = int(time.time())
    result = []
    for check in CHECKS:
        check = dict(check)
        if check["interval"]:
            check["lasttesttime"] = now - (now - START) % check["interval"]
        result.append(check)
    return result


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        expected = "Basic " + base64.b64encode(("%s:%s" % (ARGS.user, ARGS.password)).encode()).decode()
        if self.headers.get("Authorization") != expected or (ARGS.app_key and self.headers.get("App-Key") != ARGS.app_key):
            self.answer(401, {"error": {"statuscode": 401, "errormessage": "Invalid user credentials or application key"}})
        else:
            self.answer(200, {"checks": current_checks()})

    def answer(self, code, body):
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--user", default="monitor")
    parser.add_argument("--password", default="secret")
    parser.add_argument("--app-key", default="")
    ARGS = parser.parse_args()
    server = HTTPServer(("127.0.0.1", ARGS.port), Handler)
    print("listening %d" % server.server_address[1], flush=True)
    server.serve_forever()
