/*
 * Treats CloudWatch alarms as a service. Listing returns every metric alarm by name and
 * description, and a statistics run reports the state of a single alarm instead of metric
 * datapoints. Because readStatistics is overridden, the base class's file-based time window and
 * Metrics loop are not used here, which is why Metrics can return null. The state is mapped to 0,
 * 1 or 2 and reported on channel 1, with the alarm's state reason as the text.
 */
using Amazon.CloudWatch;
using Amazon.CloudWatch.Model;
using Lordalix.Xml;
using System;
using System.Collections.Generic;

namespace AWSv2.Service
{
    internal class Alarm : ServiceBase
    {
        public Alarm(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser = null, string proxypass = null) : base(accessKey, secretKey, region, proxy, proxyport, proxyuser, proxypass)
        {
        }

        internal override IList<Metric> Metrics
        {
            get
            {
                return null;
            }
        }

       internal override ServiceType Namespace
        {
            get
            {
                return ServiceType.Alarm;
            }
        }

        internal override IList<Instance> getInstances()
        {
            IList<Instance> result = new List<Instance>();

            IAmazonCloudWatch cw = getCloudwatchClient();
            DescribeAlarmsRequest request = new DescribeAlarmsRequest();
            DescribeAlarmsResponse response = new DescribeAlarmsResponse();

            // DescribeAlarms returns results in pages. Each response's NextToken is copied into
            // the request, and the loop ends when a response carries no token, so alarms from
            // every page are collected.
            do
            {
                response = cw.DescribeAlarms(request);

                foreach (MetricAlarm alarm in response.MetricAlarms)
                {
                    // The alarm description goes into the position that the other instance types
                    // use for dimensions.
                    result.Add(new AlarmInstance(alarm.AlarmName, alarm.AlarmDescription));
                }

                request.NextToken = response.NextToken;
            } while (!String.IsNullOrEmpty(response.NextToken));

            return result;
        }

        internal override void readStatistics(Instance instance)
        {
            Telbeto result = new Telbeto("Ok");

            try
            {
                IAmazonCloudWatch cw = getCloudwatchClient();
                
                // The instance id is used as an exact alarm name. Only one match is accepted; zero
                // matches and several matches both become errors, which are caught below.
                IList<MetricAlarm> alarms = cw.DescribeAlarms(new DescribeAlarmsRequest(){ AlarmNames = new List<string>(new[] { instance.Id }) }).MetricAlarms;
                if (alarms.Count == 0)
                {
                    throw new Exception(string.Format("Could not find an alarm named: {0}", instance.Id));
                }
                else if (alarms.Count > 1)
                {
                    throw new Exception(string.Format("The alarm name \"{0}\" is not unique", instance.Id));
                }
                MetricAlarm alarm = alarms[0];
                result.Text = alarm.StateReason;
                // Channel 1 carries the mapped state; for example, ALARM gives 2.
                Result res = new Result(1, lookupValue(alarm.StateValue)){};
                result.Results.Add(res);
            }
            catch (Exception e)
            {
                // Every failure, including an unknown state from lookupValue, ends up here, so one
                // result is printed whether or not the lookup succeeded.
                result.Error = true;
                result.Text = e.Message;
            }

            Console.WriteLine(result);
        }

        /// <summary>
        /// Maps the three alarm states to numbers: OK gives 0, insufficient data gives 1 and ALARM
        /// gives 2. Any other value throws ArgumentException.
        /// </summary>
        internal int lookupValue(StateValue stateValue)
        {
            if (stateValue == StateValue.OK)
            {
                return 0;
            }
            else if (stateValue == StateValue.INSUFFICIENT_DATA)
            {
                return 1;
            }
            else if (stateValue == StateValue.ALARM)
            {
                return 2;
            }

            throw new ArgumentException(string.Format("Unknown StateValue: {0}", stateValue.Value));
        }

        /// <summary>
        /// The dimensions argument becomes the alarm instance's description; readStatistics uses
        /// only the id.
        /// </summary>
        internal override Instance createInstance(string id = null, string dimensions = null)
        {
            return new AlarmInstance(id, dimensions);
        }

        private class StateReasonData
        {
            public int period { get; set; }
            public DateTime queryDate { get; set; }
            public DateTime startDate { get; set; }
            public IList<double> recentDatapoints { get; set; }
            public string version { get; set; }
            public float threshold { get; set; }
            public string statistic { get; set; }
        }
    }
}
