#!/usr/bin/env python3
"""SMTP sink for the tests: accepts every mail on 127.0.0.1 and stores each one as a file in a folder.

Usage: smtpsink.py PORT FOLDER
Each message becomes FOLDER/<n>.eml: the lines "X-Sink-Mail-From: <...>" and one "X-Sink-Rcpt-To: <...>"
per recipient of the envelope, then the message as received (dot-stuffing removed). No AUTH, no TLS.
"""
import itertools, os, socketserver, sys

count = itertools.count(1)


class Session(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())

    def handle(self):
        self.reply("220 127.0.0.1 NodeWatch test SMTP sink")
        sender, rcpts = None, []
        for raw in self.rfile:
            cmd = raw.decode("utf-8", "replace").rstrip("\r\n")
            verb = cmd[:4].upper()
            if verb == "EHLO":
                self.reply("250-127.0.0.1")
                self.reply("250 8BITMIME")
            elif verb == "HELO":
                self.reply("250 127.0.0.1")
            elif verb == "MAIL":
                sender, rcpts = cmd[10:].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                rcpts.append(cmd[8:].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                lines = []
                for data in self.rfile:
                    if data.rstrip(b"\r\n") == b".":
                        break
                    lines.append(data[1:] if data.startswith(b"..") else data)
                head = "X-Sink-Mail-From: %s\r\n" % sender + "".join("X-Sink-Rcpt-To: %s\r\n" % r for r in rcpts)
                name = os.path.join(sys.argv[2], "%d.eml" % next(count))
                with open(name + ".tmp", "wb") as f:
                    f.write(head.encode() + b"".join(lines))
                os.rename(name + ".tmp", name)
                sender, rcpts = None, []
                self.reply("250 OK stored")
            elif verb == "RSET":
                sender, rcpts = None, []
                self.reply("250 OK")
            elif verb == "NOOP":
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    os.makedirs(sys.argv[2], exist_ok=True)
    with Server(("127.0.0.1", int(sys.argv[1])), Session) as server:
        print("SMTP sink on 127.0.0.1:%s, mails in %s" % (sys.argv[1], sys.argv[2]), flush=True)
        server.serve_forever()
