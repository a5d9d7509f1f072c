#!/usr/bin/env python3
"""SQL Server stand-in for the LORVOLIA database utilities (not a database).

Speaks just enough TDS 7.4 on 127.0.0.1 for System.Data.SqlClient under Mono: PRELOGIN without
encryption, LOGIN7 with a SQL login, and SQL batches. It holds databases of tables of rows, loaded
from a JSON data file ({"Database": {"Table": [[value, ...], ...]}}), and answers only the
statements that DatabaseUtility sends:
  BACKUP DATABASE [db] TO DISK = N'path'     writes db's tables to the file ('\\' is a separator)
  RESTORE DATABASE [db] FROM DISK = N'path'  replaces db's tables with a file that BACKUP wrote
  SELECT * FROM [INFORMATION_SCHEMA].[TABLES] as ts WHERE ts.TABLE_TYPE='BASE TABLE'
  DELETE FROM [table]                         empties the table, giving its row count
Anything else is a SQL error. Each statement and what was done is printed.

Usage: python3 tds_server.py PORT DATAFILE   (stops on SIGTERM/Ctrl+C, or when its parent ends)
"""
import json, os, re, socketserver, struct, sys, threading, time

DATABASES = {}
LOCK = threading.Lock()
BACKUP_MARK = "LORVOLIA stand-in backup"


def log(text):
    print(text, flush=True)


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status=0, count=0, command=0):
    return b"\xfd" + struct.pack("<HHQ", status, command, count)


def error(message, number=50000):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("STANDIN") + b_varchar("") + struct.pack("<i", 1)
    return b"\xaa" + struct.pack("<H", len(body)) + body + done(0x02)


def table_result(columns, rows):
    collation = b"\x09\x04\xd0\x00\x34"
    out = b"\x81" + struct.pack("<H", len(columns))
    for name in columns:
        out += struct.pack("<IH", 0, 0x08) + b"\xe7" + struct.pack("<H", 512) + collation + b_varchar(name)
    for row in rows:
        out += b"\xd1"
        for value in row:
            data = str(value).encode("utf-16-le")
            out += struct.pack("<H", len(data)) + data
    return out + done(0x10, len(rows), 0xC1)


def disk_path(path):
    return path.replace("''", "'").replace("\\", "/")


def run_sql(database, sql):
    sql = sql.strip().rstrip(";").strip()
    m = re.fullmatch(r"BACKUP DATABASE \[((?:[^\]]|\]\])+)\] TO DISK = N'((?:[^']|'')*)'", sql, re.I)
    if m:
        name, path = m.group(1).replace("]]", "]"), disk_path(m.group(2))
        with LOCK:
            if name not in DATABASES:
                return error("Database '%s' does not exist." % name, 911), "error: no database " + name
            try:
                with open(path, "w") as f:
                    json.dump({"format": BACKUP_MARK, "database": name, "tables": DATABASES[name]}, f)
            except OSError as e:
                return error("Cannot open backup device '%s': %s" % (path, e), 3201), "error: " + str(e)
        return done(), "backed up %s to %s" % (name, path)
    m = re.fullmatch(r"RESTORE DATABASE \[((?:[^\]]|\]\])+)\] FROM DISK = N'((?:[^']|'')*)'", sql, re.I)
    if m:
        name, path = m.group(1).replace("]]", "]"), disk_path(m.group(2))
        try:
            with open(path) as f:
                backup = json.load(f)
            if backup.get("format") != BACKUP_MARK:
                raise ValueError("not a backup of this server")
        except (OSError, ValueError, AttributeError) as e:
            return error("Cannot restore from '%s': %s" % (path, e), 3201), "error: " + str(e)
        with LOCK:
            DATABASES[name] = backup["tables"]
        return done(), "restored %s from %s" % (name, path)
    if re.fullmatch(r"SELECT \* FROM \[INFORMATION_SCHEMA\]\.\[TABLES\] as ts WHERE ts\.TABLE_TYPE='BASE TABLE'", sql, re.I):
        with LOCK:
            rows = [[database, "dbo", table, "BASE TABLE"] for table in DATABASES.get(database, {})]
        return table_result(["TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE"], rows), "listed %d tables" % len(rows)
    m = re.fullmatch(r"DELETE FROM \[((?:[^\]]|\]\])+)\]", sql, re.I)
    if m:
        table = m.group(1).replace("]]", "]")
        with LOCK:
            tables = DATABASES.get(database, {})
            if table not in tables:
                return error("Invalid object name '%s'." % table, 208), "error: no table " + table
            count = len(tables[table])
            tables[table] = []
        return done(0x10, count, 0xC4), "deleted %d rows from %s" % (count, table)
    return error("The stand-in does not support this statement.", 40000), "error: unsupported"


class Session(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, payload = None, b""
        while True:
            header = self.read_exact(8)
            if header is None:
                return None, None
            kind, status, length = header[0], header[1], struct.unpack(">H", header[2:4])[0]
            payload += self.read_exact(length - 8) or b""
            if status & 0x01:
                return kind, payload

    def read_exact(self, count):
        data = b""
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, kind, payload):
        size = 4096 - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            status = 0x01 if number == len(chunks) else 0x00
            self.request.sendall(struct.pack(">BBHHBB", kind, status, len(chunk) + 8, 0, number % 256, 0) + chunk)

    def handle(self):
        database = ""
        while True:
            kind, payload = self.read_message()
            if kind is None:
                return
            if kind == 0x12:  # PRELOGIN: version, encryption not supported, instance, thread id, MARS off
                options = [(0, b"\x0f\x00\x07\xd0\x00\x00"), (1, b"\x02"), (2, b"\x00"), (3, b"\x00\x00\x00\x00"), (4, b"\x00")]
                offset, head, data = 5 * len(options) + 1, b"", b""
                for token, value in options:
                    head += struct.pack(">BHH", token, offset + len(data), len(value))
                    data += value
                self.send(0x04, head + b"\xff" + data)
            elif kind == 0x10:  # LOGIN7: the database is the login's Initial Catalog
                offset, length = struct.unpack("<HH", payload[68:72])
                database = payload[offset:offset + 2 * length].decode("utf-16-le")
                with LOCK:
                    known = database in DATABASES
                log("login to database [%s]" % database)
                if not known:
                    self.send(0x04, error("Cannot open database \"%s\" requested by the login." % database, 4060))
                    return
                ack = b"\x01" + b"\x74\x00\x00\x04" + b_varchar("Microsoft SQL Server") + b"\x0f\x00\x07\xd0"
                env = b"\x01" + b_varchar(database) + b_varchar("master")
                self.send(0x04, b"\xad" + struct.pack("<H", len(ack)) + ack + b"\xe3" + struct.pack("<H", len(env)) + env + done())
            elif kind == 0x01:  # SQL batch: ALL_HEADERS (its first 4 bytes are its length), then the text
                headers = struct.unpack("<I", payload[:4])[0]
                sql = payload[headers:].decode("utf-16-le")
                reply, what = run_sql(database, sql)
                log("[%s] %s\n  -> %s" % (database, sql, what))
                self.send(0x04, reply)
            elif kind == 0x06:  # attention
                self.send(0x04, done(0x20))
            else:
                self.send(0x04, error("Unsupported request.", 40001))


def watch_parent(parent):
    while os.getppid() == parent:
        time.sleep(1)
    os._exit(0)


def main():
    port, datafile = int(sys.argv[1]), sys.argv[2]
    with open(datafile) as f:
        DATABASES.update(json.load(f))
    threading.Thread(target=watch_parent, args=(os.getppid(),), daemon=True).start()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", port), Session)
    server.daemon_threads = True
    log("SQL Server stand-in on 127.0.0.1:%d with %s" % (port, ", ".join(DATABASES)))
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
