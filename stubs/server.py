#!/usr/bin/env python3
"""Stand-in for the company's server (downloads.example), which can't be had here.

It serves the program downloads (GET http://downloads.example/filesSoftware/<path>) from a
folder, and the company's SOAP web service. It listens on 127.0.0.1 only; the programs reach
it as their HTTP proxy (http_proxy=http://127.0.0.1:PORT), so their URLs stay as written.

Usage: server.py PORT FOLDER
The representatives are read from representatives.csv beside this file; a changed password
holds while the server runs.
"""
import csv
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit
from xml.etree import ElementTree
from xml.sax.saxutils import escape

SOAP = '{http://schemas.xmlsoap.org/soap/envelope/}'
FOLDER = sys.argv[2]
# the name a program is installed under -> the file the server offers for download
OFFERED = {'chat.exe': 'chatprogram2.exe'}
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'representatives.csv')) as reps:
    REPRESENTATIVES = list(csv.DictReader(reps))


def file_version(path):
    """The FileVersion string of a Windows executable's version resource."""
    data = open(path, 'rb').read()
    key = 'FileVersion\0'.encode('utf-16-le')
    start = data.index(key) + len(key)
    start += -start % 4
    end = start
    while data[end:end + 2] != b'\0\0':
        end += 2
    return data[start:end].decode('utf-16-le')


def getVersion(fileName):
    return file_version(os.path.join(FOLDER, OFFERED[fileName.lower()]))


def representative(company, user):
    return next((rep for rep in REPRESENTATIVES if rep['company'] == company and rep['user'] == user), None)


def ChackUserExists(idCompany, userName, password):
    rep = representative(idCompany, userName)
    return int(rep['id']) if rep and rep['password'] == password else 0


def GetServiceString(id):
    return next(rep['service'] for rep in REPRESENTATIVES if rep['id'] == id)


def ChangePassword(idCompany, userName, oldPassword, newPassword):
    rep = representative(idCompany, userName)
    if not rep or rep['password'] != oldPassword:
        return False
    rep['password'] = newPassword
    return True


METHODS = {'getVersion': getVersion, 'ChackUserExists': ChackUserExists,
           'GetServiceString': GetServiceString, 'ChangePassword': ChangePassword}


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, kind):
        self.send_response(code)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = urlsplit(self.path).path
        name = os.path.join(FOLDER, path[len('/filesSoftware/'):])
        if path.startswith('/filesSoftware/') and os.path.isfile(name):
            self.answer(200, open(name, 'rb').read(), 'application/octet-stream')
        else:
            self.answer(404, b'not found', 'text/plain')

    def do_POST(self):
        request = ElementTree.fromstring(self.rfile.read(int(self.headers['Content-Length'])))
        call = request.find(SOAP + 'Body')[0]
        method = call.tag.split('}')[-1]
        try:
            result = METHODS[method](**{arg.tag.split('}')[-1]: arg.text or '' for arg in call})
            text = str(result).lower() if isinstance(result, bool) else escape(str(result))
            body = '<%sResponse xmlns="http://tempuri.org/"><%sResult>%s</%sResult></%sResponse>' % (method, method, text, method, method)
            code = 200
        except Exception as error:
            body = '<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>' % escape(repr(error))
            code = 500
        envelope = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
                    '<soap:Body>%s</soap:Body></soap:Envelope>' % body)
        self.answer(code, envelope.encode('utf-8'), 'text/xml; charset=utf-8')


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
