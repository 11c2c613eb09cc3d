#!/usr/bin/python3
# Device stand-in: it plays the IP, VIP and 3G series devices that IPDiscovery finds and commands,
# hardware that this machine does not have. stubs/lab runs it in its own network namespace.
# It answers searches and acts on commands by UDP on each class's port, and serves FTP uploads for
# each device on that device's IP address (Debian's python3-pyftpdlib), one folder per device.
# Usage: device.py DEVICES_FILE FTP_ROOT READY_FILE
import json
import logging
import os
import select
import socket
import sys
import threading

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

# The program's default ports (src/Properties/Settings.settings)
PORTS = {"IP": 20001, "VIP": 20002, "3G": 20003}
# The zero-terminated text fields of a search answer, in the order ParseNetworkDiscovery reads them
TEXT_FIELDS = ("description", "ua", "product", "firmware", "mode", "ssid", "radio", "dhp")
BROADCAST_MAC = b"\xff" * 6


def mac_bytes(device):
    return bytes(int(part, 16) for part in device["mac"].split(":"))


def search_answer(device):
    body = mac_bytes(device) + bytes([device["option"]]) + socket.inet_aton(device["ip"])
    for field in TEXT_FIELDS:
        body += str(device[field]).encode() + b"\0"
    return bytes([1, min(len(body), 255)]) + body


def serve_ftp(devices, ftp_root):
    servers = []
    for device in devices:
        folder = os.path.join(ftp_root, device["mac"].replace(":", "-"))
        os.makedirs(folder, exist_ok=True)
        authorizer = DummyAuthorizer()
        authorizer.add_anonymous(folder, perm="elradfmw")
        handler = type("DeviceHandler", (FTPHandler,), {
            "authorizer": authorizer,
            "on_file_received": lambda self, path, mac=device["mac"]: print("%s: received %s" % (mac, path), flush=True),
        })
        servers.append(FTPServer((device["ip"], 21), handler))
        print("%s: FTP at ftp://%s/ keeps uploads in %s" % (device["mac"], device["ip"], folder), flush=True)
    # All servers share one IOLoop, so serving one of them serves them all.
    logging.basicConfig(level=logging.WARNING)
    threading.Thread(target=servers[0].serve_forever, kwargs={"handle_exit": False}, daemon=True).start()


def handle(sock, cls, devices, data, sender, last_search):
    if len(data) < 10 or data[:2] != b"\x70\x63":
        return
    code, length, target = data[2], data[3], data[4:10]
    if code == 0:
        last_search[cls] = sender
        for device in devices:
            sock.sendto(search_answer(device), sender)
        return
    for device in devices:
        mac = mac_bytes(device)
        if target not in (mac, BROADCAST_MAC):
            continue
        if code == 4:
            print("%s: reboot" % device["mac"], flush=True)
        elif code == 0x80:
            print("%s: flash LEDs" % device["mac"], flush=True)
        elif code == 2 and length == 0x06:
            print("%s: DHCP enabled" % device["mac"], flush=True)
        elif code == 2 and length == 0x12 and len(data) >= 22:
            device["ip"] = socket.inet_ntoa(data[10:14])
            print("%s: static IP %s mask %s gateway %s" % (device["mac"], device["ip"],
                  socket.inet_ntoa(data[14:18]), socket.inet_ntoa(data[18:22])), flush=True)
        else:
            continue
        if code == 2:
            # The acknowledgement goes to the command's sender and to the listener of the last search.
            ok = bytes([3, 8]) + mac + b"OK"
            for address in {sender, last_search.get(cls, sender)}:
                sock.sendto(ok, address)


def main():
    devices_file, ftp_root, ready_file = sys.argv[1:4]
    with open(devices_file) as f:
        devices = json.load(f)
    serve_ftp(devices, ftp_root)

    sockets = {}
    for cls, port in PORTS.items():
        sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        sock.setsockopt(socket.SOL_SOCKET, socket.SO_BROADCAST, 1)
        sock.bind(("0.0.0.0", port))
        sockets[sock] = cls
        print("%s devices: %d on UDP port %d" % (cls, sum(d["class"] == cls for d in devices), port), flush=True)
    open(ready_file, "w").close()

    last_search = {}
    while True:
        readable, _, _ = select.select(list(sockets), [], [])
        for sock in readable:
            data, sender = sock.recvfrom(2048)
            cls = sockets[sock]
            handle(sock, cls, [d for d in devices if d["class"] == cls], data, sender, last_search)


if __name__ == "__main__":
    main()
