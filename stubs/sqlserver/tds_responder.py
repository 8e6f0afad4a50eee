#!/usr/bin/env python3
# Stands in for SQL Server and its Browser service on this machine (127.0.0.1 only): a small
# TDS responder for the catalog queries of the SQL discovery plug-in (SQLDiscovery's DiscoverDatabase).
# Usage: tds_responder.py <data file>   (stubs/sqlserver/databases.txt)
# - Browser: answers an instance-name query on UDP 1434 with the instance's TCP port.
# - Each INSTANCE line of the data file gets a TCP listener on its port; a connection is refused
#   while the instance's service (MSSQLSERVER or MSSQL$<name>) is not Running in the services
#   stand-in's state folder ($CC_SERVICES_DIR). No encryption; any login is accepted.
# - A batch may be "use [db]" or "SELECT col, ... FROM sys.databases | sys.database_files |
#   sys.filegroups" (the last two for the current database); rows come from the FILE lines.
#   Prints "ready" once every port is bound.
import os, re, socket, struct, sys, threading

HOST = "127.0.0.1"
INSTANCES, FILES = {}, []

def load(path):
    for line in open(path, encoding="utf-8"):
        f = line.rstrip("\r\n").split("\t")
        if f[0] == "INSTANCE":
            INSTANCES[f[1]] = (int(f[2]), f[3])
        elif f[0] == "FILE":
            FILES.append(dict(zip(("inst", "db", "fg", "name", "physical_name", "type_desc"), f[1:])))

def running(inst):
    svc = "MSSQLSERVER" if inst == "MSSQLSERVER" else "MSSQL$" + inst
    try:
        with open(os.path.join(os.environ.get("CC_SERVICES_DIR", ""), svc.lower())) as f:
            return f.read().split()[0] == "Running"
    except (OSError, IndexError):
        return False

def bvar(s):
    b = s.encode("utf-16-le")
    return bytes([len(s)]) + b

def envchange(kind, new, old=""):
    body = bytes([kind]) + bvar(new) + bvar(old)
    return b"\xe3" + struct.pack("<H", len(body)) + body

def done(status=0, count=0):
    return b"\xfd" + struct.pack("<HHQ", status, 0xC1, count)

def error(num, msg, inst):
    body = struct.pack("<iBB", num, 1, 16) + struct.pack("<H", len(msg)) + msg.encode("utf-16-le") \
        + bvar(inst) + bvar("") + struct.pack("<i", 1)
    return b"\xaa" + struct.pack("<H", len(body)) + body + done(0x02)

def rows(cols, data):
    out = b"\x81" + struct.pack("<H", len(cols))
    for c in cols:   # NVARCHAR(4000), nullable
        out += struct.pack("<IH", 0, 1) + b"\xe7" + struct.pack("<H", 8000) + b"\x09\x04\xd0\x00\x34" + bvar(c)
    for r in data:
        out += b"\xd1"
        for c in cols:
            v = r[c].encode("utf-16-le")
            out += struct.pack("<H", len(v)) + v
    return out + done(0x10, len(data))

def view(name, inst, db):
    mine = [f for f in FILES if f["inst"] == inst]
    if name == "sys.databases":
        return [{"name": d} for d in dict.fromkeys(f["db"] for f in mine)]
    mine = [f for f in mine if f["db"] == db]
    if name == "sys.database_files":
        return mine
    if name == "sys.filegroups":
        fgs = dict((f["fg"], "FILESTREAM_DATA_FILEGROUP" if f["type_desc"] == "FILESTREAM" else "ROWS_FILEGROUP")
                   for f in mine if f["fg"] != "-")
        return [{"name": k, "type_desc": v} for k, v in fgs.items()]
    return None

def batch(sql, inst, state):
    m = re.match(r"\s*use\s+\[?([^\]\s]+)\]?\s*;?\s*$", sql, re.I)
    if m:
        if not any(f["inst"] == inst and f["db"] == m.group(1) for f in FILES):
            return error(911, "Database '%s' does not exist." % m.group(1), inst)
        old, state["db"] = state["db"], m.group(1)
        return envchange(1, state["db"], old) + done()
    m = re.match(r"\s*select\s+(.+?)\s+from\s+(sys\.\w+)\s*;?\s*$", sql, re.I | re.S)
    data = view(m.group(2).lower(), inst, state["db"]) if m else None
    if data is None:
        return error(102, "Statement not supported by this stand-in.", inst)
    cols = [c.strip() for c in m.group(1).split(",")]
    known = set(data[0]) if data else {"name", "physical_name", "type_desc"}
    bad = [c for c in cols if c not in known]
    if bad:
        return error(207, "Invalid column name '%s'." % bad[0], inst)
    return rows(cols, data)

def read_msg(conn):
    kind, payload = None, b""
    while True:
        hdr = b""
        while len(hdr) < 8:
            chunk = conn.recv(8 - len(hdr))
            if not chunk:
                return None, None
            hdr += chunk
        kind, status, length = hdr[0], hdr[1], struct.unpack(">H", hdr[2:4])[0]
        body = b""
        while len(body) < length - 8:
            chunk = conn.recv(length - 8 - len(body))
            if not chunk:
                return None, None
            body += chunk
        payload += body
        if status & 1:
            return kind, payload

def send(conn, data, size=4096):
    for i in range(0, max(len(data), 1), size - 8):
        part = data[i:i + size - 8]
        last = 1 if i + size - 8 >= len(data) else 0
        conn.sendall(struct.pack(">BBHHBB", 4, last, len(part) + 8, 0, 1, 0) + part)

def serve(conn, inst):
    version = INSTANCES[inst][1]
    major, minor, build = (int(x) for x in version.split(".")[:3])
    state = {"db": "master"}
    with conn:
        while running(inst):   # a stopped service drops its connections
            kind, payload = read_msg(conn)
            if kind is None:
                return
            if kind == 0x12:   # PRELOGIN: version, encryption not supported, instance ok, no MARS
                opts = [(0, struct.pack(">BBHH", major, minor, build, 0)), (1, b"\x02"), (2, b"\x00"), (4, b"\x00")]
                off, head, data = 5 * len(opts) + 1, b"", b""
                for o, v in opts:
                    head += struct.pack(">BHH", o, off + len(data), len(v))
                    data += v
                send(conn, head + b"\xff" + data)
            elif kind == 0x10:   # LOGIN7
                tds = payload[4:8]
                prog = "Microsoft SQL Server"
                ack = b"\x01" + tds[::-1] + bvar(prog) + bytes([major, minor, build >> 8, build & 0xff])
                send(conn, envchange(1, "master") + envchange(4, "4096", "4096")
                     + b"\xad" + struct.pack("<H", len(ack)) + ack + done())
            elif kind == 0x01:   # SQL batch, after the ALL_HEADERS block
                skip = struct.unpack("<I", payload[:4])[0]
                send(conn, batch(payload[skip:].decode("utf-16-le"), inst, state))
            elif kind == 0x06:   # attention
                send(conn, done(0x20))
            else:
                send(conn, error(102, "Request type not supported by this stand-in.", inst))

def listen(inst):
    s = socket.socket()
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind((HOST, INSTANCES[inst][0]))
    s.listen(8)
    def loop():
        while True:
            conn, _ = s.accept()
            threading.Thread(target=serve, args=(conn, inst), daemon=True).start()
    return loop

def browser(u):
    while True:
        req, addr = u.recvfrom(1024)
        name = req[1:].split(b"\x00")[0].decode("ascii", "replace").upper()
        name = next((i for i in INSTANCES if i.upper() == name), None)   # names are case-insensitive
        if req[:1] == b"\x04" and name and running(name):
            txt = "ServerName;%s;InstanceName;%s;IsClustered;No;Version;%s;tcp;%d;;" % (
                socket.gethostname(), name, INSTANCES[name][1], INSTANCES[name][0])
            u.sendto(b"\x05" + struct.pack("<H", len(txt)) + txt.encode("ascii"), addr)

if __name__ == "__main__":
    load(sys.argv[1])
    for loop in [listen(i) for i in INSTANCES]:   # every port is bound before "ready"
        threading.Thread(target=loop, daemon=True).start()
    udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    udp.bind((HOST, 1434))
    print("ready", flush=True)
    browser(udp)
