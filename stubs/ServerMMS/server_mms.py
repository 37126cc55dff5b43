#!/usr/bin/env python3
"""Plain stand-in for the central server that commands the agents (it can't be had), for 105's ServerMMSService
client and the agent framework's ServerProxy: a SOAP (RPC/encoded) HTTP server on 127.0.0.1 that answers the web
methods the agent calls from the state it holds:

  SessionHello, SessionHello1, SessionHello2  -> SessionID (the state's session id)
  ApplianceGetConfig, ApplianceGetConfig1     -> ConfigData: the state's config entries named in ConfigTypes
                                                 (a session id other than the state's gets a SOAP fault)

Any other web method gets a SOAP fault. State: the built-in one (session 4711; the entries AgentCaching and
ServerPing), or a JSON file given with --state:
  {"session": 4711, "configs": {"AgentCaching": {"Version": ["10.0.1.5468"]}, "ServerPing": {"Interval": ["60"]}}}
(entry name -> key1 -> values).

  python3 stubs/ServerMMS/server_mms.py [--port 8080] [--state FILE]     # --port 0 picks a free port
prints "listening PORT"; the path is not checked (the client's is /dms/services/ServerMMS).
"""
import argparse
import json
import re
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

SOAP_ENV = 'http://schemas.xmlsoap.org/soap/envelope/'
SOAP_ENC = 'http://schemas.xmlsoap.org/soap/encoding/'
XSI = 'http://www.w3.org/2001/XMLSchema-instance'

STATE = {'session': 4711,
         'configs': {'AgentCaching': {'Version': ['10.0.1.5468'], 'CacheSizeMB': ['200']},
                     'ServerPing': {'Interval': ['60']}}}


class Fault(Exception):
    pass


def local(tag):
    return tag.rsplit('}', 1)[-1]


def namespace(tag):
    return tag[1:].split('}', 1)[0] if tag.startswith('{') else ''


def resolve(element, index):
    """An encoded value is either inline or an href="#id" to a multi-ref element of the body."""
    href = element.get('href')
    return index.get(href[1:], element) if href else element


def param(call, name, index):
    for child in call:
        if local(child.tag) == name:
            return resolve(child, index)
    raise Fault('missing parameter ' + name)


def string_array(element, index):
    return [resolve(item, index).text or '' for item in element]


def session_hello(call, index):
    return '<SessionID xsi:type="xsd:int">%d</SessionID>' % STATE['session']


def appliance_get_config(call, index):
    session = int(param(call, 'SessionID', index).text or '0')
    if session != STATE['session']:
        raise Fault('invalid session %d' % session)
    names = [n for n in string_array(param(call, 'ConfigTypes', index), index) if n in STATE['configs']]
    items = []
    for name in names:
        values = []
        for key, vals in STATE['configs'][name].items():
            strings = ''.join('<item xsi:type="xsd:string">%s</item>' % escape(v) for v in vals)
            values.append('<item xsi:type="types:T_ConfigMultiValue"><key1 xsi:type="xsd:string">%s</key1>'
                          '<values xsi:type="soapenc:Array" soapenc:arrayType="xsd:string[%d]">%s</values></item>'
                          % (escape(key), len(vals), strings))
        items.append('<item xsi:type="types:T_Config"><name xsi:type="xsd:string">%s</name>'
                     '<complexValues xsi:type="soapenc:Array" soapenc:arrayType="types:T_ConfigMultiValue[%d]">%s'
                     '</complexValues></item>' % (escape(name), len(values), ''.join(values)))
    return ('<ConfigData xsi:type="soapenc:Array" soapenc:arrayType="types:T_Config[%d]">%s</ConfigData>'
            % (len(items), ''.join(items)))


METHODS = {'SessionHello': session_hello, 'SessionHello1': session_hello, 'SessionHello2': session_hello,
           'ApplianceGetConfig': appliance_get_config, 'ApplianceGetConfig1': appliance_get_config}


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" xmlns:soapenc="%s" xmlns:xsi="%s" '
            'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body soap:encodingStyle="%s">%s</soap:Body>'
            '</soap:Envelope>' % (SOAP_ENV, SOAP_ENC, XSI, SOAP_ENC, body)).encode('utf-8')


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        status = 200
        try:
            body = ET.fromstring(data).find('{%s}Body' % SOAP_ENV)
            index = {e.get('id'): e for e in body if e.get('id')}
            call = next(e for e in body if not e.get('id'))
            method = METHODS.get(local(call.tag))
            if method is None:
                raise Fault('web method %s is not served by this stand-in' % local(call.tag))
            # The client names its encoded types in its binding's types namespace, which it declares as "types".
            types = re.search(rb'xmlns:types="([^"]+)"', data)
            types = types.group(1).decode() if types else namespace(call.tag) + '/encodedTypes'
            reply = envelope('<tns:%sResponse xmlns:tns="%s" xmlns:types="%s">%s</tns:%sResponse>'
                             % (local(call.tag), namespace(call.tag), types, method(call, index), local(call.tag)))
        except (Fault, ET.ParseError, StopIteration, AttributeError, ValueError) as e:
            status = 500
            reply = envelope('<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>'
                             % escape(str(e) or 'bad request'))
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=8080)
    parser.add_argument('--state')
    args = parser.parse_args()
    if args.state:
        with open(args.state) as f:
            STATE.update(json.load(f))
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    print('listening %d' % server.server_port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    sys.exit(main())
