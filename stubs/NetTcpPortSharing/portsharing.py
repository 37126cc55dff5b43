#!/usr/bin/env python3
"""Stand-in for the Windows Net.Tcp Port Sharing Service, which Mono lacks: several WCF services of one program
listen on one net.tcp port. It reads a program's .config, listens on the shared port and hands each connection
to the endpoint with the same path (on its own port): the path of the Via record that opens every net.tcp connection
(.NET Message Framing preamble: version, mode, via) picks the endpoint, the Via is rewritten to the endpoint's address,
and the rest is passed on unchanged.
Usage: portsharing.py PROGRAM.exe.config PORT  (prints "listening on PORT" once it listens)."""
import socket
import sys
import threading
import xml.etree.ElementTree as ET
from urllib.parse import urlsplit


def routes(config):
    """Path of each net.tcp endpoint address -> the address."""
    table = {}
    for endpoint in ET.parse(config).getroot().iter('endpoint'):
        address = endpoint.get('address') or ''
        if address.startswith('net.tcp:'):
            table[urlsplit(address).path.lower()] = address
    return table


def read_via(conn):
    """Reads the preamble up to the end of the Via record; returns (bytes before the via, via, bytes after it)."""
    data = b''
    while True:
        chunk = conn.recv(4096)
        if not chunk:
            return data, None, b''
        data += chunk
        # version record (0x00 major minor), mode record (0x01 mode), via record (0x02, length, UTF-8 text)
        if len(data) >= 6 and data[0] == 0 and data[3] == 1 and data[5] == 2:
            length, shift, i = 0, 0, 6
            while i < len(data):
                length |= (data[i] & 0x7f) << shift
                shift += 7
                i += 1
                if not data[i - 1] & 0x80:
                    break
            else:
                continue
            if len(data) >= i + length:
                return data[:6], data[i:i + length].decode('utf-8'), data[i + length:]
        elif len(data) >= 6:
            return data, None, b''


def pipe(source, target):
    try:
        while True:
            chunk = source.recv(65536)
            if not chunk:
                break
            target.sendall(chunk)
    except OSError:
        pass
    finally:
        for s in (source, target):
            try:
                s.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass


def serve(conn, table):
    head, via, rest = read_via(conn)
    target = table.get(urlsplit(via).path.lower()) if via else None
    if target is None:
        conn.close()
        return
    backend = socket.create_connection((urlsplit(target).hostname, urlsplit(target).port))
    # the service checks the Via against its own address: the record names the endpoint's address
    text = target.encode('utf-8')
    size, length = bytearray(), len(text)
    while True:
        size.append((length & 0x7f) | (0x80 if length > 0x7f else 0))
        length >>= 7
        if not length:
            break
    backend.sendall(head + bytes(size) + text + rest)
    threading.Thread(target=pipe, args=(backend, conn), daemon=True).start()
    pipe(conn, backend)


def main():
    table, port = routes(sys.argv[1]), int(sys.argv[2])
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(('127.0.0.1', port))
    server.listen(64)
    print('listening on %d' % port, flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(conn, table), daemon=True).start()


if __name__ == '__main__':
    main()
