#!/usr/bin/env python3
"""Stand-in for the remote Windows servers that 042 (failover cluster) and 087 (VM-management server) reach through
PowerShell remoting: servers that command other machines and are not rebuilt.

The PowerShell stand-in (stubs/System.Management.Automation, Remoting.cs) POSTs each pipeline to
http://HOST:PORT/wsman as <pipeline><command text=".." script="true|false"><parameter name="..">value</parameter>
</command>...</pipeline>, with the credential as HTTP Basic authentication. This host checks the credential (else 401),
runs the commands as one pipeline in a fresh session, with a small interpreter for the script forms the sensors send
(statements split by ';', if/else, $variables and $_, quoted strings, comparisons, sub-pipelines in parentheses,
script blocks), and answers <objects><object>text</object> or <object><property name="..">value</property></object>
</objects>, or HTTP 500 <error>message</error>. The cmdlets answer from the state held below: two cluster shared
volumes with their partitions, two VM hosts with one disk volume each, two VMs, the registry values and the modules.
Start: python3 psremoting_host.py [--bind 127.0.0.1] [--port 5985] [--user DOMAIN\\admin] [--password secret]
(port 0 picks a free one; prints "listening on PORT").
"""
import argparse, base64, re
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree
from xml.sax.saxutils import escape, quoteattr

SETUP = r"HKLM:\SOFTWARE\Microsoft\Microsoft System Center Virtual Machine Manager Server\Setup"
INSTALL = "C:\\Program Files\\Microsoft System Center 2012 R2\\Virtual Machine Manager\\"
REGISTRY = {SETUP.lower(): {"ProductVersion": "3.2.7510.0", "InstallPath": INSTALL}}
VMM = ["Get-VMMServer", "Get-SCVMMServer", "Get-VM", "Get-VMHost", "Get-VMHostVolume"]
MODULES = {"failoverclusters": ["Get-ClusterSharedVolume"], (INSTALL + "bin\\psModules\\virtualmachinemanager").lower(): VMM,
           "microsoft.systemcenter.virtualmachinemanager": VMM}
GB = 1024 ** 3


def csv(number, size, free):
    partition = {"_type": "Microsoft.FailoverClusters.PowerShell.ClusterDiskPartitionInfo",
                 "Name": "\\\\?\\Volume{5e7c2a10-000%d-4d0e-9a1b-00155d010203}\\" % number, "Size": size,
                 "FreeSpace": free, "UsedSpace": size - free, "PercentFree": round(100.0 * free / size, 2)}
    info = {"_type": "Microsoft.FailoverClusters.PowerShell.ClusterSharedVolumeInfo", "FaultState": "NoFaults",
            "FriendlyVolumeName": "C:\\ClusterStorage\\Volume%d" % number, "Partition": partition,
            "PartitionName": partition["Name"], "MaintenanceMode": False, "RedirectedAccess": False}
    return {"_type": "Microsoft.FailoverClusters.PowerShell.ClusterSharedVolume", "Name": "Cluster Disk %d" % number,
            "State": "Online", "OwnerNode": "node%d" % number, "SharedVolumeInfo": [info]}


def host(number, cpu, total, available_mb, volume, capacity, free):
    name = "hv%02d" % number
    return {"_type": "Microsoft.SystemCenter.VirtualMachineManager.Host", "ID": "6f1d2c3b-0000-4a5e-8b7c-00000000000%d" % number,
            "Name": name, "FullyQualifiedDomainName": name + ".lab.local", "OverallState": "OK",
            "CommunicationState": "Responding", "CpuUtilization": cpu, "TotalMemory": total,
            "AvailableMemory": available_mb, "ClusterNodeStatus": "Running", "VirtualServerState": "Running",
            "ComputerState": "Responding", "HostCluster": "" if number == 2 else "hvcluster.lab.local",
            "DiskVolumes": [{"_type": "Microsoft.SystemCenter.VirtualMachineManager.HostVolume", "Name": volume,
                             "Capacity": capacity, "FreeSpace": free, "VolumeLabel": "Data%d" % number}]}


def vm(number, name, status, on_host, cpu, read, write):
    return {"_type": "Microsoft.SystemCenter.VirtualMachineManager.VM", "ID": "9a8b7c6d-0000-4e5f-a1b2-00000000000%d" % number,
            "Name": name, "Status": status, "HostName": on_host["Name"], "ObjectType": "VM", "PerfCPUUtilization": cpu,
            "PerfDiskBytesRead": read, "PerfDiskBytesWrite": write}


CSVS = [csv(1, 1024 * GB, 384 * GB), csv(2, 512 * GB, 128 * GB)]
HOSTS = [host(1, 12, 64 * GB, 16384, "C:\\", 500 * 10 ** 9, 125 * 10 ** 9),
         host(2, 37, 128 * GB, 98304, "D:\\", 2 * 10 ** 12, 1500 * 10 ** 9)]
VMS = [vm(1, "web01", "Running", HOSTS[0], 23, 1048576, 524288), vm(2, "db01", "PowerOff", HOSTS[1], 0, 0, 0)]


class PSError(Exception):
    pass


class Version(tuple):
    def __str__(self):
        return ".".join(str(p) for p in self)


class Formatted(list):
    """Lines of Format-List output, turned into text by Out-String."""


def prop(obj, name):
    if isinstance(obj, dict):
        for key, value in obj.items():
            if key.lower() == name.lower():
                return value
    return None


def text(value):
    if value is None:
        return ""
    if isinstance(value, bool):
        return str(value)
    if isinstance(value, Formatted):
        return "".join(line + "\r\n" for line in value)
    if isinstance(value, dict):
        return value.get("_type", "System.Management.Automation.PSCustomObject")
    if isinstance(value, list):
        return "{" + ", ".join(text(v) for v in value) + "}"
    return str(value)


def items(value):
    return value if isinstance(value, list) else [] if value is None else [value]


def same(a, b):
    return text(a).lower() == text(b).lower()


def compare(op, left, right):
    if isinstance(left, str):
        left, right = left.lower(), text(right).lower()
    elif isinstance(left, (int, float)) and isinstance(right, str):
        right = float(right)
    if op in ("-eq", "-ne"):
        return (left == right) == (op == "-eq")
    return {"-ge": left >= right, "-gt": left > right, "-le": left <= right, "-lt": left < right}[op]


def truthy(value):
    return any(truthy(v) for v in value) if isinstance(value, list) else bool(value)


class Block:
    def __init__(self, source):
        self.source = source


class Session:
    """One runspace: variables and imported commands; runs scripts and commands."""

    def __init__(self):
        self.variables, self.commands = {}, {"import-module", "add-pssnapin", "get-itemproperty", "select-object",
                                              "select", "where-object", "where", "foreach-object", "sort-object",
                                              "sort", "format-list", "fl", "out-string", "out-null", "new-object"}

    # ---- parsing and running of script text ----
    def run(self, source, pipeline_input=()):
        self.src, self.pos, saved = source, 0, self.variables.get("input")
        self.variables["input"] = list(pipeline_input)
        output = []
        while True:
            self.skip(";\n\r")
            if self.pos >= len(self.src) or self.peek() == "}":
                break
            output += self.statement()
        self.variables["input"] = saved
        return output

    def peek(self, n=1):
        return self.src[self.pos:self.pos + n]

    def skip(self, also=""):
        while self.pos < len(self.src) and (self.src[self.pos] in " \t" + also):
            self.pos += 1

    def word(self):
        m = re.compile(r"[^\s|;(){},'\"=]+").match(self.src, self.pos)
        self.pos = m.end() if m else self.pos
        return m.group(0) if m else ""

    def statement(self):
        self.skip()
        if re.match(r"if\s*\(", self.src[self.pos:], re.I):
            self.pos = self.src.index("(", self.pos) + 1
            condition = self.pipeline()
            self.expect(")")
            then_block, else_block = self.block(), None
            self.skip(" \n\r")
            if self.src[self.pos:self.pos + 4].lower() == "else":
                self.pos += 4
                else_block = self.block()
            chosen = then_block if truthy(condition) else else_block
            return self.sub(chosen.source) if chosen else []
        m = re.compile(r"\$(\w+)\s*(\+\+|=(?!=))").match(self.src, self.pos)
        if m:
            self.pos = m.end()
            name = m.group(1).lower()
            if m.group(2) == "++":
                self.variables[name] = (self.variables.get(name) or 0) + 1
            else:
                value = self.pipeline()
                self.variables[name] = value[0] if len(value) == 1 else value
            return []
        return self.pipeline()

    def sub(self, source):
        state = (self.src, self.pos)
        try:
            return self.run(source, self.variables.get("input") or [])
        finally:
            self.src, self.pos = state

    def expect(self, char):
        self.skip(" \n\r")
        if self.peek() != char:
            raise PSError("Missing '%s' at position %d of the script." % (char, self.pos))
        self.pos += 1

    def block(self):
        self.skip(" \n\r")
        self.expect("{")
        start, depth = self.pos, 1
        while depth:
            if self.pos >= len(self.src):
                raise PSError("Missing closing '}' in statement block.")
            c = self.src[self.pos]
            if c in "'\"":
                self.string()
                continue
            depth += {"{": 1, "}": -1}.get(c, 0)
            self.pos += 1
        return Block(self.src[start:self.pos - 1])

    def pipeline(self):
        values = None
        while True:
            self.skip()
            c = self.peek()
            if c and (c.isalpha() or c in "%?"):
                values = self.command(values or [])
            else:
                values = items(self.expression())
            self.skip()
            if self.peek() != "|":
                return values
            self.pos += 1

    def command(self, pipeline_input):
        name = self.word()
        named, positional = {}, []
        while True:
            self.skip()
            c = self.peek()
            if not c or c in "|;)}\n\r":
                break
            if c == "-" and re.match(r"-[A-Za-z]", self.peek(2)):
                self.pos += 1
                key = self.word().lower()
                self.skip()
                nxt = self.peek()
                named[key] = True if (not nxt or nxt in "|;)}\n\r" or re.match(r"-[A-Za-z]", self.peek(2))) else self.argument()
            else:
                positional.append(self.argument())
        return self.invoke(name, named, positional, pipeline_input)

    def argument(self):
        values = [self.primary(bare=True)]
        while True:
            self.skip()
            if self.peek() != ",":
                return values[0] if len(values) == 1 else values
            self.pos += 1
            self.skip()
            values.append(self.primary(bare=True))

    def expression(self):
        left = self.sum()
        m = re.compile(r"-(eq|ne|ge|gt|le|lt)\b", re.I).match(self.src, self.pos)
        if not m:
            return left
        self.pos = m.end()
        return compare(m.group(0).lower(), left, self.sum())

    def sum(self):
        value = self.argument()
        while True:
            self.skip()
            if self.peek() != "+":
                return value
            self.pos += 1
            right = self.argument()
            numbers = all(isinstance(v, (int, float)) for v in (value, right))
            value = value + right if numbers else text(value) + text(right)

    def string(self):
        quote, out = self.src[self.pos], []
        self.pos += 1
        while self.pos < len(self.src):
            c = self.src[self.pos]
            self.pos += 1
            if c == "`" and quote == '"':
                out.append({"n": "\n", "r": "\r", "t": "\t", "0": "\0"}.get(self.src[self.pos], self.src[self.pos]))
                self.pos += 1
            elif c == quote or (quote == "'" and c in "\u2018\u2019\u201a\u201b") or (quote == '"' and c in "\u201c\u201d\u201e"):
                if self.peek() == c:
                    out.append(c)
                    self.pos += 1
                else:
                    return "".join(out)
            else:
                out.append(c)
        raise PSError("The string is missing the terminator: %s." % quote)

    def primary(self, bare=False):
        self.skip()
        c = self.peek()
        if c in ("'", '"'):
            return self.string()
        if c == "(":
            self.pos += 1
            value = self.pipeline()
            self.expect(")")
            return value[0] if len(value) == 1 else value
        if c == "{":
            return self.block()
        if c == "$":
            self.pos += 1
            m = re.compile(r"\w+|_").match(self.src, self.pos)
            self.pos = m.end()
            value = self.variables.get(m.group(0).lower())
            while self.peek() == ".":
                self.pos += 1
                member = self.word()
                value = [prop(v, member) for v in value] if isinstance(value, list) else prop(value, member)
            return value
        if re.match(r"\d", c):
            number = self.word()
            return int(number) if number.isdigit() else float(number)
        if bare:
            return self.word()
        raise PSError("Unexpected token '%s' in expression or statement." % self.src[self.pos:self.pos + 20])

    # ---- commands ----
    def invoke(self, name, named, positional, pipeline_input):
        def param(*names, position=None):
            for key, value in named.items():
                if any(n.lower().startswith(key) for n in names):
                    return value
            return positional[position] if position is not None and position < len(positional) else None

        lname = name.lower()
        if lname not in (c.lower() for c in self.commands):
            raise PSError("The term '%s' is not recognized as the name of a cmdlet, function, script file, or "
                          "operable program." % name)
        if lname in ("import-module", "add-pssnapin"):
            module = text(param("Name", position=0)).lower()
            if module not in MODULES:
                raise PSError("The specified module '%s' was not loaded because no valid module file was found in any "
                              "module directory." % param("Name", position=0))
            self.commands.update(MODULES[module])
            return []
        if lname == "get-itemproperty":
            key = REGISTRY.get(text(param("Path", position=0)).lower())
            if key is None:
                raise PSError("Cannot find path '%s' because it does not exist." % param("Path", position=0))
            names = items(param("Name", position=1)) or list(key)
            return [{n: key[n] for n in key if any(same(n, w) for w in names)}]
        if lname == "new-object":
            type_name, args = text(param("TypeName", position=0)), items(param("ArgumentList", position=1))
            if type_name.lower() not in ("version", "system.version"):
                raise PSError("Cannot find type [%s]: verify that the assembly containing this type is loaded." % type_name)
            parts = text(args[0]).split(".") if len(args) == 1 else args
            return [Version(int(p) for p in parts)]
        if lname in ("select-object", "select"):
            names, expand = items(param("Property", position=0)), param("ExpandProperty")
            out = []
            for obj in pipeline_input:
                if expand is None:
                    out.append({n: prop(obj, n) for n in names})
                    continue
                for inner in items(prop(obj, expand)):
                    if isinstance(inner, dict):
                        inner = dict(inner, **{n: prop(obj, n) for n in names})
                    out.append(inner)
            return out
        if lname in ("where-object", "where", "foreach-object"):
            block, out = param("FilterScript", "Process", position=0), []
            for obj in pipeline_input:
                self.variables["_"] = obj
                result = self.sub(block.source)
                out += result if lname == "foreach-object" else [obj] if truthy(result) else []
            return out
        if lname in ("sort-object", "sort"):
            keys = items(param("Property", position=0))
            return sorted(pipeline_input, key=lambda o: [text(prop(o, k)).lower() if not isinstance(prop(o, k), (int, float)) else prop(o, k) for k in keys])
        if lname in ("format-list", "fl"):
            return [self.format_list(pipeline_input, items(param("Property", position=0)))]
        if lname == "out-string":
            lines, pending = [], []
            for obj in list(pipeline_input) + [None]:
                if isinstance(obj, dict):
                    pending.append(obj)
                    continue
                lines += self.format_list(pending, [])
                pending = []
                lines += obj if isinstance(obj, Formatted) else [] if obj is None else [text(obj)]
            return ["".join(line + "\r\n" for line in lines)]
        if lname == "out-null":
            return []
        if lname in ("get-vmmserver", "get-scvmmserver"):
            return [{"_type": "Microsoft.SystemCenter.VirtualMachineManager.Remoting.ServerConnection",
                     "Name": text(param("ComputerName", position=0)), "Port": 8100}]
        if lname == "get-clustersharedvolume":
            wanted = param("Name", position=0)
            return [c for c in CSVS if wanted is None or same(c["Name"], wanted)]
        if lname == "get-vmhost":
            wanted, hid = param("ComputerName", position=0), param("ID")
            return [h for h in HOSTS if (wanted is None or same(h["Name"], wanted) or same(h["FullyQualifiedDomainName"], wanted))
                    and (hid is None or same(h["ID"], hid))]
        if lname == "get-vm":
            wanted, vid, on = param("Name", position=0), param("ID"), named.get("vmhost")
            on_names = [text(prop(h, "Name") if isinstance(h, dict) else h) for h in items(on)]
            return [v for v in VMS if (wanted is None or same(v["Name"], wanted)) and (vid is None or same(v["ID"], vid))
                    and ("vmhost" not in named or any(same(v["HostName"], n) for n in on_names))]
        if lname == "get-vmhostvolume":
            wanted, on = param("Name", position=0), param("VMHost")
            on_names = [text(prop(h, "Name") if isinstance(h, dict) else h) for h in items(on)]
            return [vol for h in HOSTS if on is None or any(same(h["Name"], n) or same(h["FullyQualifiedDomainName"], n) for n in on_names)
                    for vol in h["DiskVolumes"] if wanted is None or same(vol["Name"], wanted)]
        raise PSError("The command '%s' is not available on this host." % name)

    @staticmethod
    def format_list(objects, names):
        lines = ["", ""]
        for obj in objects:
            if not isinstance(obj, dict):
                lines += [text(obj), ""]
                continue
            keys = [k for k in obj if k != "_type" and (not names or any(same(k, n) for n in names))]
            keys.sort(key=lambda k: next((i for i, n in enumerate(names) if same(k, n)), 0))
            width = max([len(k) for k in keys] or [0])
            lines += ["%s : %s" % (k.ljust(width), text(obj[k])) for k in keys] + [""]
        return Formatted(lines + ["", ""] if objects else [])


def serialize(value):
    body = escape(text(value)) if not isinstance(value, dict) else "".join(
        "<property name=%s>%s</property>" % (quoteattr(k), escape(text(v))) for k, v in value.items() if k != "_type")
    return "<object>%s</object>" % body.replace("\r", "&#13;")


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path.rstrip("/").lower() != args.path.lower():
            return self.answer(404, "<error>No WSMan endpoint at %s</error>" % escape(self.path))
        auth = self.headers.get("Authorization", "")
        user, _, password = base64.b64decode(auth[6:]).decode("utf-8").partition(":") if auth.startswith("Basic ") else ("", "", None)
        if user.lower() != args.user.lower() or password != args.password:
            return self.answer(401, "<error>Access is denied.</error>")
        request = ElementTree.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        session, values = Session(), []
        try:
            for command in request.findall("command"):
                if command.get("script") == "true":
                    values = session.run(command.get("text"), values)
                else:
                    named = {p.get("name").lower(): p.text if p.text is not None else True for p in command.findall("parameter")}
                    values = session.invoke(command.get("text"), named, [], values)
        except (PSError, LookupError, ValueError, TypeError, AttributeError) as error:
            return self.answer(500, "<error>%s</error>" % escape(str(error)))
        self.answer(200, "<objects>%s</objects>" % "".join(serialize(v) for v in values))

    def answer(self, status, body):
        data = body.encode("utf-8")
        self.send_response(status)
        if status == 401:
            self.send_header("WWW-Authenticate", 'Basic realm="WSMan"')
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *_):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--bind", default="127.0.0.1")
    parser.add_argument("--port", type=int, default=5985)
    parser.add_argument("--path", default="/wsman")
    parser.add_argument("--user", default="LAB\\admin")
    parser.add_argument("--password", default="secret")
    args = parser.parse_args()
    server = ThreadingHTTPServer((args.bind, args.port), Handler)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()
