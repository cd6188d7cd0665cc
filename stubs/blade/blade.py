#!/usr/bin/env python3
"""Blade stand-in (a plain stand-in for the device, not part of the program).

Opens a pseudo-terminal, links LINKPATH to its slave end and serves the program's serial protocol
from memory: power state, device info, picture and play list memory, startup settings, a firmware
image and a bootloader version. Nothing is kept after it ends.

    python3 stubs/blade/blade.py LINKPATH [--pn TR-16A|TR-32B]

Frames (all lengths little-endian, checksum = byte sum mod 256 of everything after the start byte):
    request: 0xA5, command, length (2), payload, checksum
    reply:   0x5A, status,  length (2), payload, checksum
Status: 0 ok, 1 bad checksum, 2 rejected (unknown command or bad argument), 3 blade is off.
Info, pictures, play list and startup settings need the blade on; the bootloader commands (version,
firmware) answer in any state. A firmware image starts with its version name (8 bytes, NUL-padded).
"""
import argparse
import os
import pty
import select
import signal
import sys
import termios
import tty

TURN_ON, TURN_OFF, GET_INFO, GET_BOOTLOADER = 0x01, 0x02, 0x10, 0x11
READ_PICTURE, WRITE_PICTURE, READ_PLAYLIST, WRITE_PLAYLIST = 0x20, 0x21, 0x30, 0x31
READ_STARTUP, WRITE_STARTUP, READ_FIRMWARE, WRITE_FIRMWARE = 0x40, 0x41, 0x50, 0x51
OK, BAD_CHECKSUM, REJECTED, OFF = 0, 1, 2, 3

# part number: (rows, picture slots, platform id, firmware version)
BLADES = {"TR-16A": (16, 32, 1, "FW01.20"), "TR-32B": (32, 16, 2, "FW02.05")}
COLUMNS = 512
PLAYLIST_SIZE = 4096


class Blade:
    def __init__(self, pn, serial, battery_mv, direction):
        rows, slots, platform, version = BLADES[pn]
        self.pn, self.serial, self.battery_mv, self.direction = pn, serial, battery_mv, direction
        self.platform = platform
        self.bootloader = platform
        self.picture_size = rows * COLUMNS // 8
        self.pictures = [bytes(self.picture_size) for _ in range(slots)]
        self.playlist = bytes(PLAYLIST_SIZE)
        # idle scan effect, low voltage threshold (0.1 V), start drawing from (0 up, 1 down),
        # synchro angle (2 bytes)
        self.startup = bytes([1, 66, 0, 0, 0])
        self.firmware = version.encode().ljust(8, b"\0") + bytes(i % 251 for i in range(8184))
        self.on = False

    def info(self):
        version = self.firmware[:8].split(b"\0")[0]
        return (self.pn.encode().ljust(8, b"\0")[:8] + self.serial.encode().ljust(8, b"\0")[:8]
                + self.battery_mv.to_bytes(2, "little") + bytes([self.direction, self.platform])
                + version.ljust(8, b"\0"))

    def handle(self, command, payload):
        """Returns (status, reply payload)."""
        if command == TURN_ON:
            self.on = True
            return OK, b""
        if command == TURN_OFF:
            self.on = False
            return OK, b""
        if command == GET_BOOTLOADER:
            return OK, bytes([self.bootloader])
        if command == READ_FIRMWARE:
            return OK, self.firmware
        if command == WRITE_FIRMWARE:
            if not payload:
                return REJECTED, b""
            self.firmware = bytes(payload)
            return OK, b""
        if command not in (GET_INFO, READ_PICTURE, WRITE_PICTURE, READ_PLAYLIST, WRITE_PLAYLIST,
                           READ_STARTUP, WRITE_STARTUP):
            return REJECTED, b""
        if not self.on:
            return OFF, b""
        if command == GET_INFO:
            return OK, self.info()
        if command == READ_PICTURE:
            if len(payload) != 1 or payload[0] >= len(self.pictures):
                return REJECTED, b""
            return OK, self.pictures[payload[0]]
        if command == WRITE_PICTURE:
            if len(payload) < 1 or payload[0] >= len(self.pictures) or len(payload) - 1 > self.picture_size:
                return REJECTED, b""
            self.pictures[payload[0]] = bytes(payload[1:]).ljust(self.picture_size, b"\0")
            return OK, b""
        if command == READ_PLAYLIST:
            return OK, self.playlist
        if command == WRITE_PLAYLIST:
            if len(payload) != PLAYLIST_SIZE:
                return REJECTED, b""
            self.playlist = bytes(payload)
            return OK, b""
        if command == READ_STARTUP:
            return OK, self.startup
        if len(payload) != len(self.startup):
            return REJECTED, b""
        self.startup = bytes(payload)
        return OK, b""


def frame(status, payload):
    body = bytes([status]) + len(payload).to_bytes(2, "little") + payload
    return b"\x5a" + body + bytes([sum(body) % 256])


def serve(blade, master):
    buffer = bytearray()
    while True:
        select.select([master], [], [])
        try:
            buffer += os.read(master, 65536)
        except OSError:
            continue
        while True:
            start = buffer.find(0xA5)
            if start < 0:
                buffer.clear()
                break
            del buffer[:start]
            if len(buffer) < 4:
                break
            length = buffer[2] + buffer[3] * 256
            if len(buffer) < length + 5:
                break
            command, payload, checksum = buffer[1], bytes(buffer[4:4 + length]), buffer[4 + length]
            if sum(buffer[1:4 + length]) % 256 != checksum:
                reply = frame(BAD_CHECKSUM, b"")
            else:
                reply = frame(*blade.handle(command, payload))
            del buffer[:length + 5]
            view = memoryview(reply)
            while view:
                select.select([], [master], [])
                view = view[os.write(master, view):]


def main():
    parser = argparse.ArgumentParser(description="Blade stand-in on a pseudo-terminal.")
    parser.add_argument("link", help="path of the symlink to the pseudo-terminal (the program's PortName)")
    parser.add_argument("--pn", default="TR-16A", choices=sorted(BLADES), help="part number")
    parser.add_argument("--serial", default="00012345", help="serial number (8 characters)")
    parser.add_argument("--battery", type=float, default=7.4, help="battery voltage")
    parser.add_argument("--direction", choices=["up", "down"], default="up", help="rotate direction")
    args = parser.parse_args()

    blade = Blade(args.pn, args.serial, int(round(args.battery * 1000)), 0 if args.direction == "up" else 1)
    master, slave = pty.openpty()
    tty.setraw(slave, termios.TCSANOW)  # no echo, no line editing
    # the slave stays open here, so the master does not fail while the program has the port closed
    link = os.path.abspath(args.link)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("blade %s on %s -> %s" % (args.pn, link, os.ttyname(slave)), flush=True)
    serve(blade, master)


if __name__ == "__main__":
    main()
