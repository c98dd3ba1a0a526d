"""Stand-in for the mail server smtp.mail.ru:2525 that WindowsFormsApplication2 sends its reports to.

A small SMTP server (STARTTLS, AUTH LOGIN/PLAIN that accepts any credentials) that writes each
message it receives to its own file in a folder: the envelope sender and recipients, the decoded
subject, the decoded text of the body and the names of the attachments.

    python3 smtp_server.py <mail folder> <certificate> <key> [port]
"""
import base64
import email
import email.policy
import os
import socketserver
import ssl
import sys
import threading
import time

folder, cert, key = sys.argv[1:4]
port = int(sys.argv[4]) if len(sys.argv) > 4 else 2525
lock = threading.Lock()
count = [0]

context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain(cert, key)


def save(sender, recipients, data):
    message = email.message_from_bytes(data, policy=email.policy.default)
    lines = ["MAIL FROM: " + sender] + ["RCPT TO: " + r for r in recipients]
    lines.append("Subject: " + str(message.get("Subject", "")))
    for part in message.walk():
        if part.get_filename():
            lines.append("Attachment: " + part.get_filename())
    body = message.get_body(("html", "plain"))
    lines += ["", body.get_content() if body else ""]
    with lock:
        count[0] += 1
        name = os.path.join(folder, "%d-%04d.txt" % (time.time_ns(), count[0]))
    with open(name + ".part", "w", encoding="utf-8") as f:
        f.write("\n".join(lines))
    os.rename(name + ".part", name)


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())
        self.wfile.flush()

    def read(self):
        raw = self.rfile.readline()
        return raw.decode("utf-8", "replace").rstrip("\r\n") if raw else None

    def handle(self):
        tls = False
        sender, recipients = "", []
        self.reply("220 smtp.mail.ru ESMTP")
        while True:
            line = self.read()
            if line is None:
                return
            verb = line[:4].upper()
            if verb == "QUIT":
                self.reply("221 Bye")
                return
            if verb == "EHLO":
                self.reply("250-smtp.mail.ru\r\n" + ("250 AUTH LOGIN PLAIN" if tls else "250 STARTTLS"))
            elif verb == "HELO":
                self.reply("250 smtp.mail.ru")
            elif line.upper() == "STARTTLS":
                self.reply("220 Ready to start TLS")
                self.request = context.wrap_socket(self.request, server_side=True)
                self.rfile = self.request.makefile("rb")
                self.wfile = self.request.makefile("wb")
                tls = True
            elif verb == "AUTH":
                words = line.split()
                if words[1].upper() == "LOGIN":
                    if len(words) < 3:
                        self.reply("334 " + base64.b64encode(b"Username:").decode())
                        self.read()
                    self.reply("334 " + base64.b64encode(b"Password:").decode())
                    self.read()
                elif len(words) < 3:
                    self.reply("334 ")
                    self.read()
                self.reply("235 Authentication succeeded")
            elif verb == "MAIL":
                sender, recipients = line.split(":", 1)[1].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                recipients.append(line.split(":", 1)[1].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = []
                while True:
                    raw = self.rfile.readline()
                    if raw in (b".\r\n", b".\n", b""):
                        break
                    data.append(raw[1:] if raw.startswith(b".") else raw)
                save(sender, recipients, b"".join(data))
                self.reply("250 OK")
            elif verb in ("RSET", "NOOP"):
                self.reply("250 OK")
            else:
                self.reply("502 Command not implemented")


os.makedirs(folder, exist_ok=True)
socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer.daemon_threads = True
socketserver.ThreadingTCPServer(("127.0.0.1", port), Session).serve_forever()
