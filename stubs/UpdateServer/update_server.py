#!/usr/bin/env python3
# Stand-in for the update server that 107_WsusReporter reports on (a server that commands other
# machines), for the admin-API replacement in stubs/Microsoft.UpdateServices.Administration.
# Plain HTTP on 127.0.0.1, python3 stdlib only:
#   python3 update_server.py [--port 0]      prints "listening PORT"
# GET /updateserver/state answers the state it holds as XML: two computers (ws01 synced an hour
# ago, ws02 ten days ago) and two updates (KB5001 approved: installed on ws01, needed on ws02;
# KB5002 critical, not approved: failed on ws01).
import argparse, datetime
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse
from xml.sax.saxutils import quoteattr

NOW = datetime.datetime.now(datetime.timezone.utc)
COMPUTERS = {"ws01": NOW - datetime.timedelta(hours=1), "ws02": NOW - datetime.timedelta(days=10)}
UPDATES = [
    {"title": "KB5001", "approval": "approved", "critical": False, "installs": {"ws01": "installed", "ws02": "needed"}},
    {"title": "KB5002", "approval": "notapproved", "critical": True, "installs": {"ws01": "failed"}},
]


def state_xml():
    lines = ["<updateserver>"]
    for name, sync in COMPUTERS.items():
        lines.append("<computer name=%s lastsync=%s/>" % (quoteattr(name), quoteattr(sync.isoformat())))
    for update in UPDATES:
        lines.append("<update title=%s approval=%s critical=%s>" % (quoteattr(update["title"]), quoteattr(update["approval"]), quoteattr(str(update["critical"]).lower())))
        for computer, state in update["installs"].items():
            lines.append("<install computer=%s state=%s/>" % (quoteattr(computer), quoteattr(state)))
        lines.append("</update>")
    lines.append("</updateserver>")
    return "\n".join(lines).encode()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlparse(self.path).path != "/updateserver/state":
            return self.answer(404, b"<error>not found</error>")
        self.answer(200, state_xml())

    def answer(self, code, data):
        self.send_response(code)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    server = HTTPServer(("127.0.0.1", parser.parse_args().port), Handler)
    print("listening %d" % server.server_address[1], flush=True)
    server.serve_forever()
