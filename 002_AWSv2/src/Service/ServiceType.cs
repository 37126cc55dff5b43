/*
 * Lists the service kinds an Instance or ServiceBase subclass can report.
 */
namespace AWSv2.Service
{
    public enum ServiceType
    {
        EC2,
        ElastiCache,
        ELB,
        EBS,
        SNS,
        RDS,
        SQS,
        Lambda,
        Alarm,
        Custom,
    }
}
