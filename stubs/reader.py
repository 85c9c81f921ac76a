#!/usr/bin/env python3
"""Stand-in for the RFID tag reader (a device), for running and testing the program here.

It opens a pseudo-terminal for each link it offers (the cable's USB serial port, the Bluetooth
serial link, or both), lists them in the Windows serial map of Mono's registry store
($MONO_REGISTRY_PATH/LocalMachine/hardware/devicemap/serialcomm/values.xml) as \\Device\\VCP0 and
\\Device\\BthModem0, and answers the reader protocol of ../shared/DESIGN.md on each, but only while
the program has set the link to the reader's baud rate (the pty's termios speed); at another rate
it answers noise. Its sessions
live in memory, read at start from a data file (reader.txt beside this file); uploads replace a
session's tags, and an UPGRADE file becomes the version that the reader reports.

    python3 stubs/reader.py --baud 115200 --links cable,bt
"""
import argparse
import datetime
import os
import pty
import select
import signal
import sys
import termios

HERE = os.path.dirname(os.path.abspath(__file__))
NAMES = {"cable": "\\Device\\VCP0", "bt": "\\Device\\BthModem0"}


class Reader:
    def __init__(self, data_file):
        self.info = {}
        self.sessions = []  # [header fields, tag lines]
        for line in open(data_file):
            key, _, value = line.rstrip("\n").partition(" ")
            if key == "SESSION":
                self.sessions.append([value.split(","), []])
            elif key == "TAG":
                self.sessions[-1][1].append(value)
            elif key and not key.startswith("#"):
                self.info[key] = value

    def session(self, session_id):
        for header, tags in self.sessions:
            if header[0] == session_id:
                return header, tags
        return None, None

    def answer(self, line):
        """Answers one command line: a list of lines, or a (kind, count) read to follow."""
        cmd, _, arg = line.partition(" ")
        if cmd == "AUTH":
            return ["OK"]
        if cmd in ("VER", "RFVER", "BTVER", "SN", "DISPFMT"):
            # A query that its data file gives no line for goes unanswered.
            return [self.info[cmd]] if cmd in self.info else []
        if cmd in ("DATE", "TIME"):
            try:
                datetime.datetime.strptime(arg, "%Y/%m/%d" if cmd == "DATE" else "%H:%M:%S")
                return ["OK"]
            except ValueError:
                return ["DISABLED"]
        if cmd == "SESSIONS":
            return [",".join(h[:2] + [str(len(t))] + h[3:]) for h, t in self.sessions] + ["END"]
        if cmd == "TAGS":
            return (self.session(arg)[1] or []) + ["END"]
        if cmd in ("UPLOAD", "UPGRADE"):
            name, _, count = arg.rpartition(" ")
            return (cmd, name, int(count))
        return ["ERROR"]

    def upload(self, session_id, lines):
        header, tags = self.session(session_id)
        if header is None:
            return "FAIL"
        new_tags = []
        for line in lines:
            f = line.split(",")
            when = datetime.datetime.strptime(f[1], "%Y%m%d%H%M%S").strftime("%Y/%m/%d %H:%M:%S")
            new_tags.append(",".join([f[0], when] + f[2:6]))
        tags[:] = new_tags
        return "OK"

    def upgrade(self, name, data):
        """Takes a firmware file and reports the version it names; an empty one is refused."""
        stem = name.rsplit(".", 1)[0]
        if not data:
            return "FAIL"
        if name.endswith(".bin") and "-" in stem:
            self.info["BTVER"] = stem.split("-", 1)[1]
        elif stem.split("_")[0] == self.info.get("VER", "").split("_")[0]:
            self.info["VER"] = stem
        elif stem.split("_")[0] == self.info.get("RFVER", "").split("_")[0]:
            self.info["RFVER"] = stem
        else:
            return "FAIL"
        return "OK"


class Link:
    def __init__(self, reader, baud):
        self.reader = reader
        self.speed = getattr(termios, "B%d" % baud)
        self.master, self.slave = pty.openpty()  # the slave stays open so the master never reads EIO
        self.path = os.ttyname(self.slave)
        self.buffer = b""
        self.pending = None  # (kind, name, count, collected) of an UPLOAD or UPGRADE

    def feed(self, data):
        if termios.tcgetattr(self.master)[5] != self.speed:
            # At another rate the reader can't read the line and answers ERROR, which the
            # program in turn receives as noise.
            self.buffer = b""
            self.pending = None
            os.write(self.master, bytes(b ^ 0xA5 for b in b"ERROR\r\n") * data.count(b"\n"))
            return
        self.buffer += data
        while True:
            if self.pending and self.pending[0] == "UPGRADE":
                kind, name, count, _ = self.pending
                if len(self.buffer) < count:
                    return
                self.send([self.reader.upgrade(name, self.buffer[:count])])
                self.buffer = self.buffer[count:]
                self.pending = None
                continue
            if b"\n" not in self.buffer:
                return
            raw, self.buffer = self.buffer.split(b"\n", 1)
            line = raw.decode("latin-1").strip()
            if self.pending:
                self.pending[3].append(line)
                if len(self.pending[3]) == self.pending[2]:
                    self.send([self.reader.upload(self.pending[1], self.pending[3])])
                    self.pending = None
                continue
            if not line:
                continue
            reply = self.reader.answer(line)
            if isinstance(reply, tuple):
                self.pending = reply + ([],)
                if reply[0] == "UPLOAD" and reply[2] == 0:
                    self.send([self.reader.upload(reply[1], [])])
                    self.pending = None
            else:
                self.send(reply)

    def send(self, lines):
        os.write(self.master, "".join(l + "\r\n" for l in lines).encode("latin-1"))


def write_map(registry, links):
    folder = os.path.join(registry, "LocalMachine", "hardware", "devicemap", "serialcomm")
    os.makedirs(folder, exist_ok=True)
    values = "".join('<value name="%s"\ntype="string">%s</value>\n' % (NAMES[k], l.path) for k, l in links.items())
    with open(os.path.join(folder, "values.xml"), "w") as f:
        f.write("<values>\n" + values + "</values>\n")


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--baud", type=int, default=115200, help="the reader's baud rate")
    parser.add_argument("--links", default="cable", help="cable, bt or cable,bt")
    parser.add_argument("--data", default=os.path.join(HERE, "reader.txt"))
    parser.add_argument("--registry", default=os.environ.get("MONO_REGISTRY_PATH"))
    args = parser.parse_args()
    if not args.registry:
        sys.exit("reader.py: set MONO_REGISTRY_PATH or --registry")

    reader = Reader(args.data)
    links = {name: Link(reader, args.baud) for name in args.links.split(",")}
    write_map(args.registry, links)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(" ".join("%s=%s" % (k, l.path) for k, l in links.items()), flush=True)
    try:
        by_fd = {l.master: l for l in links.values()}
        while True:
            for fd in select.select(list(by_fd), [], [])[0]:
                by_fd[fd].feed(os.read(fd, 4096))
    finally:
        write_map(args.registry, {})


if __name__ == "__main__":
    main()
