#!/usr/bin/env python3
# Stand-in for a storage cluster's management LIF (the XML management API, "ONTAPI"): a plain HTTP
# server on 127.0.0.1 that answers the API calls the storage sensors make (006 019 022 043 071-078)
# from the state it holds: two nodes, aggregates, volumes, LUNs, LIFs, NICs, disks, SnapMirror
# relations, snapshots, and performance counters that grow with every call; and the calls of the
# storage engine's toolkit cmdlets (stubs/DataONTAP): snapshots created, deleted, renamed and
# restored, clones and their split, SnapMirror updates, vservers, CIFS shares and their ACLs,
# feature licences and EMS messages; volumes created, modified and destroyed.
# Usage: python3 cluster.py [--port 0] [--user admin] [--password secret] [--page-size 20]
#                           [--version 9.7.0]   (prints "listening on PORT" once it is ready)
import argparse, base64, fnmatch, threading, time, uuid
import xml.etree.ElementTree as ET
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

SERVLET = '/servlets/netapp.servlets.admin.XMLrequest_filer'
NS = 'http://www.netapp.com/filer/admin'
START = int(time.time())
N1, N2 = 'c0a8e1d2-0001-11e9-8e3c-00a098000001', 'c0a8e1d2-0002-11e9-8e3c-00a098000002'
GIB = 1024 ** 3

NODES = [
    {'node': 'cl1-01', 'node-uuid': N1, 'is-node-healthy': 'true', 'env-failed-fan-count': '0',
     'env-failed-fan-message': 'There are no failed fans.', 'env-failed-power-supply-count': '0',
     'env-failed-power-supply-message': 'There are no failed power supplies.',
     'env-over-temperature': 'false', 'nvram-battery-status': 'battery_ok',
     'node-storage-configuration': 'multi_path_ha', 'node-model': 'model-A'},
    {'node': 'cl1-02', 'node-uuid': N2, 'is-node-healthy': 'true', 'env-failed-fan-count': '1',
     'env-failed-fan-message': 'Fan 2 of PSU1 failed', 'env-failed-power-supply-count': '0',
     'env-failed-power-supply-message': 'There are no failed power supplies.',
     'env-over-temperature': 'false', 'nvram-battery-status': 'battery_ok',
     'node-storage-configuration': 'mixed_path_ha', 'node-model': 'model-A'},
]
SPARE_LOW = {'cl1-01': 'false', 'cl1-02': 'true'}
SPARES = [{'disk': '1.0.22', 'original-owner': 'cl1-01', 'total-size': str(900 * GIB), 'usable-size': str(850 * GIB),
           'local-usable-data-size': '0', 'local-usable-data1-size': '0', 'local-usable-data2-size': '0',
           'local-usable-root-size': '0'},
          {'disk': '1.0.23', 'original-owner': 'cl1-01', 'total-size': str(900 * GIB), 'usable-size': str(850 * GIB),
           'local-usable-data-size': '0', 'local-usable-data1-size': '0', 'local-usable-data2-size': '0',
           'local-usable-root-size': '0'}]
AGGRS = [
    {'aggregate-name': 'aggr1', 'aggregate-uuid': 'a7d50f3e-0001-4c1e-9d3a-000000000001',
     'aggr-inode-attributes': {'files-total': '31876689', 'files-used': '9650'},
     'aggr-space-attributes': {'size-available': str(1200 * GIB), 'size-total': str(4000 * GIB), 'size-used': str(2800 * GIB)},
     'aggr-raid-attributes': {'state': 'online', 'disk-count': '12'}},
    {'aggregate-name': 'aggr2', 'aggregate-uuid': 'a7d50f3e-0002-4c1e-9d3a-000000000002',
     'aggr-inode-attributes': {'files-total': '15938344', 'files-used': '120412'},
     'aggr-space-attributes': {'size-available': str(80 * GIB), 'size-total': str(2000 * GIB), 'size-used': str(1920 * GIB)},
     'aggr-raid-attributes': {'state': 'restrict', 'disk-count': '6'}},
]


def volume(name, uuid, prov, size, used, snap_used, files_used):
    return {'volume-id-attributes': {'name': name, 'owning-vserver-name': 'svm1', 'instance-uuid': uuid,
                                     'provenance-uuid': prov, 'containing-aggregate-name': 'aggr1'},
            'volume-state-attributes': {'state': 'online'},
            'volume-space-attributes': {'size': str(size), 'size-available': str(size - used),
                                        'size-available-for-snapshots': str(size // 20),
                                        'percentage-size-used': str(used * 100 // size),
                                        'percentage-snapshot-reserve-used': str(snap_used),
                                        'physical-used': str(used), 'physical-used-percent': str(used * 100 // size),
                                        'overwrite-reserve': str(10 * GIB), 'overwrite-reserve-used': str(used // 100)},
            'volume-sis-attributes': {'compression-space-saved': str(used // 10), 'percentage-compression-space-saved': str(10 * used // size),
                                      'deduplication-space-saved': str(used // 5), 'percentage-deduplication-space-saved': str(20 * used // size),
                                      'total-space-saved': str(used // 10 + used // 5), 'percentage-total-space-saved': str(30 * used // size)},
            'volume-inode-attributes': {'files-total': '3112959', 'files-used': str(files_used)}}


VOLUMES = [volume('vol_data', 'f1e2d3c4-0001-4a5b-8c7d-000000000001', 'b0b0c0c0-0001-4a5b-8c7d-000000000001',
                  500 * GIB, 200 * GIB, 30, 311296),
           volume('vol_logs', 'f1e2d3c4-0002-4a5b-8c7d-000000000002', 'b0b0c0c0-0002-4a5b-8c7d-000000000002',
                  100 * GIB, 0, 0, 101)]
SNAPSHOTS = [
    {'name': 'hourly.0', 'volume': 'vol_data', 'vserver': 'svm1', 'volume-provenance-uuid': VOLUMES[0]['volume-id-attributes']['provenance-uuid'],
     'access-time': str(START - 3 * 3600 - 60), 'busy': 'false', 'total': str(2 * GIB)},
    {'name': 'daily.0', 'volume': 'vol_data', 'vserver': 'svm1', 'volume-provenance-uuid': VOLUMES[0]['volume-id-attributes']['provenance-uuid'],
     'access-time': str(START - 50 * 3600 - 60), 'busy': 'true', 'total': str(6 * GIB)},
    {'name': 'weekly.0', 'volume': 'vol_logs', 'vserver': 'svm1', 'volume-provenance-uuid': VOLUMES[1]['volume-id-attributes']['provenance-uuid'],
     'access-time': str(START - 170 * 3600 - 60), 'busy': 'false', 'total': str(GIB)},
]
LUNS = [{'path': '/vol/vol_data/lun0', 'uuid': '9a8b7c6d-0001-4e5f-a1b2-000000000001', 'vserver': 'svm1', 'volume': 'vol_data',
         'node': 'cl1-01', 'size': str(200 * GIB), 'size-used': str(50 * GIB), 'state': 'online', 'mapped': 'true',
         'online': 'true', 'block-size': '512', 'multiprotocol-type': 'linux'},
        {'path': '/vol/vol_logs/lun1', 'uuid': '9a8b7c6d-0002-4e5f-a1b2-000000000002', 'vserver': 'svm1', 'volume': 'vol_logs',
         'node': 'cl1-02', 'size': str(100 * GIB), 'size-used': str(90 * GIB), 'state': 'offline', 'mapped': 'false',
         'online': 'false', 'block-size': '512', 'multiprotocol-type': 'windows'}]
LIFS = [{'interface-name': 'lif_data1', 'vserver': 'svm1', 'address': '192.0.2.11', 'netmask': '255.255.255.0',
         'role': 'data', 'home-node': 'cl1-01', 'home-port': 'e0a', 'current-node': 'cl1-01', 'current-port': 'e0a',
         'is-home': 'true', 'operational-status': 'up', 'administrative-status': 'up',
         'lif-uuid': 'd1e2f3a4-0001-11e9-8e3c-00a098000011'},
        {'interface-name': 'lif_data2', 'vserver': 'svm1', 'address': '192.0.2.12', 'netmask': '255.255.255.0',
         'role': 'data', 'home-node': 'cl1-02', 'home-port': 'e0b', 'current-node': 'cl1-01', 'current-port': 'e0a',
         'is-home': 'false', 'operational-status': 'up', 'administrative-status': 'up',
         'lif-uuid': 'd1e2f3a4-0002-11e9-8e3c-00a098000012'}]
PORTS = [{'node': 'cl1-01', 'port': 'e0a', 'health-status': 'healthy', 'link-status': 'up', 'mtu': '9000', 'speed': '10000'},
         {'node': 'cl1-02', 'port': 'e0b', 'health-status': 'degraded', 'link-status': 'up', 'mtu': '1500', 'speed': '10000'}]


def mirror(rid, src, dst, rtype, policy, done_ago, healthy, reason='', error=''):
    info = {'relationship-id': rid, 'source-location': src, 'destination-location': dst, 'relationship-type': rtype,
            'relationship-status': 'idle', 'mirror-state': 'snapmirrored', 'policy-type': policy,
            'is-healthy': healthy, 'last-transfer-type': 'update', 'last-transfer-duration': '42',
            'last-transfer-size': str(3 * GIB), 'last-transfer-end-timestamp': str(START - done_ago),
            'resync-failed-count': '0', 'update-failed-count': '0' if healthy == 'true' else '3'}
    for end, location in (('source', src), ('destination', dst)):  # vserver:volume
        info[end + '-vserver'], info[end + '-volume'] = location.split(':')
    if reason:
        info['unhealthy-reason'] = reason
    if error:
        info['last-transfer-error'] = error
    return info


MIRRORS = [mirror('5f3c1b2a-0001-11e9-8e3c-00a098000021', 'svm1:vol_data', 'svm2:vol_data_dst',
                  'extended_data_protection', 'mirror_vault', 2 * 3600, 'true'),
           mirror('5f3c1b2a-0002-11e9-8e3c-00a098000022', 'svm1:vol_logs', 'svm2:vol_logs_dst',
                  'data_protection', 'async_mirror', 26 * 3600, 'false', 'Scheduled update failed',
                  'Destination volume is full')]

# Performance objects: instance name, uuid, and counters as (start value, growth per call) or text.
IO = {'cifs_ops': (120, 5), 'nfs_ops': (480, 9), 'fcp_ops': (30, 1), 'iscsi_ops': (75, 2), 'http_ops': (3, 0),
      'partner_ops': (11, 1), 'fcp_data_recv': (2048, 64), 'fcp_data_sent': (1024, 32), 'iscsi_data_recv': (4096, 128),
      'iscsi_data_sent': (8192, 256), 'partner_data_recv': (512, 8), 'partner_data_sent': (256, 8),
      'net_data_recv': (65536, 1024), 'net_data_sent': (32768, 512), 'disk_data_read': (16384, 400),
      'disk_data_written': (12288, 300), 'hdd_data_read': (9000, 200), 'hdd_data_written': (7000, 150),
      'ssd_data_read': (7384, 200), 'ssd_data_written': (5288, 150), 'tape_data_read': (0, 0), 'tape_data_written': (0, 0)}
SYSTEM = dict(IO, total_processor_busy=(9000000, 1200000), cpu_elapsed_time=(30000000, 1000000),
              num_processors=(4, 0), memory=(65536, 0), uptime=(8640000, 60))
PERF = {
    'system:node': [('cl1-01', N1, SYSTEM), ('cl1-02', N2, SYSTEM)],
    'disk': [('1.0.0', '50000394:08217C90:00000000:00000001', {'read_data': (1 << 30, 1 << 20), 'write_data': (1 << 29, 1 << 19),
             'read_ops': (40000, 100), 'write_ops': (20000, 50), 'operation_latency': (5000000, 600000), 'total_transfers': (1000, 300)}),
             ('1.0.1', '50000394:08217C90:00000000:00000002', {'read_data': (1 << 28, 0), 'write_data': (1 << 27, 0),
             'read_ops': (9000, 0), 'write_ops': (4000, 0), 'operation_latency': (2000000, 0), 'total_transfers': (500, 0)})],
    'aggregate': [(a['aggregate-name'], a['aggregate-uuid'], {'total_transfers': (1000, 200), 'latency': (5000000, 600000),
                   'read_data': (1 << 32, 1 << 22), 'write_data': (1 << 31, 1 << 21), 'user_read_blocks': (900000, 4000),
                   'user_reads': (300000, 1000), 'user_write_blocks': (600000, 3000), 'user_writes': (200000, 800)}) for a in AGGRS],
    'nic_common': [(p['port'], p['node'] + ':kernel:' + p['port'], {'rx_bytes': (10 ** 9, 10 ** 6), 'tx_bytes': (5 * 10 ** 8, 10 ** 6),
                    'total_bytes': (15 * 10 ** 8, 2 * 10 ** 6), 'rx_errors': (2, 0), 'tx_errors': (0, 0),
                    'link_current_state': 'up', 'link_up_to_downs': (1, 0)}) for p in PORTS],
    'lif': [(l['interface-name'], l['vserver'] + ':' + l['interface-name'], {'sent_data': (7 * 10 ** 8, 10 ** 5),
             'recv_data': (9 * 10 ** 8, 2 * 10 ** 5), 'sent_packet': (500000, 100), 'recv_packet': (700000, 150),
             'sent_errors': (0, 0), 'recv_errors': (1, 0), 'current_port': l['current-node'] + ':' + l['current-port'],
             'instance_name': l['interface-name']}) for l in LIFS],
}
CALLS = {}  # (object, uuid) -> number of counter reads so far
LOCK = threading.Lock()


def counters(obj, uuid, table, wanted):
    with LOCK:
        n = CALLS.get((obj, uuid), 0)
        CALLS[(obj, uuid)] = n + 1
    return [(k, v if isinstance(v, str) else str(v[0] + v[1] * n)) for k, v in table.items() if k in wanted]


def lun_stats():
    out = []
    for i, lun in enumerate(LUNS):
        with LOCK:
            n = CALLS.get(('lun', lun['path']), 0)
            CALLS[('lun', lun['path'])] = n + 1
        out.append({'path': lun['path'], 'vserver': lun['vserver'], 'block-size': '512',
                    'read-ops': str(1000 + 25 * n), 'write-ops': str(800 + 20 * n), 'other-ops': str(50 + n),
                    'read-blocks': str(64000 + 800 * n), 'write-blocks': str(51200 + 640 * n), 'scsi-errors': str(i)})
    return out


def mirrors():
    now = int(time.time())
    return [dict(m, **{'lag-time': str(now - int(m['last-transfer-end-timestamp']))}) for m in MIRRORS]


ITERS = {  # api -> (record element, records)
    'system-node-get-iter': ('node-details-info', lambda r: NODES),
    'aggr-get-iter': ('aggr-attributes', lambda r: AGGRS),
    'aggr-spare-get-iter': ('aggr-spare-disk-info', lambda r: SPARES),
    'volume-get-iter': ('volume-attributes', lambda r: VOLUMES),
    'lun-get-iter': ('lun-info', lambda r: LUNS),
    'lun-stats-get-iter': ('lun-stats-info', lambda r: lun_stats()),
    'snapshot-get-iter': ('snapshot-info', lambda r: SNAPSHOTS),
    'net-interface-get-iter': ('net-interface-info', lambda r: LIFS),
    'net-port-get-iter': ('net-port-info', lambda r: PORTS),
    'snapmirror-get-iter': ('snapmirror-info', lambda r: mirrors()),
    'perf-object-instance-list-info-iter': ('instance-info', lambda r: [
        {'name': name, 'uuid': uuid} for name, uuid, _ in PERF.get(r.findtext('objectname'), [])]),
}


class Failed(Exception):
    def __init__(self, errno, reason):
        super().__init__(reason)
        self.errno = errno


def matches(record, query):
    """A query holds the record's shape; every non-empty leaf is a pattern ('*' wildcards)."""
    for q in query:
        value = record.get(q.tag)
        if len(q):
            if not isinstance(value, dict) or not matches(value, q):
                return False
        elif (q.text or '') and not any(fnmatch.fnmatchcase(str(value if value is not None else ''), alt)
                                        for alt in q.text.split('|')):
            return False
    return True


def prune(record, desired):
    keep = {}
    for d in desired:
        if d.tag in record:
            value = record[d.tag]
            keep[d.tag] = prune(value, d) if len(d) and isinstance(value, dict) else value
    return keep


def build(parent, tag, value):
    el = ET.SubElement(parent, tag)
    if isinstance(value, dict):
        for k, v in value.items():
            build(el, k, v)
    elif isinstance(value, list):
        for v in value:
            build(el, tag[:-5] if tag.endswith('-list') else 'string', v)
    else:
        el.text = value
    return el


def iterate(api, req, results, page_size):
    tag, source = ITERS[api]
    query = req.find('query/' + tag)
    records = [r for r in source(req) if query is None or matches(r, query)]
    desired = req.find('desired-attributes/' + tag)
    if desired is not None and len(desired):
        records = [prune(r, desired) for r in records]
    start = int(req.findtext('tag') or 0)
    size = int(req.findtext('max-records') or page_size)
    page = records[start:start + size]
    if page:
        lst = ET.SubElement(results, 'attributes-list')
        for r in page:
            build(lst, tag, r)
    ET.SubElement(results, 'num-records').text = str(len(page))
    if start + size < len(records):
        ET.SubElement(results, 'next-tag').text = str(start + size)


def perf_instances(req, results):
    obj = req.findtext('objectname')
    if obj not in PERF:
        raise Failed(13040, 'Object "%s" was not found.' % obj)
    wanted = set(n.strip() for c in req.iter('counter') for n in (c.text or '').split(','))
    uuids = [u.text for u in req.iter('instance-uuid') if u.text]
    chosen = [i for i in PERF[obj] if not uuids or i[1] in uuids]
    if not chosen:
        raise Failed(13001, 'Instance "%s" of object "%s" was not found.' % (','.join(uuids), obj))
    instances = ET.SubElement(results, 'instances')
    for name, uuid, table in chosen:
        data = build(instances, 'instance-data', {'name': name, 'uuid': uuid})
        cs = ET.SubElement(data, 'counters')
        for k, v in counters(obj, uuid, table, wanted):
            build(cs, 'counter-data', {'name': k, 'value': v})
    ET.SubElement(results, 'timestamp').text = str(int(time.time()))


# --- calls of the storage engine's toolkit cmdlets ---
for v in VOLUMES:
    name = v['volume-id-attributes']['name']
    v['volume-id-attributes']['junction-path'] = '/' + name
    v['volume-clone-attributes'] = {}
    v['volume-mirror-attributes'] = {'is-data-protection-mirror': 'false'}
    v['volume-security-attributes'] = {'style': 'ntfs'}

# the clone of vol_data (CLONES below) is a volume of its own, shared as eng_clone
VOLUMES.append(volume('vol_data_clone', 'f1e2d3c4-0003-4a5b-8c7d-000000000003', 'b0b0c0c0-0003-4a5b-8c7d-000000000003',
                      500 * GIB, 180 * GIB, 0, 311296))
VOLUMES[-1]['volume-id-attributes']['junction-path'] = '/vol_data_clone'
VOLUMES[-1]['volume-clone-attributes'] = {'volume-clone-parent-attributes': {'name': 'vol_data', 'snapshot-name': 'hourly.0'}}
VOLUMES[-1]['volume-mirror-attributes'] = {'is-data-protection-mirror': 'false'}
VOLUMES[-1]['volume-security-attributes'] = {'style': 'ntfs'}


def sizes(snap):
    """The block counts and percentages a snapshot record carries, from its total."""
    total = int(snap['total'])
    of_volume, of_used = str(total * 100 // (500 * GIB)), str(total * 100 // (200 * GIB))
    snap.update({'total-blocks': str(total // 4096), 'cumulative-total': str(total), 'cumulative-total-blocks': str(total // 4096),
                 'percentage-of-total-blocks': of_volume, 'percentage-of-used-blocks': of_used, 'dependency': '',
                 'cumulative-percentage-of-total-blocks': of_volume, 'cumulative-percentage-of-used-blocks': of_used,
                 'is-7-mode-snapshot': 'false', 'contains-lun-clones': 'false'})


for i, snap in enumerate(SNAPSHOTS):
    snap['snapshot-version-uuid'] = snap['snapshot-instance-uuid'] = 'e5a0c1d2-%04d-4b6c-8d9e-000000000000' % (i + 1)
    sizes(snap)
SNAP_SEQ = [len(SNAPSHOTS)]
CLONES = [{'volume': 'vol_data_clone', 'vserver': 'svm1', 'parent-volume': 'vol_data', 'parent-snapshot': 'hourly.0',
           'size': str(500 * GIB), 'shared': str(180 * GIB), 'split': None}]
VSERVERS = [{'vserver-name': 'svm1', 'vserver-type': 'data', 'state': 'running', 'comment': 'engine data',
             'vserver-aggr-info-list': [{'aggr-name': 'aggr1', 'aggr-availsize': str(1200 * GIB)}]},
            {'vserver-name': 'svm2', 'vserver-type': 'data', 'state': 'running', 'comment': 'mirror targets',
             'vserver-aggr-info-list': [{'aggr-name': 'aggr2', 'aggr-availsize': str(80 * GIB)}]}]
CIFS_SERVERS = [{'cifs-server': 'SVM1', 'domain-workgroup': 'LAB', 'auth-style': 'workgroup', 'vserver': 'svm1'}]
SHARES = [{'share-name': 'eng', 'path': '/vol_data/eng', 'volume': 'vol_data', 'vserver': 'svm1', 'cifs-server': 'SVM1',
           'comment': 'engineering', 'share-properties': ['oplocks', 'browsable'], 'symlink-properties': ['enable']},
          {'share-name': 'logs$', 'path': '/vol_logs', 'volume': 'vol_logs', 'vserver': 'svm1', 'cifs-server': 'SVM1',
           'comment': '', 'share-properties': ['browsable'], 'symlink-properties': ['enable']},
          {'share-name': 'eng_clone', 'path': '/vol_data_clone', 'volume': 'vol_data_clone', 'vserver': 'svm1',
           'cifs-server': 'SVM1', 'comment': 'clone of vol_data', 'share-properties': ['browsable'], 'symlink-properties': ['enable']}]
ACLS = [{'share': 'eng', 'user-or-group': 'Everyone', 'user-group-type': 'windows', 'permission': 'full_control', 'vserver': 'svm1'},
        {'share': 'logs$', 'user-or-group': 'LAB\\admins', 'user-group-type': 'windows', 'permission': 'read', 'vserver': 'svm1'}]
FEATURES = [{'feature-name': 'snaprestore', 'status': 'on', 'notes': ''},
            {'feature-name': 'snapmirror', 'status': 'on', 'notes': ''},
            {'feature-name': 'flexclone', 'status': 'on', 'notes': ''},
            {'feature-name': 'snapmanagersuite', 'status': 'off', 'notes': 'no licence installed'}]
EMS = []  # the EMS messages logged through ems-autosupport-log
ITERS.update({
    'vserver-get-iter': ('vserver-info', lambda r: VSERVERS),
    'cifs-server-get-iter': ('cifs-server-config', lambda r: CIFS_SERVERS),
    'cifs-share-get-iter': ('cifs-share', lambda r: SHARES),
    'cifs-share-access-control-get-iter': ('cifs-share-access-control', lambda r: ACLS),
    'volume-clone-get-iter': ('volume-clone-info', lambda r: CLONES),
})


def need(req, *names):
    values = [req.findtext(n) for n in names]
    for n, v in zip(names, values):
        if not v:
            raise Failed(13115, 'Missing input: ' + n)
    return values


def volume_named(name):
    for v in VOLUMES:
        if v['volume-id-attributes']['name'] == name:
            return v
    raise Failed(13040, 'Volume "%s" does not exist.' % name)


def snapshot_of(volume, name):
    for snap in SNAPSHOTS:
        if snap['volume'] == volume and snap['name'] == name:
            return snap
    raise Failed(15661, 'Snapshot "%s" of volume "%s" does not exist.' % (name, volume))


def new_snapshot(volume, name):
    if any(s['volume'] == volume and s['name'] == name for s in SNAPSHOTS):
        raise Failed(13020, 'Snapshot "%s" already exists in volume "%s".' % (name, volume))
    SNAP_SEQ[0] += 1
    uuid = 'e5a0c1d2-%04d-4b6c-8d9e-000000000000' % SNAP_SEQ[0]
    SNAPSHOTS.append({'name': name, 'volume': volume, 'vserver': 'svm1', 'access-time': str(int(time.time())), 'busy': 'false',
                      'total': '0', 'snapshot-version-uuid': uuid, 'snapshot-instance-uuid': uuid,
                      'volume-provenance-uuid': volume_named(volume)['volume-id-attributes']['provenance-uuid']})
    sizes(SNAPSHOTS[-1])


def clone_named(name):
    for c in CLONES:
        if c['volume'] == name:
            return c
    raise Failed(13040, 'Volume "%s" is not a clone.' % name)


def create_volume(req):
    """volume-create: a new, empty volume of svm1 on the aggregate named."""
    name, aggr, size = need(req, 'volume', 'containing-aggr-name', 'size')
    if any(v['volume-id-attributes']['name'] == name for v in VOLUMES):
        raise Failed(17159, 'Volume "%s" already exists.' % name)
    if not any(a['aggregate-name'] == aggr for a in AGGRS):
        raise Failed(14420, 'Aggregate "%s" does not exist.' % aggr)
    units = {'k': 1024, 'm': 1024 ** 2, 'g': GIB, 't': 1024 * GIB}
    size = int(size[:-1]) * units[size[-1].lower()] if size[-1].lower() in units else int(size)
    VOLUMES.append(volume(name, str(uuid.uuid4()), str(uuid.uuid4()), size, 0, 0, 96))
    v = VOLUMES[-1]
    v['volume-id-attributes'].update({'containing-aggregate-name': aggr, 'junction-path': req.findtext('junction-path') or ''})
    v['volume-state-attributes']['state'] = req.findtext('volume-state') or 'online'
    v['volume-clone-attributes'] = {}
    v['volume-mirror-attributes'] = {'is-data-protection-mirror': 'false'}
    v['volume-security-attributes'] = {'style': req.findtext('volume-security-style') or 'ntfs'}


def engine(api, req, results):
    with LOCK:
        if api == 'snapshot-multicreate':
            name, = need(req, 'snapshot')
            made, errors = [], []
            for v in [e.text for e in req.iter('string')]:
                try:
                    volume_named(v)
                    new_snapshot(v, name)
                    made.append({'name': v, 'is-snapcreated': 'true'})
                except Failed as e:
                    made.append({'name': v, 'is-snapcreated': 'false'})
                    errors.append({'name': v, 'errno': str(e.errno), 'reason': str(e)})
            build(results, 'status', 'false' if errors else 'true')
            lst = ET.SubElement(results, 'volume-is-snapcreated-list')
            for m in made:
                build(lst, 'volume-is-snapcreated', m)
            if errors:
                lst = ET.SubElement(results, 'volume-errors')
                for e in errors:
                    build(lst, 'volume-error', e)
        elif api == 'snapshot-delete':
            volume, name = need(req, 'volume', 'snapshot')
            snap = snapshot_of(volume, name)
            if snap['busy'] == 'true':
                raise Failed(13023, 'Snapshot "%s" is busy.' % name)
            if any(c['parent-volume'] == volume and c['parent-snapshot'] == name and not c['split'] for c in CLONES):
                raise Failed(13023, 'Snapshot "%s" is in use by a clone.' % name)
            SNAPSHOTS.remove(snap)
        elif api == 'snapshot-rename':
            volume, old, new = need(req, 'volume', 'current-name', 'new-name')
            snap = snapshot_of(volume, old)
            if any(s['volume'] == volume and s['name'] == new for s in SNAPSHOTS):
                raise Failed(13020, 'Snapshot "%s" already exists in volume "%s".' % (new, volume))
            snap['name'] = new
        elif api == 'snapshot-restore-volume':
            volume, name = need(req, 'volume', 'snapshot')
            taken = int(snapshot_of(volume, name)['access-time'])
            SNAPSHOTS[:] = [s for s in SNAPSHOTS if s['volume'] != volume or int(s['access-time']) <= taken]
        elif api == 'volume-clone-split-estimate':
            c = clone_named(need(req, 'volume')[0])
            est = ET.SubElement(results, 'clone-split-estimate')
            build(est, 'clone-split-estimate-info', {'estimate-blocks': str(int(c['shared']) // 4096),
                                                     'estimate-bytes': c['shared']})
        elif api == 'volume-clone-split-start':
            c = clone_named(need(req, 'volume')[0])
            if c['split']:
                raise Failed(13001, 'Clone "%s" is already being split.' % c['volume'])
            c['split'] = {'reads': 0}
            build(results, 'result-jobid', '41')
            build(results, 'result-status', 'in_progress')
            build(results, 'job-id', '41')
            build(results, 'status', 'in_progress')
            build(results, 'error-code', '0')
        elif api == 'volume-clone-split-status':
            details = ET.SubElement(results, 'clone-split-details')
            for c in CLONES:
                if c['split'] and (not req.findtext('volume') or req.findtext('volume') == c['volume']):
                    c['split']['reads'] += 1
                    done = min(100, 25 * c['split']['reads'])
                    blocks = int(c['shared']) // 4096
                    build(details, 'clone-split-detail-info', {
                        'name': c['volume'], 'blocks-scanned': str(blocks * done // 100), 'blocks-updated': str(blocks * done // 200),
                        'bytes-scanned': str(int(c['shared']) * done // 100), 'bytes-updated': str(int(c['shared']) * done // 200), 'inode-percentage-complete': str(done),
                        'inodes-processed': str(1000 * done), 'inodes-total': '100000'})
        elif api == 'volume-clone-split-stop':
            c = clone_named(need(req, 'volume')[0])
            if not c['split']:
                raise Failed(13001, 'No split of clone "%s" is in progress.' % c['volume'])
            c['split'] = None
        elif api == 'cifs-share-create':
            name, path = need(req, 'share-name', 'path')
            if any(sh['share-name'] == name for sh in SHARES):
                raise Failed(13130, 'Share "%s" already exists.' % name)
            volume = path.strip('/').split('/')[0]
            volume_named(volume)
            share = {'share-name': name, 'path': path, 'volume': volume, 'vserver': 'svm1', 'cifs-server': 'SVM1',
                     'comment': req.findtext('comment') or ''}
            for key in ('attribute-cache-ttl', 'dir-umask', 'file-umask'):
                if req.findtext(key):
                    share[key] = req.findtext(key)
            for key in ('share-properties', 'symlink-properties'):
                share[key] = [e.text for e in req.findall(key + '/string')]
            SHARES.append(share)
            ACLS.append({'share': name, 'user-or-group': 'Everyone', 'user-group-type': 'windows',
                         'permission': 'full_control', 'vserver': 'svm1'})
        elif api == 'cifs-share-delete':
            name, = need(req, 'share-name')
            if not any(sh['share-name'] == name for sh in SHARES):
                raise Failed(15661, 'Share "%s" does not exist.' % name)
            SHARES[:] = [sh for sh in SHARES if sh['share-name'] != name]
            ACLS[:] = [a for a in ACLS if a['share'] != name]
        elif api in ('cifs-share-access-control-create', 'cifs-share-access-control-modify'):
            share, who, perm = need(req, 'share', 'user-or-group', 'permission')
            if perm not in ('no_access', 'read', 'change', 'full_control'):
                raise Failed(13115, 'Invalid value specified for "permission": ' + perm)
            if not any(sh['share-name'] == share for sh in SHARES):
                raise Failed(15661, 'Share "%s" does not exist.' % share)
            entry = next((a for a in ACLS if a['share'] == share and a['user-or-group'].lower() == who.lower()), None)
            if (entry is None) == api.endswith('modify'):
                raise Failed(15661 if entry is None else 13130, 'ACL entry for "%s" on share "%s" %s.'
                             % (who, share, 'does not exist' if entry is None else 'already exists'))
            if entry is None:
                ACLS.append({'share': share, 'user-or-group': who, 'vserver': 'svm1', 'permission': perm,
                             'user-group-type': req.findtext('user-group-type') or 'windows'})
            else:
                entry['permission'] = perm
        elif api == 'volume-create':
            create_volume(req)
        elif api == 'volume-modify-iter':  # the attributes' leaves set on each volume the query matches
            def merge(record, attributes):
                for a in attributes:
                    if len(a):
                        merge(record.setdefault(a.tag, {}), a)
                    elif a.text:
                        record[a.tag] = a.text
            done = [v for v in VOLUMES if matches(v, req.find('query/volume-attributes'))]
            for v in done:
                merge(v, [a for a in req.find('attributes/volume-attributes') if len(a)])
            lst = ET.SubElement(results, 'success-list')
            for v in done:
                build(lst, 'volume-modify-iter-info', {'volume-key': {'volume-attributes': {'volume-id-attributes': {'name': v['volume-id-attributes']['name']}}}})
            build(results, 'num-succeeded', str(len(done)))
            build(results, 'num-failed', '0')
        elif api == 'volume-unmount':
            volume_named(need(req, 'volume-name')[0])['volume-id-attributes']['junction-path'] = ''
        elif api in ('volume-offline', 'volume-online', 'volume-restrict'):
            volume_named(need(req, 'name')[0])['volume-state-attributes']['state'] = {'volume-restrict': 'restricted'}.get(api, api[7:])
        elif api == 'volume-destroy':
            VOLUMES.remove(volume_named(need(req, 'name')[0]))
        elif api == 'feature-status-list-info':
            lst = ET.SubElement(results, 'managed-feature-status-info-list')
            for f in FEATURES:
                build(lst, 'managed-feature-status-info', f)
        elif api == 'ems-autosupport-log':
            EMS.append({k: req.findtext(k) for k in ('computer-name', 'event-source', 'event-id', 'event-description',
                                                     'app-version', 'category', 'log-level', 'auto-support')})
        elif api == 'snapmirror-update':
            dst, = need(req, 'destination-location')
            m = next((m for m in MIRRORS if m['destination-location'] == dst), None)
            if m is None:
                raise Failed(13001, 'No SnapMirror relationship with destination "%s".' % dst)
            m['last-transfer-end-timestamp'] = str(int(time.time()))
            m['last-transfer-type'] = 'update'
        elif api == 'snapmirror-get-volume-status':
            volume, = need(req, 'volume')
            src = [m for m in MIRRORS if m['source-location'].endswith(':' + volume)]
            dst = [m for m in MIRRORS if m['destination-location'].endswith(':' + volume)]
            build(results, 'is-source', 'true' if src else 'false')
            build(results, 'is-destination', 'true' if dst else 'false')
            build(results, 'is-transfer-in-progress', 'false')
            build(results, 'is-transfer-broken', 'true' if any(m['mirror-state'] == 'broken-off' for m in src + dst) else 'false')
        else:
            return False
    return True


def answer(req, results, opts):
    api = req.tag
    if api == 'system-get-version':
        gen, major, minor = opts.version.split('.')
        build(results, 'version', 'Release %s.%s.%s: stand-in cluster' % (gen, major, minor))
        build(results, 'version-tuple', {'system-version-tuple': {'generation': gen, 'major': major, 'minor': minor}})
        build(results, 'is-clustered', 'true')
    elif api == 'system-get-ontapi-version':
        build(results, 'major-version', '1')
        build(results, 'minor-version', ''.join(opts.version.split('.')[:2]))
    elif api == 'aggr-check-spare-low':
        node = req.findtext('node-name')
        if node not in SPARE_LOW:
            raise Failed(13115, 'Invalid value specified for "node-name": %s' % node)
        build(results, 'is-spare-low', SPARE_LOW[node])
    elif api == 'perf-object-get-instances':
        perf_instances(req, results)
    elif api in ITERS:
        iterate(api, req, results, opts.page_size)
    elif engine(api, req, results):
        pass
    else:
        raise Failed(13005, 'Unable to find API: ' + api)


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def reply(self, code, body, extra=None):
        self.send_response(code)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        opts = self.server.opts
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        if self.path != SERVLET:
            return self.reply(404, b'<html>Not Found</html>')
        auth = base64.b64encode(('%s:%s' % (opts.user, opts.password)).encode()).decode()
        if self.headers.get('Authorization') != 'Basic ' + auth:
            return self.reply(401, b'<html>Unauthorized</html>', {'WWW-Authenticate': 'Basic realm="ontap"'})
        root = ET.Element('netapp', {'version': '1.170', 'xmlns': NS})
        results = ET.SubElement(root, 'results', {'status': 'passed'})
        try:
            doc = ET.fromstring(body)
            for el in doc.iter():
                el.tag = el.tag.split('}')[-1]
            if doc.tag != 'netapp' or len(doc) != 1:
                raise Failed(13006, 'Request holds no API element')
            answer(doc[0], results, opts)
        except (Failed, ET.ParseError) as e:
            results.clear()
            results.attrib.update(status='failed', errno=str(getattr(e, 'errno', 13006)), reason=str(e))
        self.reply(200, b"<?xml version='1.0' encoding='UTF-8'?>" + ET.tostring(root))


def main():
    p = argparse.ArgumentParser()
    p.add_argument('--port', type=int, default=0)
    p.add_argument('--user', default='admin')
    p.add_argument('--password', default='secret')
    p.add_argument('--page-size', type=int, default=20)
    p.add_argument('--version', default='9.7.0')
    opts = p.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', opts.port), Handler)
    server.opts = opts
    print('listening on %d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
