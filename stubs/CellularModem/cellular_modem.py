#!/usr/bin/env python3
"""Stand-in for the rover's cellular module, a Cinterion PH8-P (a serial device, not available here).

Answers on one end of a socat pseudo-terminal pair the AT commands that the Cinterion driver of
016 ZalriVia.GnssPositioning (CellularModule/Cinterion.cs) sends while it brings the module up:
identification (ATI1), interface and USB allocation, the setup line, IMEI, SIM PIN state, ICCID,
IMSI, own number and MNC length. Commands are ended by CR; the module echoes them once ATE1 has
been received and answers in the usual form: CR LF, the information lines, a blank line and OK.
Commands it does not know are answered with OK.

    socat pty,raw,echo=0,link=/tmp/ttyModemHost pty,raw,echo=0,link=/tmp/ttyModemDevice &
    python3 cellular_modem.py /tmp/ttyModemDevice --seconds 60

The driver opens /tmp/ttyModemHost. The script stops after --seconds.
"""
import argparse
import os
import select
import time

IDENTIFICATION = ['Cinterion', 'PH8-P', 'REVISION 03.001', 'A-REVISION 01.000.02']
IMEI = '351234567890123'
ICCID = '89410123456789012345'
IMSI = '228011234567890'
NUMBER = '+41790000000'


def swapped(digits):
    """The ICCID as the SIM file holds it: nibbles swapped, padded with F."""
    if len(digits) % 2:
        digits += 'F'
    return ''.join(digits[i + 1] + digits[i] for i in range(0, len(digits), 2))


ANSWERS = {
    'ATI1': IDENTIFICATION,
    'AT^SQPORT?': ['^SQPORT: Application'],
    'AT^SDPORT?': ['^SDPORT: 6'],
    'AT+CGSN': [IMEI],
    'AT+CPIN?': ['+CPIN: READY'],
    'AT+CRSM=176,12258,0,0,10': ['+CRSM: 144,0,"{0}"'.format(swapped(ICCID))],
    'AT+CIMI': [IMSI],
    'AT+CNUM': ['+CNUM: ,"{0}",145'.format(NUMBER)],
    'AT+CRSM=176,28589,0,0,4': ['+CRSM: 144,0,"00000002"'],
}


def answer(command, echo):
    lines = ANSWERS.get(command.upper(), [])
    reply = (command + '\r') if echo else ''
    reply += '\r\n'
    if lines:
        reply += '\r\n'.join(lines) + '\r\n\r\n'
    return (reply + 'OK\r\n').encode('ascii')


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('device')
    parser.add_argument('--seconds', type=float, default=60)
    args = parser.parse_args()
    end = time.time() + args.seconds
    port = os.open(args.device, os.O_RDWR | os.O_NOCTTY)
    echo = False
    pending = b''
    try:
        while time.time() < end:
            ready, _, _ = select.select([port], [], [], 0.2)
            if not ready:
                continue
            pending += os.read(port, 1024)
            while b'\r' in pending:
                line, pending = pending.split(b'\r', 1)
                command = line.decode('ascii', 'replace').strip()
                if not command:
                    continue
                reply = answer(command, echo)
                if command.upper() == 'ATE1':
                    echo = True
                elif command.upper() == 'ATE0':
                    echo = False
                os.write(port, reply)
    finally:
        os.close(port)


if __name__ == '__main__':
    main()
