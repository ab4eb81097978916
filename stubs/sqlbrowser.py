#!/usr/bin/env python3
"""Stand-in for the SQL Server Browser service (UDP port 1434) of db1...db8.vmsdata.example.

Usage: sqlbrowser.py ADDRESS:SERVER:INSTANCE:PORT ...
Binds port 1434 on each ADDRESS given; answers the request 3 with the records of every instance
given for that address, and the request 4 (an instance name and a 0) with that instance's record."""
import selectors
import socket
import sys

given = {}
for arg in sys.argv[1:]:
    address, server, instance, port = arg.split(":")
    given.setdefault(address, []).append((server, instance, port))


def answer(request, instances):
    if request[:1] == b"\x04":
        name = request[1:].rstrip(b"\0").decode().upper()
        instances = [i for i in instances if i[1].upper() == name]
    elif request[:1] != b"\x03":
        return None
    text = "".join(f"ServerName;{s};InstanceName;{i};IsClustered;No;Version;15.0.2000.5;tcp;{p};;"
                   for s, i, p in instances).encode()
    return b"\x05" + len(text).to_bytes(2, "little") + text if text else None


selector = selectors.DefaultSelector()
for address, instances in given.items():
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind((address, 1434))
    selector.register(sock, selectors.EVENT_READ, instances)
print("listening", flush=True)
while True:
    for key, _ in selector.select():
        request, peer = key.fileobj.recvfrom(4096)
        reply = answer(request, key.data)
        if reply:
            key.fileobj.sendto(reply, peer)
