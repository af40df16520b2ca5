"""SMTP server on loopback for the mail sender: stores each mail in a maildir and accepts only
the given login (AUTH PLAIN/LOGIN without TLS).

usage: python3 smtp_server.py HOST PORT MAILDIR USER PASSWORD
"""
import os
import sys
import time

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult, LoginPassword

host, port, maildir, user, password = sys.argv[1], int(sys.argv[2]), sys.argv[3], sys.argv[4], sys.argv[5]


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = isinstance(auth_data, LoginPassword) and auth_data.login.decode() == user \
        and auth_data.password.decode() == password
    return AuthResult(success=ok, handled=False)


for sub in ('cur', 'new', 'tmp'):
    os.makedirs(os.path.join(maildir, sub), exist_ok=True)
controller = Controller(Mailbox(maildir), hostname=host, port=port, authenticator=authenticator,
                        auth_require_tls=False)
controller.start()
try:
    while True:
        time.sleep(3600)
finally:
    controller.stop()
