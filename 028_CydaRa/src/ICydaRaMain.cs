/*
 * Declares DoSysDescr and Walk, the two operations CydaRaMain implements.
 */
using System;
using Org.Snmp.Snmp_pp;

namespace CydaRa
{
    public interface ICydaRaMain
    {
        bool DoSysDescr(String ip, String readCommunity);
        void Walk(Pdu pdu, SnmpTarget target, ref int ncalls);
    }
}
