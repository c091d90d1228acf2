#!/usr/bin/env python3
"""Stand-in for an NTRIP caster (a correction server on the internet, not available here).

Serves one mountpoint on a loopback port the way the NTRIP client of 016 ZalriVia.GnssPositioning
(Ntrip/NtripClient.cs) logs on: a GET of the mountpoint with Basic authorization is answered with
"ICY 200 OK" and an RTCM 3 stream; a GET of another mountpoint gets the source-table; wrong
credentials get "401 Unauthorized". The stream carries, once a second, a message 1005 (reference
station ARP) and a message 1013 (system parameters), each framed with its CRC-24Q; with
--format cmr it carries a CMR message 1 (reference station coordinates) instead, framed with STX,
status, type 0x93, length, its additive checksum and ETX. The station's ECEF position in metres is
--position x,y,z. Lines the client sends (its GGA position) are read and ignored.

    python3 ntrip_caster.py --port 2101 --mountpoint TEST --user user --password pass --seconds 60

With --port 0 a free port is chosen; the port is printed on the first line of the output. The
caster stops after --seconds.
"""
import argparse
import base64
import socket
import struct
import threading
import time


def crc24q(data):
    crc = 0
    for byte in data:
        crc ^= byte << 16
        for _ in range(8):
            crc <<= 1
            if crc & 0x1000000:
                crc ^= 0x1864CFB
    return crc & 0xFFFFFF


class BitWriter:
    def __init__(self):
        self.value = 0
        self.bits = 0

    def put(self, value, bits):
        self.value = (self.value << bits) | (value & ((1 << bits) - 1))
        self.bits += bits

    def bytes(self):
        pad = (-self.bits) % 8
        value = self.value << pad
        return value.to_bytes((self.bits + pad) // 8, 'big')


def frame(payload):
    header = bytes([0xD3, (len(payload) >> 8) & 0x03, len(payload) & 0xFF])
    body = header + payload
    return body + crc24q(body).to_bytes(3, 'big')


def message_1005(station, x, y, z):
    w = BitWriter()
    w.put(1005, 12)
    w.put(station, 12)
    w.put(0, 6)          # ITRF realisation year
    w.put(1, 1)          # GPS
    w.put(1, 1)          # GLONASS
    w.put(0, 1)          # Galileo
    w.put(0, 1)          # reference station indicator
    w.put(round(x * 10000), 38)
    w.put(0, 1)          # single receiver oscillator
    w.put(0, 1)          # reserved
    w.put(round(y * 10000), 38)
    w.put(0, 2)          # quarter cycle indicator
    w.put(round(z * 10000), 38)
    return frame(w.bytes())


def message_1013(station, when):
    mjd = (when // 86400) + 40587
    w = BitWriter()
    w.put(1013, 12)
    w.put(station, 12)
    w.put(mjd, 16)
    w.put(when % 86400, 17)
    w.put(0, 5)          # no message announcements
    w.put(18, 8)         # leap seconds
    return frame(w.bytes())


def cmr_reference_coordinates(station, x, y, z):
    """CMR message 1: station id, epoch, motion state and the ECEF coordinates in millimetres."""
    data = bytearray(25)
    data[0] = station & 0x1F
    data[1] = 1 << 5
    for index, value in ((6, x), (12, y), (18, z)):
        field = (round(value * 1000) & ((1 << 34) - 1)) << 14
        data[index:index + 6] = field.to_bytes(6, 'big')
    body = bytes([0x00, 0x93, len(data)]) + bytes(data)
    return b'\x02' + body + bytes([sum(body) & 0xFF, 0x03])


def serve(connection, args):
    connection.settimeout(5)
    request = b''
    while b'\r\n\r\n' not in request:
        chunk = connection.recv(1024)
        if not chunk:
            return
        request += chunk
    lines = request.decode('ascii', 'replace').split('\r\n')
    parts = lines[0].split(' ')
    mountpoint = parts[1].lstrip('/') if len(parts) > 1 else ''
    authorization = ''
    for line in lines[1:]:
        if line.lower().startswith('authorization: basic '):
            authorization = line[len('authorization: basic '):].strip()
    if mountpoint != args.mountpoint:
        table = 'STR;{0};{0};RTCM 3.1;1005(1),1013(1);2;GPS+GLO;SNIP;CHE;47.38;8.54;1;0;sNTRIP;none;B;N;500;\r\n'.format(args.mountpoint)
        connection.sendall(('SOURCETABLE 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {0}\r\n\r\n{1}ENDSOURCETABLE\r\n'
                            .format(len(table), table)).encode('ascii'))
        return
    expected = base64.b64encode('{0}:{1}'.format(args.user, args.password).encode('ascii')).decode('ascii')
    if args.user and authorization != expected:
        connection.sendall(b'HTTP/1.0 401 Unauthorized\r\n\r\n')
        return
    connection.sendall(b'ICY 200 OK\r\n\r\n')
    connection.settimeout(0.1)
    x, y, z = (float(value) for value in args.position.split(','))
    while time.time() < args.end:
        now = int(time.time())
        if args.format == 'cmr':
            connection.sendall(cmr_reference_coordinates(args.station, x, y, z))
        else:
            connection.sendall(message_1005(args.station, x, y, z) + message_1013(args.station, now))
        deadline = time.time() + 1
        while time.time() < deadline:
            try:
                if not connection.recv(1024):
                    return
            except socket.timeout:
                pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=2101)
    parser.add_argument('--mountpoint', default='TEST')
    parser.add_argument('--user', default='')
    parser.add_argument('--password', default='')
    parser.add_argument('--station', type=int, default=512)
    parser.add_argument('--format', choices=['rtcm3', 'cmr'], default='rtcm3')
    parser.add_argument('--position', default='4278387.5634,635620.6879,4672340.3578')
    parser.add_argument('--seconds', type=float, default=60)
    args = parser.parse_args()
    args.end = time.time() + args.seconds
    listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind(('127.0.0.1', args.port))
    listener.listen(5)
    listener.settimeout(0.5)
    print(listener.getsockname()[1], flush=True)
    while time.time() < args.end:
        try:
            connection, _ = listener.accept()
        except socket.timeout:
            continue
        threading.Thread(target=lambda c=connection: (serve(c, args), c.close()), daemon=True).start()
    listener.close()


if __name__ == '__main__':
    main()
