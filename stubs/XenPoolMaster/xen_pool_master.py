#!/usr/bin/env python3
"""Stand-in for a hypervisor pool master (a server that commands other machines; not rebuilt).

Answers the XML-RPC calls that the XenAPI stub makes (session login/logout, VM and host get_all and
get_record) and GET /rrd_updates, all from the state held in a JSON file:
  {"users": {"root": "pw"},
   "hosts": [{"uuid": "...", "name_label": "...", "metrics": {"cpu0": 0.5}}],
   "vms": [{"uuid": "...", "name_label": "...", "power_state": "Running", "resident_on": "<host uuid>",
            "is_a_template": false, "is_control_domain": false, "metrics": {"memory": [1024, 2048]}}]}
A metric is one value or a list of samples that the rows go through in turn.
Start: python3 xen_pool_master.py STATE.json [PORT]   (127.0.0.1, port 80 by default; the sensor
builds /rrd_updates URLs from the host address, so hosts report "127.0.0.1", plus ":PORT" off port 80).
"""
import json, sys, time, uuid
from urllib.parse import urlparse, parse_qs
from xmlrpc.server import SimpleXMLRPCServer, SimpleXMLRPCRequestHandler
from xml.sax.saxutils import escape

STEP = 5
state = json.load(open(sys.argv[1]))
port = int(sys.argv[2]) if len(sys.argv) > 2 else 80
address = "127.0.0.1" if port == 80 else "127.0.0.1:%d" % port
sessions = set()
ref = lambda u: "OpaqueRef:" + u
ok = lambda v: {"Status": "Success", "Value": v}
fail = lambda *e: {"Status": "Failure", "ErrorDescription": list(e)}


def login_with_password(user, password, version=None):
    if state["users"].get(user) != password:
        return fail("SESSION_AUTHENTICATION_FAILED", user, "Authentication failure")
    s = ref(str(uuid.uuid4()))
    sessions.add(s)
    return ok(s)


def logout(s):
    sessions.discard(s)
    return ok("")


def vm_record(vm):
    return {"uuid": vm["uuid"], "name_label": vm["name_label"], "power_state": vm.get("power_state", "Halted"),
            "is_a_template": vm.get("is_a_template", False), "is_control_domain": vm.get("is_control_domain", False),
            "resident_on": ref(vm["resident_on"]) if vm.get("power_state") == "Running" else "OpaqueRef:NULL"}


def host_record(h):
    vms = [ref(v["uuid"]) for v in state["vms"] if v.get("resident_on") == h["uuid"] and v.get("power_state") == "Running"]
    return {"uuid": h["uuid"], "name_label": h["name_label"], "address": address, "resident_VMs": vms}


def calls(kind, record):
    def get_all(s):
        return ok([ref(o["uuid"]) for o in state[kind]]) if s in sessions else fail("SESSION_INVALID", s)

    def get_record(s, r):
        if s not in sessions:
            return fail("SESSION_INVALID", s)
        found = [o for o in state[kind] if ref(o["uuid"]) == r]
        return ok(record(found[0])) if found else fail("HANDLE_INVALID", kind, r)
    return get_all, get_record


def rrd_updates(query):
    """Export of every running VM's metrics (and the hosts' with host=true) from start to now."""
    end = int(time.time()) // STEP * STEP
    start = max(int(query.get("start", [end - 600])[0]), end - 86400)
    columns = []
    objs = [("vm", v) for v in state["vms"] if v.get("power_state") == "Running"]
    if query.get("host", ["false"])[0] == "true":
        objs += [("host", h) for h in state["hosts"]]
    for kind, o in objs:
        for name, samples in sorted(o.get("metrics", {}).items()):
            samples = samples if isinstance(samples, list) else [samples]
            columns += [("AVERAGE:%s:%s:%s" % (kind, o["uuid"], name), samples),
                        ("MAX:%s:%s:%s" % (kind, o["uuid"], name), [max(samples)] * len(samples))]
    times = list(range(end, start - 1, -STEP))
    rows = "".join("<row><t>%d</t>%s</row>" % (t, "".join("<v>%s</v>" % repr(float(c[1][i % len(c[1])])) for c in columns))
                   for i, t in enumerate(times))
    legend = "".join("<entry>%s</entry>" % escape(c[0]) for c in columns)
    return ("<xport><meta><start>%d</start><step>%d</step><end>%d</end><rows>%d</rows><columns>%d</columns>"
            "<legend>%s</legend></meta><data>%s</data></xport>" % (times[-1] if times else start, STEP, end, len(times), len(columns), legend, rows))


class Handler(SimpleXMLRPCRequestHandler):
    rpc_paths = ("/", "/RPC2")

    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        if url.path != "/rrd_updates":
            self.send_error(404)
        elif query.get("session_id", [""])[0] not in sessions:
            self.send_error(401)
        else:
            body = rrd_updates(query).encode()
            self.send_response(200)
            self.send_header("Content-Type", "text/xml")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)


server = SimpleXMLRPCServer(("127.0.0.1", port), Handler, logRequests=False, allow_none=True)
server.register_function(login_with_password, "session.login_with_password")
server.register_function(logout, "session.logout")
for kind, cls, record in (("vms", "VM", vm_record), ("hosts", "host", host_record)):
    get_all, get_record = calls(kind, record)
    server.register_function(get_all, cls + ".get_all")
    server.register_function(get_record, cls + ".get_record")
print("listening %d" % port, flush=True)
server.serve_forever()
