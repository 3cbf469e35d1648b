#!/usr/bin/env python3
"""Заглушка контроллера ТТР-01А (устройство, которого здесь нет).

Открывает свой конец пары pty (socat) и отвечает по Modbus RTU или ASCII
(режим и адрес - из своих регистров 40605 и 40603) из образа регистров в
памяти: запись меняет образ, чтение его возвращает. Функции 0x03, 0x06, 0x10
и 0x14 (архивы: файл 1 - часовой, файл 2 - минутный, запись 0 - новейшая).
Запуск: python3 ttr01a.py ПУТЬ_PTY
"""
import datetime, math, os, select, sys, time

REGS = [0] * 65536
BLOCKS = {300: 64, 100: 32, 600: 6, 800: 16, 1100: 94, 1300: 94}  # начало (40001+) и длина
NRECS = {1: (1920, 32, 72), 2: (512, 24, 180)}  # файл: записей всего, байт, сделано при старте
ARCH = {}
# уставки систем по умолчанию (как SettForm.DefTable1 и DefTable2)
TAIL = [0, 5, 0, 10, 60, 50, 0, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81, 73, 59, 52, 45, 38, 35,
        70, 65, 55, 45, 40, 35, 30, 30, 81, 79, 68, 63, 57, 54, 50, 37, 0, 0, 0, 0, -64, 2, -64,
        0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0, 1, 0, 0, 0, 0] + [6144] * 28


def stamp(dt, weekday=False):
    v = (dt.year - 2000) << 25 | dt.month << 21 | dt.day << 16 | dt.hour << 11 | dt.minute << 5
    return v | (dt.isoweekday() if weekday else 0)


def put_words(addr, words):
    for i, w in enumerate(words):
        REGS[addr + i] = w & 0xFFFF


def put_text(addr, text, nbytes):
    b = text.encode('cp1251').ljust(nbytes, b' ')
    put_words(addr, [b[i] << 8 | b[i + 1] for i in range(0, nbytes, 2)])


def set_stamp(block, changed):
    s = stamp(datetime.datetime.now()) | (1 if changed else 0)
    put_words(block, [s >> 16, s])


def init():
    for b in BLOCKS:
        if b != 100:
            set_stamp(b, False)
    put_text(305, '000123', 6)
    put_text(308, 'Котельная, ул. Заводская 1', 80)
    put_text(348, 'ТТР-01А заглушка 1.0', 32)
    put_words(602, [247, 0, 0, 1])
    put_words(802, [0, 0x05, 0, 0, 0, 0, 50, -30, 0, 0, 0, 0, 0, 0])
    put_words(1102, [0x1201] + TAIL)
    put_words(1302, [0x1202] + TAIL)
    REGS[1306], REGS[1309] = 60, -64 & 0xFFFF  # ГВ: как DefTable2
    REGS[1316] = 6  # датчик аварии системы B - T6
    now = datetime.datetime.now().replace(second=0, microsecond=0)
    for f, (n, size, made) in NRECS.items():
        recs = []
        for k in range(made):
            dt = now.replace(minute=0) - datetime.timedelta(hours=k + 1) if f == 1 \
                else now - datetime.timedelta(minutes=k + 1)
            t = [int(x) + 64 for x in temps(dt.timestamp(), 1)]
            r = bytearray(size)
            s = stamp(dt, True)
            r[0:4] = s.to_bytes(4, 'big')
            r[4], r[5] = 55 + 64, 55 + 64
            r[6:12] = bytes(t)
            if f == 1:
                r[14], r[15] = 0x12, 30 + 64
                r[16:20] = (60).to_bytes(2, 'big') + (k % 60).to_bytes(2, 'big')
                r[24:28] = (0x0101).to_bytes(2, 'big') + (0x0001).to_bytes(2, 'big')
                r[28], r[29] = 0x05, 0x11
            else:
                r[12], r[13], r[14], r[15] = t[0] + 2, t[0] - 2, t[4] + 1, t[4] - 1
                r[16:20] = (0x0101).to_bytes(2, 'big') + (0x0001).to_bytes(2, 'big')
                r[20], r[21] = 0x05, 0x11
            recs.append(bytes(r))
        ARCH[f] = recs


def temps(t, scale=100):
    """Т1..Т6 по простому правилу: медленные колебания около рабочих значений."""
    base = [62, -5, 48, 45, 55, 40]
    return [round((b + 3 * math.sin(t / 60 + i)) * scale) for i, b in enumerate(base)]


def current():
    n = datetime.datetime.now()
    conf = REGS[1102] >> 8
    b = bytearray(64)
    b[0:8] = bytes([conf, n.isoweekday(), n.second, n.minute, n.hour, n.day, n.month, n.year - 2000])
    b[10:14] = (0x01010001).to_bytes(4, 'big')
    b[16:24] = b''.join(v.to_bytes(2, 'big', signed=True) for v in (3050, 300, 6000, 5500))
    b[24:36] = b''.join(v.to_bytes(2, 'big', signed=True) for v in temps(time.time()))
    b[40:44] = (REGS[803]).to_bytes(2, 'big') + (0x11).to_bytes(2, 'big')
    b[48:56] = (1234).to_bytes(4, 'big') + (567).to_bytes(4, 'big')
    put_words(100, [b[i] << 8 | b[i + 1] for i in range(0, 64, 2)])


def block_of(a):
    for b, n in BLOCKS.items():
        if b <= a < b + n:
            return b
    return None


def write(a, words):
    for i, w in enumerate(words):
        b = block_of(a + i)
        REGS[a + i] = w
        set_stamp(b, True)
    # конфигурация прибора: старший байт 41103/41303 из типов систем A и B
    conf = (REGS[1102] & 0xF) << 4 | (REGS[1302] & 0xF)
    REGS[1102] = conf << 8 | REGS[1102] & 0xFF
    REGS[1302] = conf << 8 | REGS[1302] & 0xFF


def handle(pdu):
    """PDU без адреса -> ответ PDU."""
    f = pdu[0]
    try:
        if f == 0x03:
            a, n = int.from_bytes(pdu[1:3], 'big'), int.from_bytes(pdu[3:5], 'big')
            if not 1 <= n <= 125 or any(block_of(a + i) is None for i in range(n)):
                return bytes([f | 0x80, 2])
            if block_of(a) == 100:
                current()
            return bytes([f, 2 * n]) + b''.join(REGS[a + i].to_bytes(2, 'big') for i in range(n))
        if f in (0x06, 0x10):
            a = int.from_bytes(pdu[1:3], 'big')
            if f == 0x06:
                words = [int.from_bytes(pdu[3:5], 'big')]
            else:
                n = int.from_bytes(pdu[3:5], 'big')
                words = [int.from_bytes(pdu[6 + 2 * i:8 + 2 * i], 'big') for i in range(n)]
            if any(block_of(a + i) in (None, 100) for i in range(len(words))):
                return bytes([f | 0x80, 2])
            return bytes(pdu[0:5]), words
        if f == 0x14:
            out = b''
            for i in range(2, 2 + pdu[1], 7):
                fl, rec, n = (int.from_bytes(pdu[i + j:i + j + 2], 'big') for j in (1, 3, 5))
                total, size, _ = NRECS[fl]
                if pdu[i] != 6 or rec >= total or n * 2 != size:
                    return bytes([f | 0x80, 2])
                recs = ARCH[fl]
                out += bytes([size + 1, 6]) + (recs[rec] if rec < len(recs) else b'\xff' * size)
            return bytes([f, len(out)]) + out
    except (KeyError, IndexError, ValueError):
        return bytes([f | 0x80, 3])
    return bytes([f | 0x80, 1])


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def lrc(data):
    return -sum(data) & 0xFF


def rtu_length(buf):
    if len(buf) < 2:
        return None
    f = buf[1]
    if f in (0x03, 0x06):
        return 8
    if f == 0x10:
        return 9 + buf[6] if len(buf) > 6 else None
    if f == 0x14:
        return 5 + buf[2] if len(buf) > 2 else None
    return 0


def serve(path):
    fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
    buf = b''
    while True:
        r, _, _ = select.select([fd], [], [], 0.1)
        if not r:
            buf = b''  # пауза между кадрами: неполный кадр отбрасывается
            continue
        buf += os.read(fd, 1024)
        ascii_mode = REGS[604] == 1
        frame = None
        if ascii_mode:
            if b'\n' in buf:
                line, buf = buf.split(b'\n', 1)
                line = line.strip()
                try:
                    data = bytes.fromhex(line[1:].decode())
                    if line[:1] == b':' and len(data) > 2 and lrc(data[:-1]) == data[-1]:
                        frame = data[:-1]
                except ValueError:
                    pass
        else:
            n = rtu_length(buf)
            if n == 0:
                buf = b''
            elif n and len(buf) >= n:
                data, buf = buf[:n], buf[n:]
                if crc16(data[:-2]) == int.from_bytes(data[-2:], 'little'):
                    frame = data[:-2]
        if not frame or frame[0] != REGS[602]:
            continue
        ans = handle(frame[1:])
        words = None
        if isinstance(ans, tuple):
            ans, words = ans
            write(int.from_bytes(frame[2:4], 'big'), words)
        out = bytes([frame[0]]) + ans
        if ascii_mode:
            os.write(fd, b':' + (out + bytes([lrc(out)])).hex().upper().encode() + b'\r\n')
        else:
            os.write(fd, out + crc16(out).to_bytes(2, 'little'))
        if words:  # новые адрес и режим действуют после ответа
            print('запись', int.from_bytes(frame[2:4], 'big') + 40001, words, flush=True)


if __name__ == '__main__':
    init()
    serve(sys.argv[1])
