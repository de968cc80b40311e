# Stand-in for SQL Server: answers each stored procedure call over TDS with the SQLite view of that name.
import socketserver, sqlite3, struct, sys

def bvarchar(text):
    return bytes([len(text)]) + text.encode('utf-16le')

class Connection(socketserver.BaseRequestHandler):
    def handle(self):
        f = self.request.makefile('rb')
        while True:
            message = b''
            status = 0
            while not status & 1:
                header = f.read(8)
                if len(header) < 8:
                    return
                kind, status, length = struct.unpack('>BBH', header[:4])
                message += f.read(length - 8)
            if kind == 18:
                reply = b'\0\0\x0b\0\x06\x01\0\x11\0\x01\xff' + bytes(6) + b'\x02'
            elif kind == 16:
                ack = b'\x01\x74\0\0\x04' + bvarchar('stub') + bytes(4)
                reply = b'\xad' + struct.pack('<H', len(ack)) + ack + b'\xfd' + bytes(12)
            else:
                at = struct.unpack('<I', message[:4])[0] + 2
                name = message[at:at + 2 * message[at - 2]].decode('utf-16le')
                rows = sqlite3.connect(sys.argv[1]).execute('select * from "%s"' % name.replace('"', '""'))
                reply = b'\x81' + struct.pack('<H', len(rows.description)) + b''.join(
                    b'\0\0\0\0\x01\0\xe7\x40\x1f\x09\x04\xd0\0\x34' + bvarchar(c[0]) for c in rows.description)
                for row in rows:
                    reply += b'\xd1'
                    for value in row:
                        text = str(value).encode('utf-16le')
                        reply += b'\xff\xff' if value is None else struct.pack('<H', len(text)) + text
                reply += b'\xfe' + bytes(12)
            while reply:
                self.request.sendall(struct.pack('>BBH4x', 4, len(reply) <= 4088, min(len(reply), 4088) + 8) + reply[:4088])
                reply = reply[4088:]

socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Connection).serve_forever()
