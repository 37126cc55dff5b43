#!/usr/bin/env python3
# Stand-in for the cloud provider's regional service endpoints (a server that can't be had; the
# usual local emulator is a PyPI package, and PyPI is not reachable here). It is an HTTP proxy on
# 127.0.0.1: the sensors reach https://<service>.<region>.amazonaws.com through it (CONNECT), it
# answers the TLS itself with its own certificate (trust it in a private Mono store, see README)
# and serves the calls the sensors make from the state it holds:
#   ec2        (Query, XML)  DescribeInstances, DescribeVolumes
#   sqs        (JSON 1.0, X-Amz-Target AmazonSQS.*, and Query) ListQueues, GetQueueUrl
#   monitoring (Query, XML)  GetMetricStatistics, ListMetrics, DescribeAlarms
#   rds, elasticloadbalancing, sns, elasticache (Query, XML): the list calls, empty unless the state has them
# Every request must carry a valid SigV4 signature for an access key of the state: an unknown key
# or a wrong secret gets the service's error (InvalidClientTokenId / AuthFailure,
# SignatureDoesNotMatch).
# Metrics: each one of the state gets a sample every 60 s (value values[k % len] at t = 60*k);
# statistics are computed over epoch-aligned periods whose start lies in [StartTime, EndTime).
# Usage: python3 aws_cloud.py STATE.json --cert-dir DIR [--port 0]   (prints "listening PORT")
# The certificate DIR/cert.pem (made with openssl when missing) names *.<region>.amazonaws.com.
# State file format (JSON):
#   {"credentials": {"ACCESSKEY": "secret"}, "account": "123456789012",
#    "regions": {"us-east-1": {
#       "instances": [{"id": "i-1", "name": "web", "monitoring": "enabled"}],
#       "volumes": [{"id": "vol-1", "size": 8}], "queues": ["orders"],
#       "alarms": [{"name": "a", "description": "d", "state": "OK", "reason": "r"}],
#       "metrics": [{"namespace": "AWS/EC2", "name": "CPUUtilization", "dims": {"InstanceId": "i-1"},
#                    "unit": "Percent", "values": [10, 20]}],
#       "dbinstances": [], "loadbalancers": [], "topics": [], "cacheclusters": []}}}
import argparse, datetime, hashlib, hmac, json, os, socket, ssl, subprocess, sys, time, uuid
import urllib.parse
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape

REGIONS = ['us-east-1', 'us-east-2', 'us-west-1', 'us-west-2', 'eu-west-1', 'eu-west-2', 'eu-west-3',
           'eu-central-1', 'ap-southeast-1', 'ap-southeast-2', 'ap-south-1', 'ap-northeast-1',
           'ap-northeast-2', 'sa-east-1', 'ca-central-1']
XMLNS = {'ec2': 'http://ec2.amazonaws.com/doc/2016-11-15/',
         'monitoring': 'http://monitoring.amazonaws.com/doc/2010-08-01/',
         'sqs': 'http://queue.amazonaws.com/doc/2012-11-05/',
         'rds': 'http://rds.amazonaws.com/doc/2014-10-31/',
         'elasticloadbalancing': 'http://elasticloadbalancing.amazonaws.com/doc/2012-06-01/',
         'sns': 'http://sns.amazonaws.com/doc/2010-03-31/',
         'elasticache': 'http://elasticache.amazonaws.com/doc/2015-02-02/'}
STATE = {}


class Fault(Exception):
    def __init__(self, status, code, message):
        super().__init__(message)
        self.status, self.code, self.message = status, code, message


def utc(t):
    return datetime.datetime.fromtimestamp(t, datetime.timezone.utc).strftime('%Y-%m-%dT%H:%M:%SZ')


def parse_time(s):
    s = s.strip().replace('Z', '+00:00')
    d = datetime.datetime.fromisoformat(s)
    if d.tzinfo is None:
        d = d.replace(tzinfo=datetime.timezone.utc)
    return d.timestamp()


def members(params, prefix):
    """Query-API lists: Prefix.member.1, Prefix.member.2 ... (or Prefix.1)."""
    out, i = [], 1
    while True:
        v = params.get('%s.member.%d' % (prefix, i), params.get('%s.%d' % (prefix, i)))
        if v is None:
            return out
        out.append(v)
        i += 1


def dimensions(params, prefix='Dimensions'):
    dims, i = {}, 1
    while '%s.member.%d.Name' % (prefix, i) in params:
        dims[params['%s.member.%d.Name' % (prefix, i)]] = params.get('%s.member.%d.Value' % (prefix, i), '')
        i += 1
    return dims


def check_signature(method, path, query, headers, body):
    auth = headers.get('authorization', '')
    if not auth.startswith('AWS4-HMAC-SHA256 '):
        raise Fault(403, 'MissingAuthenticationToken', 'Request is missing Authentication Token')
    fields = dict(p.strip().split('=', 1) for p in auth[len('AWS4-HMAC-SHA256 '):].split(','))
    key, date, region, service, _ = fields['Credential'].split('/')
    secret = STATE.get('credentials', {}).get(key)
    if secret is None:
        raise Fault(403, 'InvalidClientTokenId', 'The security token included in the request is invalid.')
    signed = fields['SignedHeaders'].split(';')
    pairs = sorted((urllib.parse.quote(urllib.parse.unquote_plus(k), safe='-_.~'),
                    urllib.parse.quote(urllib.parse.unquote_plus(v), safe='-_.~'))
                   for k, _, v in (p.partition('=') for p in query.split('&') if p))
    canonical = '\n'.join([
        method, urllib.parse.quote(path, safe='/-_.~%'),
        '&'.join('%s=%s' % kv for kv in pairs),
        ''.join('%s:%s\n' % (h, ' '.join(headers.get(h, '').split())) for h in signed),
        fields['SignedHeaders'],
        headers.get('x-amz-content-sha256') or hashlib.sha256(body).hexdigest()])
    scope = '/'.join([date, region, service, 'aws4_request'])
    to_sign = '\n'.join(['AWS4-HMAC-SHA256', headers.get('x-amz-date', ''), scope,
                         hashlib.sha256(canonical.encode()).hexdigest()])
    k = ('AWS4' + secret).encode()
    for part in (date, region, service, 'aws4_request'):
        k = hmac.new(k, part.encode(), hashlib.sha256).digest()
    if not hmac.compare_digest(hmac.new(k, to_sign.encode(), hashlib.sha256).hexdigest(), fields['Signature']):
        raise Fault(403, 'SignatureDoesNotMatch', 'The request signature we calculated does not match the '
                    'signature you provided. Check your AWS Secret Access Key and signing method. '
                    'Consult the service documentation for details.')


def region_state(region):
    return STATE.get('regions', {}).get(region, {})


def xml_list(items, fn, tag='item'):
    return ''.join('<%s>%s</%s>' % (tag, fn(x), tag) for x in items)


def tags(pairs):
    return ''.join('<%s>%s</%s>' % (k, escape(str(v)), k) for k, v in pairs)


# --- EC2 ---
def ec2(action, params, reg):
    if action == 'DescribeInstances':
        def inst(i):
            return tags([('instanceId', i['id']), ('imageId', i.get('image', 'ami-00000001')),
                         ('instanceType', i.get('type', 't3.micro'))]) + \
                '<instanceState><code>16</code><name>%s</name></instanceState>' % i.get('state', 'running') + \
                '<monitoring><state>%s</state></monitoring>' % i.get('monitoring', 'disabled') + \
                '<tagSet>%s</tagSet>' % xml_list([('Name', i['name'])] if i.get('name') else [],
                                                 lambda t: tags([('key', t[0]), ('value', t[1])]))
        body = '<reservationSet>%s</reservationSet>' % xml_list(reg.get('instances', []), lambda i: tags(
            [('reservationId', 'r-' + i['id'][2:]), ('ownerId', STATE.get('account', '123456789012'))]) +
            '<groupSet/><instancesSet><item>%s</item></instancesSet>' % inst(i))
    elif action == 'DescribeVolumes':
        body = '<volumeSet>%s</volumeSet>' % xml_list(reg.get('volumes', []), lambda v: tags(
            [('volumeId', v['id']), ('size', v.get('size', 8)), ('status', 'in-use'), ('volumeType', 'gp3')]))
    else:
        raise Fault(400, 'InvalidAction', 'The action %s is not valid for this web service.' % action)
    return '<%sResponse xmlns="%s"><requestId>%s</requestId>%s</%sResponse>' % (
        action, XMLNS['ec2'], uuid.uuid4(), body, action)


# --- CloudWatch ---
def samples(m, start, end):
    now, vals = time.time(), m.get('values') or [0]
    k = int(max(start, now - 15 * 86400) // 60)
    while k * 60 < min(end, now + 1):
        if k * 60 >= start:
            yield k * 60, float(vals[k % len(vals)])
        k += 1


def find_metrics(reg, ns, name, dims):
    return [m for m in reg.get('metrics', []) if m['namespace'] == ns and
            (name is None or m['name'] == name) and all(m.get('dims', {}).get(k) == v for k, v in dims.items())]


def monitoring(action, params, reg):
    if action == 'GetMetricStatistics':
        period = int(params.get('Period', '60'))
        start, end = parse_time(params['StartTime']), parse_time(params['EndTime'])
        stats = members(params, 'Statistics')
        dims = dimensions(params)
        found = [m for m in find_metrics(reg, params.get('Namespace'), params.get('MetricName'), dims)
                 if len(m.get('dims', {})) == len(dims)]
        buckets = {}
        for m in found:
            first = -(-int(start) // period) * period
            for t, v in samples(m, first, end + period):
                b = t - t % period
                if start <= b < end:
                    buckets.setdefault(b, (m.get('unit', 'None'), []))[1].append(v)
        points = ''
        for b in sorted(buckets):
            unit, vs = buckets[b]
            values = {'SampleCount': len(vs), 'Sum': sum(vs), 'Average': sum(vs) / len(vs),
                      'Minimum': min(vs), 'Maximum': max(vs)}
            points += '<member><Timestamp>%s</Timestamp>%s<Unit>%s</Unit></member>' % (
                utc(b), tags([(s, repr(values[s])) for s in stats if s in values]), unit)
        result = '<Datapoints>%s</Datapoints><Label>%s</Label>' % (points, escape(params.get('MetricName', '')))
    elif action == 'ListMetrics':
        ms = [m for m in reg.get('metrics', []) if params.get('Namespace') in (None, m['namespace']) and
              params.get('MetricName') in (None, m['name'])]
        result = '<Metrics>%s</Metrics>' % xml_list(ms, lambda m: tags(
            [('Namespace', m['namespace']), ('MetricName', m['name'])]) + '<Dimensions>%s</Dimensions>' % xml_list(
            m.get('dims', {}).items(), lambda d: tags([('Name', d[0]), ('Value', d[1])]), 'member'), 'member')
    elif action == 'DescribeAlarms':
        names, state = members(params, 'AlarmNames'), params.get('StateValue')
        alarms = [a for a in reg.get('alarms', []) if (not names or a['name'] in names) and state in (None, a['state'])]
        size = int(params.get('MaxRecords', '50'))
        first = int(params.get('NextToken', '0') or 0)
        page = alarms[first:first + size]
        result = '<MetricAlarms>%s</MetricAlarms>' % xml_list(page, lambda a: tags(
            [('AlarmName', a['name']), ('AlarmDescription', a.get('description', '')),
             ('StateValue', a['state']), ('StateReason', a.get('reason', '')),
             ('Namespace', a.get('namespace', '')), ('MetricName', a.get('metric', ''))]), 'member')
        if first + size < len(alarms):
            result += '<NextToken>%d</NextToken>' % (first + size)
    else:
        raise Fault(400, 'InvalidAction', 'Could not find operation %s for version 2010-08-01' % action)
    return '<%sResponse xmlns="%s"><%sResult>%s</%sResult><ResponseMetadata><RequestId>%s</RequestId>' \
           '</ResponseMetadata></%sResponse>' % (action, XMLNS['monitoring'], action, result, action, uuid.uuid4(), action)


# --- SQS (JSON and Query) ---
def queue_urls(host, reg, prefix=''):
    return ['https://%s/%s/%s' % (host, STATE.get('account', '123456789012'), q)
            for q in reg.get('queues', []) if q.startswith(prefix)]


def sqs(action, params, reg, host):
    if action == 'ListQueues':
        return {'QueueUrls': queue_urls(host, reg, params.get('QueueNamePrefix', ''))}
    if action == 'GetQueueUrl':
        for u in queue_urls(host, reg):
            if u.rsplit('/', 1)[1] == params.get('QueueName'):
                return {'QueueUrl': u}
        raise Fault(400, 'AWS.SimpleQueueService.NonExistentQueue', 'The specified queue does not exist.')
    raise Fault(400, 'InvalidAction', 'The action %s is not valid for this endpoint.' % action)


def list_service(service, action, reg):
    """The list calls of the other services 001 enumerates: answered from the state (often empty)."""
    lists = {('rds', 'DescribeDBInstances'): ('DBInstances', 'DBInstance', 'dbinstances', 'DBInstanceIdentifier'),
             ('elasticloadbalancing', 'DescribeLoadBalancers'):
                 ('LoadBalancerDescriptions', 'member', 'loadbalancers', 'LoadBalancerName'),
             ('sns', 'ListTopics'): ('Topics', 'member', 'topics', 'TopicArn'),
             ('elasticache', 'DescribeCacheClusters'): ('CacheClusters', 'CacheCluster', 'cacheclusters', 'CacheClusterId')}
    if (service, action) not in lists:
        raise Fault(400, 'InvalidAction', 'The action %s is not valid for this web service.' % action)
    outer, inner, key, field = lists[(service, action)]
    result = '<%s>%s</%s>' % (outer, xml_list(reg.get(key, []), lambda v: tags([(field, v)]), inner), outer)
    return '<%sResponse xmlns="%s"><%sResult>%s</%sResult><ResponseMetadata><RequestId>%s</RequestId>' \
           '</ResponseMetadata></%sResponse>' % (action, XMLNS[service], action, result, action, uuid.uuid4(), action)


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    tunnel = None

    def log_message(self, *args):
        pass

    def do_CONNECT(self):
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.wfile.flush()
        tls = self.server.context.wrap_socket(self.connection, server_side=True)
        handler = Handler.__new__(Handler)
        handler.tunnel = self.path.split(':')[0]
        Handler.__init__(handler, tls, self.client_address, self.server)
        self.close_connection = True

    def do_GET(self):
        self.serve()

    def do_POST(self):
        self.serve()

    def serve(self):
        url = urllib.parse.urlsplit(self.path)
        host = (self.headers.get('Host') or self.tunnel or url.hostname or '').split(':')[0]
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        service, _, rest = host.partition('.')
        region = rest.split('.')[0]
        if region == 'amazonaws':
            region = 'us-east-1'
        target = self.headers.get('X-Amz-Target', '')
        json_call = bool(target)
        try:
            check_signature(self.command, url.path or '/', url.query,
                            {k.lower(): v for k, v in self.headers.items()}, body)
            if json_call:
                params = json.loads(body or b'{}')
                action = target.split('.')[-1]
            else:
                params = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
                if self.command == 'POST':
                    params.update(urllib.parse.parse_qsl(body.decode(), keep_blank_values=True))
                action = params.get('Action', '')
            reg = region_state(region)
            if service == 'sqs':
                out = sqs(action, params, reg, host)
                if json_call:
                    return self.reply(200, json.dumps(out), 'application/x-amz-json-1.0')
                urls = out.get('QueueUrls', [out.get('QueueUrl')] if out.get('QueueUrl') else [])
                tag = 'QueueUrl'
                return self.reply(200, '<%sResponse xmlns="%s"><%sResult>%s</%sResult><ResponseMetadata><RequestId>%s'
                                  '</RequestId></ResponseMetadata></%sResponse>' % (
                                      action, XMLNS['sqs'], action, ''.join('<%s>%s</%s>' % (tag, u, tag) for u in urls),
                                      action, uuid.uuid4(), action))
            if service == 'ec2':
                return self.reply(200, ec2(action, params, reg))
            if service == 'monitoring':
                return self.reply(200, monitoring(action, params, reg))
            return self.reply(200, list_service(service, action, reg))
        except Fault as f:
            self.fault(service, json_call, f)
        except (KeyError, ValueError) as e:
            self.fault(service, json_call, Fault(400, 'InvalidParameterValue', 'Bad request: %s' % e))

    def fault(self, service, json_call, f):
        if json_call:
            self.send_header_extra = ('x-amzn-query-error', '%s;Sender' % f.code)
            return self.reply(f.status, json.dumps({'__type': 'com.amazon.coral.service#' + f.code, 'message': f.message}),
                              'application/x-amz-json-1.0')
        if service == 'ec2':
            code = 'AuthFailure' if f.code in ('InvalidClientTokenId', 'MissingAuthenticationToken') else f.code
            return self.reply(401 if code == 'AuthFailure' else f.status,
                              '<Response><Errors><Error><Code>%s</Code><Message>%s</Message></Error></Errors>'
                              '<RequestID>%s</RequestID></Response>' % (code, escape(f.message), uuid.uuid4()))
        self.reply(f.status, '<ErrorResponse xmlns="%s"><Error><Type>Sender</Type><Code>%s</Code><Message>%s</Message>'
                             '</Error><RequestId>%s</RequestId></ErrorResponse>' % (
                                 XMLNS.get(service, ''), f.code, escape(f.message), uuid.uuid4()))

    def reply(self, status, text, ctype='text/xml'):
        data = text.encode()
        self.send_response(status)
        extra = getattr(self, 'send_header_extra', None)
        if extra:
            self.send_header(*extra)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        self.send_header('x-amzn-RequestId', str(uuid.uuid4()))
        self.end_headers()
        self.wfile.write(data)
        self.wfile.flush()


def certificate(folder):
    cert, key = os.path.join(folder, 'cert.pem'), os.path.join(folder, 'key.pem')
    if not os.path.exists(cert):
        os.makedirs(folder, exist_ok=True)
        names = ','.join('DNS:*.%s.amazonaws.com' % r for r in REGIONS) + ',DNS:*.amazonaws.com'
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '30',
                        '-subj', '/CN=amazonaws.com', '-addext', 'subjectAltName=' + names,
                        '-keyout', key, '-out', cert], check=True, capture_output=True)
    return cert, key


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('state')
    ap.add_argument('--cert-dir', required=True)
    ap.add_argument('--port', type=int, default=0)
    a = ap.parse_args()
    with open(a.state) as f:
        STATE.update(json.load(f))
    cert, key = certificate(a.cert_dir)
    server = ThreadingHTTPServer(('127.0.0.1', a.port), Handler)
    server.daemon_threads = True
    server.context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    server.context.load_cert_chain(cert, key)
    print('listening %d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
