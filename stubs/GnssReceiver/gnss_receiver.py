#!/usr/bin/env python3
"""Stand-in for the GNSS receiver of the rover (a serial device, not available here).

Plays the receiver's data output on one end of a socat pseudo-terminal pair: the NMEA sentences
or SBF blocks of a recording (the rover simulator's recording in 016
ZalriVia.GnssPositioning/Resources by default), one epoch a second, over and over, the way the
parsers of 016 (GnssReceiver/NmeaParser.cs, SbfParser.cs) read them.

    socat pty,raw,echo=0,link=/tmp/ttyGnssHost pty,raw,echo=0,link=/tmp/ttyGnssDevice &
    python3 gnss_receiver.py /tmp/ttyGnssDevice --format nmea --seconds 60

The program opens /tmp/ttyGnssHost. With --port PORT instead of a device (0: a free port, printed first), the receiver's data
output is served on that loopback TCP port, as the receiver offers it on its network connection
(the data parser of 016 connects there by host name and port; each connection gets the data from
the first epoch). The script stops after --seconds.
"""
import argparse
import os
import socket
import threading
import time

HERE = os.path.dirname(os.path.realpath(__file__))
RESOURCES = os.path.join(HERE, '..', '..', '016_ZalriViaGnssPositioning', 'Resources')


def nmea_epochs(path):
    """Groups the sentences of a recording by epoch: each GGA starts one."""
    with open(path, 'rb') as file:
        text = file.read().decode('utf-8-sig')
    epochs, current = [], []
    for line in text.splitlines():
        if not line:
            continue
        if line[3:6] == 'GGA' and current:
            epochs.append(current)
            current = []
        current.append((line + '\r\n').encode('ascii'))
    if current:
        epochs.append(current)
    return [b''.join(epoch) for epoch in epochs]


def sbf_epochs(path):
    """Splits a recording into its blocks: '$@', CRC, id, length, then length - 8 bytes."""
    with open(path, 'rb') as file:
        data = file.read()
    blocks, index = [], 0
    while index + 8 <= len(data):
        length = int.from_bytes(data[index + 6:index + 8], 'little')
        blocks.append(data[index:index + length])
        index += length
    return blocks


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('device', nargs='?')
    parser.add_argument('--port', type=int)
    parser.add_argument('--format', choices=['nmea', 'sbf'], default='nmea')
    parser.add_argument('--file')
    parser.add_argument('--seconds', type=float, default=60)
    args = parser.parse_args()
    default = os.path.join(RESOURCES, 'GnssRoverSimulatorData.' + args.format)
    epochs = (nmea_epochs if args.format == 'nmea' else sbf_epochs)(args.file or default)
    end = time.time() + args.seconds
    if args.port is None:
        port = os.open(args.device, os.O_RDWR | os.O_NOCTTY)
        try:
            play(epochs, lambda data: os.write(port, data), end)
        finally:
            os.close(port)
        return
    listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind(('127.0.0.1', args.port))
    listener.listen(5)
    listener.settimeout(0.5)
    print(listener.getsockname()[1], flush=True)
    while time.time() < end:
        try:
            connection, _ = listener.accept()
        except socket.timeout:
            continue
        threading.Thread(target=serve, args=(connection, epochs, end), daemon=True).start()
    listener.close()


def serve(connection, epochs, end):
    try:
        play(epochs, connection.sendall, end)
    except OSError:
        pass
    finally:
        connection.close()


def play(epochs, write, end):
    """Writes one epoch a second, from the first, over and over, until the end time."""
    index = 0
    while time.time() < end:
        write(epochs[index % len(epochs)])
        index += 1
        time.sleep(1)

if __name__ == '__main__':
    main()
