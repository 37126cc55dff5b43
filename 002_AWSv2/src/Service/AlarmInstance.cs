/*
 * Alarm-typed Instance that carries an alarm's name as its id, together with the alarm's
 * description.
 */
using Amazon.CloudWatch.Model;
using Amazon.EC2.Model;

namespace AWSv2.Service
{
    internal class AlarmInstance : Instance
    {
        public AlarmInstance(string id, string descr) : base(Service.ServiceType.Alarm, id, descr)
        {
        }
    }
}
