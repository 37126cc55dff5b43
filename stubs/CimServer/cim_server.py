#!/usr/bin/env python3
# Stand-in for a hypervisor host's CIM server (CIM-XML over HTTP(S), DSP0200), a server that can't be had
# here: python3 stdlib, on 127.0.0.1. It answers the intrinsic calls EnumerateInstances and
# EnumerateInstanceNames (with subclasses) from the state it holds: the host's computer system and chassis,
# two fans with their tach sensors, temperature and power sensors, two power supplies, a RAID controller
# with one volume and two drives, two DIMMs, two CPUs and two Ethernet ports. Wrong credentials get 401,
# an unknown class the CIM error 5 (CIM_ERR_INVALID_CLASS).
# Usage: cim_server.py [--host 127.0.0.1] [--port 5989] [--user root] [--password secret] [--cert cert.pem --key key.pem]
# Prints "listening on PORT" (--port 0 picks a free port). TLS when --cert is given.
import argparse, base64, http.server, ssl, sys
import xml.etree.ElementTree as ET

# class -> parent class
CLASSES = {
    'CIM_ManagedElement': None, 'CIM_ComputerSystem': 'CIM_ManagedElement',
    'EVTETO_ESXComputerSystem': 'CIM_ComputerSystem', 'CIM_Chassis': 'CIM_ManagedElement',
    'CIM_LogicalDevice': 'CIM_ManagedElement', 'CIM_Fan': 'CIM_LogicalDevice', 'OMC_Fan': 'CIM_Fan',
    'CIM_Sensor': 'CIM_LogicalDevice', 'CIM_NumericSensor': 'CIM_Sensor', 'OMC_NumericSensor': 'CIM_NumericSensor',
    'CIM_PowerSupply': 'CIM_LogicalDevice', 'CIM_Controller': 'CIM_LogicalDevice',
    'EvteTo_Controller': 'CIM_Controller', 'CIM_StorageExtent': 'CIM_LogicalDevice',
    'CIM_StorageVolume': 'CIM_StorageExtent', 'EvteTo_StorageVolume': 'CIM_StorageVolume',
    'EvteTo_StorageExtent': 'CIM_StorageExtent', 'CIM_PhysicalMemory': 'CIM_ManagedElement',
    'OMC_PhysicalMemory': 'CIM_PhysicalMemory', 'CIM_Processor': 'CIM_LogicalDevice',
    'CIM_EthernetPort': 'CIM_LogicalDevice', 'EvteTo_EthernetPort': 'CIM_EthernetPort',
}

def inst(cls, keys, **props):
    return {'class': cls, 'keys': keys, 'props': props}

# EnabledState 2 = enabled; HealthState 5 = OK, 10 = degraded; BaseUnits 2 = degrees C, 7 = watts, 19 = RPM.
STATE = [
    inst('EVTETO_ESXComputerSystem', ['Name'], Name='esx-sim-host', ElementName='esx-sim-host', EnabledState='2', HealthState='5'),
    inst('CIM_Chassis', ['Tag'], Tag='chassis.0', ElementName='Chassis', Manufacturer='Sim Systems', Model='SIM-2U',
         SerialNumber='SN-CH-0001', uuid='4c4c4544-0000-1000-8000-000000000001'),
    inst('OMC_Fan', ['DeviceID'], DeviceID='fan.1', ElementName='FAN 1', EnabledState='2', HealthState='5',
         VariableSpeed='true', ControlMode='2', ActiveCooling='true'),
    inst('OMC_Fan', ['DeviceID'], DeviceID='fan.2', ElementName='FAN 2', EnabledState='2', HealthState='10',
         VariableSpeed='true', ControlMode='3', ActiveCooling='true'),
    inst('OMC_NumericSensor', ['DeviceID'], DeviceID='fan.1', ElementName='FAN 1 RPM', EnabledState='2', HealthState='5',
         BaseUnits='19', CurrentReading='5400', UnitModifier='0', SensorType='5'),
    inst('OMC_NumericSensor', ['DeviceID'], DeviceID='fan.2', ElementName='FAN 2 RPM', EnabledState='2', HealthState='10',
         BaseUnits='19', CurrentReading='1200', UnitModifier='0', SensorType='5'),
    inst('OMC_NumericSensor', ['DeviceID'], DeviceID='temp.1', ElementName='System Board Inlet Temp', EnabledState='2',
         HealthState='5', BaseUnits='2', CurrentReading='240', UnitModifier='-1', SensorType='2'),
    inst('OMC_NumericSensor', ['DeviceID'], DeviceID='temp.2', ElementName='CPU1 Temp', EnabledState='2',
         HealthState='5', BaseUnits='2', CurrentReading='520', UnitModifier='-1', SensorType='2'),
    inst('OMC_NumericSensor', ['DeviceID'], DeviceID='power.1', ElementName='System Board Pwr Consumption',
         EnabledState='2', HealthState='5', BaseUnits='7', CurrentReading='182', UnitModifier='0', SensorType='1'),
    inst('CIM_PowerSupply', ['DeviceID'], DeviceID='psu.1', ElementName='Power Supply 1', EnabledState='2', HealthState='5'),
    inst('CIM_PowerSupply', ['DeviceID'], DeviceID='psu.2', ElementName='Power Supply 2', EnabledState='3', HealthState='25'),
    inst('EvteTo_Controller', ['DeviceID'], DeviceID='raid.0', ElementName='RAID Controller 0', Name='Sim RAID 0',
         EnabledState='2', HealthState='5', BlockSize='512', NumberOfBlocks='3906250000', DataRedundancy='2'),
    inst('EvteTo_StorageVolume', ['DeviceID'], DeviceID='vol.0', ElementName='Virtual Disk 0', Name='Virtual Disk 0',
         Caption='RAID-1 volume', EnabledState='2', HealthState='5', BlockSize='512', NumberOfBlocks='1953125000',
         DataRedundancy='2'),
    inst('EvteTo_StorageExtent', ['DeviceID'], DeviceID='disk.0', ElementName='Physical Disk 0:0', Name='Disk 0:0',
         EnabledState='2', HealthState='5', CardType='SAS', BlockSize='512', NumberOfBlocks='1953125000'),
    inst('EvteTo_StorageExtent', ['DeviceID'], DeviceID='disk.1', ElementName='Physical Disk 0:1', Name='Disk 0:1',
         EnabledState='2', HealthState='15', CardType='SAS', BlockSize='512', NumberOfBlocks='1953125000'),
    inst('OMC_PhysicalMemory', ['Tag'], Tag='dimm.A1', ElementName='DIMM A1', PartNumber='M393A2K43BB1', SerialNumber='DM-0001',
         MemoryType='24', Manufacturer='Sim Memory', MaxMemorySpeed='2400', Capacity='17179869184', Description='DIMM A1'),
    inst('OMC_PhysicalMemory', ['Tag'], Tag='dimm.B1', ElementName='DIMM B1', PartNumber='M393A2K43BB1', SerialNumber='DM-0002',
         MemoryType='24', Manufacturer='Sim Memory', MaxMemorySpeed='2400', Capacity='17179869184', Description='DIMM B1'),
    inst('CIM_Processor', ['DeviceID'], DeviceID='cpu.0', ElementName='CPU 0', EnabledState='2', HealthState='5',
         DataWidth='64', Family='179', Role='Central Processor', Stepping='4'),
    inst('CIM_Processor', ['DeviceID'], DeviceID='cpu.1', ElementName='CPU 1', EnabledState='2', HealthState='5',
         DataWidth='64', Family='179', Role='Central Processor', Stepping='4'),
    inst('EvteTo_EthernetPort', ['DeviceID'], DeviceID='vmnic0', ElementName='vmnic0', EnabledState='2', HealthState='5',
         PermanentAddress='005056000001', Speed='1000000000'),
    inst('EvteTo_EthernetPort', ['DeviceID'], DeviceID='vmnic1', ElementName='vmnic1', EnabledState='3', HealthState='5',
         PermanentAddress='005056000002', Speed='0'),
]

def is_a(cls, base):
    while cls is not None:
        if cls == base:
            return True
        cls = CLASSES.get(cls)
    return False

def instance_name(i):
    e = ET.Element('INSTANCENAME', CLASSNAME=i['class'])
    for k in i['keys']:
        ET.SubElement(ET.SubElement(e, 'KEYBINDING', NAME=k), 'KEYVALUE', VALUETYPE='string').text = i['props'][k]
    return e

def instance(i):
    e = ET.Element('INSTANCE', CLASSNAME=i['class'])
    for name, value in i['props'].items():
        ET.SubElement(ET.SubElement(e, 'PROPERTY', NAME=name, TYPE='string'), 'VALUE').text = value
    return e

def answer(method, body):
    req = ET.fromstring(body)
    call = req.find('./MESSAGE/SIMPLEREQ/IMETHODCALL')
    msg_id = req.find('./MESSAGE').get('ID', '1')
    rsp_root = ET.Element('CIM', CIMVERSION='2.0', DTDVERSION='2.0')
    msg = ET.SubElement(rsp_root, 'MESSAGE', ID=msg_id, PROTOCOLVERSION='1.0')
    rsp = ET.SubElement(ET.SubElement(msg, 'SIMPLERSP'), 'IMETHODRESPONSE', NAME=call.get('NAME'))
    cls_el = call.find("./IPARAMVALUE[@NAME='ClassName']/CLASSNAME")
    cls = cls_el.get('NAME') if cls_el is not None else None
    if call.get('NAME') not in ('EnumerateInstances', 'EnumerateInstanceNames'):
        ET.SubElement(rsp, 'ERROR', CODE='7', DESCRIPTION='CIM_ERR_NOT_SUPPORTED')
    elif cls not in CLASSES:
        ET.SubElement(rsp, 'ERROR', CODE='5', DESCRIPTION='CIM_ERR_INVALID_CLASS')
    else:
        ret = ET.SubElement(rsp, 'IRETURNVALUE')
        for i in STATE:
            if is_a(i['class'], cls):
                if call.get('NAME') == 'EnumerateInstanceNames':
                    ret.append(instance_name(i))
                else:
                    named = ET.SubElement(ret, 'VALUE.NAMEDINSTANCE')
                    named.append(instance_name(i))
                    named.append(instance(i))
    return b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(rsp_root)

class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get('Content-Length', 0))
        body = self.rfile.read(length)
        auth = self.headers.get('Authorization', '')
        if auth != 'Basic ' + base64.b64encode(('%s:%s' % (ARGS.user, ARGS.password)).encode()).decode():
            self.send_response(401)
            self.send_header('WWW-Authenticate', 'Basic realm="cimom"')
            self.send_header('Content-Length', '0')
            self.end_headers()
            return
        try:
            data = answer(self.headers.get('CIMMethod'), body)
        except ET.ParseError:
            self.send_response(400)
            self.send_header('CIMError', 'request-not-well-formed')
            self.send_header('Content-Length', '0')
            self.end_headers()
            return
        self.send_response(200)
        self.send_header('Content-Type', 'application/xml; charset="utf-8"')
        self.send_header('CIMOperation', 'MethodResponse')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write('%s %s\n' % (self.command, fmt % args))

if __name__ == '__main__':
    p = argparse.ArgumentParser()
    p.add_argument('--host', default='127.0.0.1')
    p.add_argument('--port', type=int, default=5989)
    p.add_argument('--user', default='root')
    p.add_argument('--password', default='secret')
    p.add_argument('--cert')
    p.add_argument('--key')
    ARGS = p.parse_args()
    server = http.server.ThreadingHTTPServer((ARGS.host, ARGS.port), Handler)
    if ARGS.cert:
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(ARGS.cert, ARGS.key)
        server.socket = ctx.wrap_socket(server.socket, server_side=True)
    print('listening on %d' % server.server_address[1], flush=True)
    server.serve_forever()
