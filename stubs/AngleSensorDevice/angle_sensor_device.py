#!/usr/bin/env python3
"""Stand-in for the angle sensors on the serial bus (RS-485 through an FTDI adapter).

Plays the sensors' side of the frames 017 ZalriVia.MachineSensors encodes and decodes
(SensorSystem.cs): a position byte, the message type in three bytes, the sensor identifier in two
bytes, the parameters and a CRC-16 of all that, COBS-stuffed and closed by a 0 byte. Run it on one
end of a socat pseudo-terminal pair and point the program at the other end:

    socat pty,raw,echo=0,link=/tmp/ttySensorHost pty,raw,echo=0,link=/tmp/ttySensorDevice &
    python3 angle_sensor_device.py /tmp/ttySensorDevice --seconds 120

Each simulated sensor announces itself, sends its bus voltage, answers information requests with
its information and its stored calibration table, streams tilt or angles in the format it was set
to, acknowledges orientation changes, takes calibration points and receives firmware images
window by window. The boom, arm and bucket sensors sit on their joint's side: their tilt lies in
the X-Y plane (as axis 1 of the calibration table) and their angles carry the joint's angle as
roll. Each tilt frame is followed by a gyro frame with the sensor's rates since the last one
(0 while it stands still), which the program pairs with the tilt for its pitch, roll and tilt
bucket angles. It stops after --seconds.

With --angles FILE it takes the angles it sends from FILE, read again before each stream (ten
times a second) while it runs: a line "NAME DEGREES" each, NAME one of pitch, roll (the base
sensor), boom, arm, bucket (the joints' angles) and tilt (the tilt bucket sensor's pitch), e.g.
"boom 12.5"; other lines, and a missing file, leave the angles as they are.
"""
import argparse
import math
import os
import select
import struct
import termios
import time
import tty

# Message types (SensorMessageType.cs)
TILT = 0xFF00
CHAIN_IDENTIFICATION = 0xFF01
GYRO = 0xFF02
SHOCK = 0xFF04
ENVIRONMENTAL = 0xFF03
BUS_VOLTAGE = 0xFF0B
SENSOR_INFO = 0xFF0C
CALIBRATION_COMMAND = 0xFF0D
CALIBRATION_POINT_VALUES = 0xFF0E
SENSOR_INFO_REQUEST = 0xFF0F
EVENT_COMMAND_PARAMETER = 0xFF10
CALCULATED_ANGLES = 0xFF11
SYSTEM_TEST = 0xFF14
SYSTEM_TEST_ACK = 0xFF15
FIRMWARE_NOTIFICATION = 0x1FF0E
FIRMWARE_PACKET = 0x1FF0F
FIRMWARE_PACKET_REQUEST = 0x1FF10

# EventId.cs
UPDATE_ORIENTATION = 1
ACKNOWLEDGE_ORIENTATION = 2
UPDATE_DATA_FORMAT = 3

# DataFormat.cs
FORMAT_TILT = 1
FORMAT_ANGLES = 2
FORMAT_MIXED = 3

# --angles: a name of the file's lines, the sensor (index in default_sensors) and its angle
ANGLE_NAMES = {"pitch": (0, "pitch"), "roll": (0, "roll"), "boom": (1, "pitch"), "arm": (2, "pitch"),
               "bucket": (3, "pitch"), "tilt": (4, "pitch")}

# UpdateStatus.cs
STATUS_IN_PROGRESS = 1
STATUS_SUCCESS = 2
STATUS_FIRMWARE_CHECKSUM = 6

BROADCAST = 0xFF
CS21 = 21


def crc16(frame):
    """CRC-16 as Crc16.cs computes it: polynomial 0x8FDB, reflected, over all but the last two bytes."""
    def reverse(word, bits):
        result = 0
        for i in range(bits):
            if word & 1:
                result |= 1 << (bits - 1 - i)
            word >>= 1
        return result

    crc = 0xFFFF
    for byte in frame[:-2]:
        crc ^= reverse(byte, 8) << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x8FDB) & 0xFFFF if crc & 0x8000 else (crc << 1) & 0xFFFF
    return reverse(crc, 16) ^ 0xFFFF


def cobs_encode(data):
    out = bytearray([0])
    code_index, code = 0, 1
    for byte in data:
        if byte == 0:
            out[code_index] = code
            code_index, code = len(out), 1
            out.append(0)
        else:
            out.append(byte)
            code += 1
    out[code_index] = code
    out.append(0)
    return bytes(out)


def cobs_decode(data):
    out = bytearray()
    index = 0
    while index < len(data):
        code = data[index]
        if code == 0:
            break
        out += data[index + 1:index + code]
        index += code
        if code < 0xFF and index < len(data) and data[index] != 0:
            out.append(0)
    return bytes(out)


def frame(position, message_type, identifier, payload=b""):
    body = bytearray([position, message_type & 0xFF, (message_type >> 8) & 0xFF, (message_type >> 16) & 0xFF])
    body += struct.pack("<H", identifier) + payload + b"\0\0"
    crc = crc16(body)
    body[-2:] = struct.pack("<H", crc)
    return cobs_encode(bytes(body))


def ideal_point(index):
    """The calibration table of a sensor on a true jig (CalibrationReference.cs): index, axis, angle, x, y, z."""
    s = math.sqrt(2) / 2
    table = [
        (1, 0, 0, 1, 0), (1, 45, s, s, 0), (1, 90, 1, 0, 0), (1, 135, s, -s, 0),
        (1, 180, 0, -1, 0), (1, 225, -s, -s, 0), (1, 270, -1, 0, 0), (1, 315, -s, s, 0),
        (0, 0, 0, 0, -1), (0, 45, 0, -s, -s), (0, 90, 0, -1, 0), (0, 135, 0, -s, s),
        (0, 180, 0, 0, 1), (0, 225, 0, s, s), (0, 270, 0, 1, 0), (0, 315, 0, s, -s),
    ]
    axis, angle, x, y, z = table[index]
    return axis, angle, x, y, z


class Sensor:
    def __init__(self, node, branch, identifier, serial, firmware, pitch, roll, side=False):
        self.position = (branch << 4) | node
        # a sensor on the side of the boom, arm or bucket turns with its joint in its X-Y plane:
        # pitch is then the joint's angle, which it streams as roll (the angle the program reads)
        self.side = side
        # the program reads the base sensor's pitch as -asin(x), the tilt bucket sensor's as asin(x)
        self.x_sign = -1 if self.position == 0 else 1
        self.identifier = identifier
        self.serial = serial
        self.firmware = firmware
        self.pitch = math.radians(pitch)
        self.roll = math.radians(roll)
        self.format = FORMAT_TILT
        self.orientation = 0
        self.firmware_size = 0
        self.firmware_sum = 0
        self.firmware_words = {}
        self.window = 0
        self.previous = (self.pitch, self.roll, time.time())

    def send(self, message_type, payload=b""):
        return frame(self.position, message_type, self.identifier, payload)

    def tilt(self):
        if self.side:
            # as axis 1 of the calibration table: x = sin, y = cos of the angle
            return math.sin(self.pitch), math.cos(self.pitch), 0.0
        x = self.x_sign * math.sin(self.pitch)
        y = math.sin(self.roll) * math.cos(self.pitch)
        z = math.cos(self.roll) * math.cos(self.pitch)
        return x, y, z

    def stream(self):
        out = b""
        if self.format in (FORMAT_TILT, FORMAT_MIXED) or self.format not in (FORMAT_ANGLES,):
            out += self.send(TILT, struct.pack("<hhh", *(int(round(v * 10000)) for v in self.tilt())))
            out += self.send(GYRO, self.gyro())
        if self.format in (FORMAT_ANGLES, FORMAT_MIXED):
            pitch, roll = (0.0, self.pitch) if self.side else (self.pitch, self.roll)
            out += self.send(CALCULATED_ANGLES, struct.pack("<hh", int(round(pitch / 9.587e-05)), int(round(roll / 9.587e-05))))
        return out

    def gyro(self):
        """The rates since the last stream, in degrees a second, in the steps of GyroMeasurementsMessage."""
        pitch, roll, before = self.previous
        self.previous = (self.pitch, self.roll, time.time())
        seconds = max(self.previous[2] - before, 0.001)
        pitch_rate, roll_rate = (math.degrees(now - then) / seconds for now, then in ((self.pitch, pitch), (self.roll, roll)))
        rates = (0.0, 0.0, pitch_rate) if self.side else (roll_rate, -self.x_sign * pitch_rate, 0.0)
        step = 0.0038 if self.firmware[0] == 1 else 0.0076
        return struct.pack("<hhh", *(max(-32767, min(32767, int(round(rate / step)))) for rate in rates))

    def information(self):
        out = self.send(SENSOR_INFO, bytes([self.firmware[0], self.firmware[1]]) + struct.pack("<i", self.serial))
        for index in range(16):
            out += self.calibration_point(index)
        return out

    def calibration_point(self, index):
        axis, angle, x, y, z = ideal_point(index)
        command = self.send(CALIBRATION_COMMAND, bytes([0, index]) + struct.pack("<H", int(round(angle * 182)) & 0xFFFF) + bytes([axis]))
        values = self.send(CALIBRATION_POINT_VALUES, struct.pack("<hhh", *(int(round(v * 10000)) for v in (x, y, z))))
        return command + values

    def slots_per_word(self):
        return 2 if self.identifier == CS21 else 1

    def firmware_request(self, status, index):
        return self.send(FIRMWARE_PACKET_REQUEST, bytes([status]) + struct.pack("<I", index)[:3])

    def handle(self, message_type, payload):
        if message_type == SENSOR_INFO_REQUEST:
            return self.information()
        if message_type == EVENT_COMMAND_PARAMETER and len(payload) >= 5:
            event, data = payload[0], struct.unpack("<i", payload[1:5])[0]
            if event == UPDATE_ORIENTATION:
                self.orientation = data
                return self.send(EVENT_COMMAND_PARAMETER, bytes([ACKNOWLEDGE_ORIENTATION]) + struct.pack("<i", data))
            if event == UPDATE_DATA_FORMAT:
                self.format = data
            return b""
        if message_type == CALIBRATION_COMMAND and len(payload) >= 5:
            return self.calibration_point(payload[1] % 16)
        if message_type == SYSTEM_TEST:
            return self.send(SYSTEM_TEST_ACK, payload)
        if message_type == FIRMWARE_NOTIFICATION and len(payload) >= 5:
            if self.firmware_size:
                # The host repeats the notification until the transfer runs; the running
                # transfer goes on.
                return b""
            self.firmware_size = (payload[0] << 16) | (payload[1] << 8) | payload[2]
            self.firmware_sum = struct.unpack("<H", payload[3:5])[0]
            self.firmware_words = {}
            self.window = 0
            return self.firmware_request(STATUS_IN_PROGRESS, 0)
        if message_type == FIRMWARE_PACKET and len(payload) >= 5 and self.firmware_size:
            slot = payload[0]
            per_word = self.slots_per_word()
            if slot % per_word == 0:
                word = (self.window + slot) // per_word
                self.firmware_words[word] = payload[1:5]
            words = (self.firmware_size + 3) // 4
            window_words = [w for w in range(self.window // per_word, min(words, (self.window + 256) // per_word))]
            if all(w in self.firmware_words for w in window_words):
                # The sensor writes the window to its flash before it asks for the next one.
                time.sleep(0.3)
                self.window += 256
                if self.window // per_word >= words:
                    image = b"".join(self.firmware_words[w] for w in range(words))[:self.firmware_size]
                    status = STATUS_SUCCESS if sum(image) & 0xFFFF == self.firmware_sum else STATUS_FIRMWARE_CHECKSUM
                    self.firmware_size = 0
                    return self.firmware_request(status, self.window)
                return self.firmware_request(STATUS_IN_PROGRESS, self.window)
        return b""


def default_sensors():
    return [
        Sensor(0, 0, 805, 1001, (2, 1), 1.5, -0.5),
        Sensor(1, 0, 31525, 1002, (2, 1), 20.0, 0.0, side=True),
        Sensor(2, 0, 31525, 1003, (2, 1), -35.0, 0.0, side=True),
        Sensor(3, 0, 31525, 1004, (2, 1), 60.0, 0.0, side=True),
        Sensor(3, 1, 31525, 1005, (2, 1), 10.0, 5.0),
    ]


def read_angles(path, sensors):
    """Sets the angles the lines "NAME DEGREES" of the file give (ANGLE_NAMES)."""
    try:
        with open(path) as lines:
            for words in (line.split() for line in lines):
                try:
                    index, angle = ANGLE_NAMES[words[0]]
                    setattr(sensors[index], angle, math.radians(float(words[1])))
                except (IndexError, KeyError, ValueError):
                    pass
    except OSError:
        pass


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("port", help="the device end of the pseudo-terminal pair")
    parser.add_argument("--seconds", type=float, default=60.0, help="how long to run")
    parser.add_argument("--sensors", type=int, default=5, help="how many of the default sensors to simulate")
    parser.add_argument("--angles", help="a file of lines 'NAME DEGREES' (pitch, roll, boom, arm, bucket, tilt), read again while it runs")
    args = parser.parse_args()

    fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    termios.tcflush(fd, termios.TCIOFLUSH)
    sensors = default_sensors()[:args.sensors]
    buffer = bytearray()
    end = time.time() + args.seconds
    next_stream = next_announce = time.time()
    while time.time() < end:
        now = time.time()
        out = b""
        if now >= next_announce:
            for sensor in sensors:
                out += sensor.send(CHAIN_IDENTIFICATION) + sensor.send(BUS_VOLTAGE, struct.pack("<H", 24100))
            next_announce = now + 1.0
        if now >= next_stream:
            if args.angles:
                read_angles(args.angles, sensors)
            for sensor in sensors:
                if not sensor.firmware_size:
                    out += sensor.stream()
            next_stream = now + 0.1
        ready, _, _ = select.select([fd], [], [], 0.02)
        if ready:
            try:
                buffer += os.read(fd, 4096)
            except OSError:
                time.sleep(0.05)
        while 0 in buffer:
            end_index = buffer.index(0)
            encoded, buffer = bytes(buffer[:end_index + 1]), buffer[end_index + 1:]
            decoded = cobs_decode(encoded)
            if len(decoded) < 8 or crc16(decoded) != struct.unpack("<H", decoded[-2:])[0]:
                continue
            position = decoded[0]
            message_type = decoded[1] | (decoded[2] << 8) | (decoded[3] << 16)
            payload = decoded[6:-2]
            for sensor in sensors:
                if position in (BROADCAST, sensor.position):
                    out += sensor.handle(message_type, payload)
        if out:
            os.write(fd, out)
    os.close(fd)


if __name__ == "__main__":
    main()
