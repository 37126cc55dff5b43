/*
 * Walks the route to a host by sending pings with TTL 1, 2, 3 and so on, and collects the address
 * each hop reports. PingRange stores the hop and timeout limits in static fields and starts
 * PingHop at TTL 1. Each PingHop sends one probe, notifies the registered handlers and recurses to
 * the next TTL, so the whole walk finishes before PingRange returns. Handlers live in one static
 * multicast delegate that is changed with compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

namespace PingSweep
{
	public sealed class PingSweeper
	{
		public static void AddReplyHandler(PingSweeper.PingReplyHandler handler)
		{
			// Compare-and-swap loop: if another thread changes the delegate between the read and
			// the exchange, the loop retries against the new value, so no concurrent registration
			// is lost.
			PingSweeper.PingReplyHandler current = PingSweeper.replyReceived;
			PingSweeper.PingReplyHandler expected;
			do
			{
				expected = current;
				PingSweeper.PingReplyHandler combined = (PingSweeper.PingReplyHandler)Delegate.Combine(expected, handler);
				current = Interlocked.CompareExchange<PingSweeper.PingReplyHandler>(ref PingSweeper.replyReceived, combined, expected);
			}
			while (current != expected);
		}

		public static void RemoveReplyHandler(PingSweeper.PingReplyHandler handler)
		{
			PingSweeper.PingReplyHandler current = PingSweeper.replyReceived;
			PingSweeper.PingReplyHandler expected;
			do
			{
				expected = current;
				PingSweeper.PingReplyHandler remaining = (PingSweeper.PingReplyHandler)Delegate.Remove(expected, handler);
				current = Interlocked.CompareExchange<PingSweeper.PingReplyHandler>(ref PingSweeper.replyReceived, remaining, expected);
			}
			while (current != expected);
		}

		public static IEnumerable<IPAddress> PingRange(string host, int maxHops, int maxTimeouts)
		{
			// Limits and the timeout counter are static and read by every PingHop call, and this
			// reset starts each sweep from zero.
			PingSweeper.hopLimit = maxHops;
			PingSweeper.timeoutLimit = maxTimeouts;
			PingSweeper.timeoutCount = 0;
			return PingSweeper.PingHop(host, 1);
		}

		private static IEnumerable<IPAddress> PingHop(string host, int ttl)
		{
			Ping ping = new Ping();
			PingOptions options = new PingOptions(ttl, true);
			int timeout = 2000;
			byte[] bytes = Encoding.ASCII.GetBytes(StringDecoder.GetString(-1502148979));
			PingReply pingReply = ping.Send(host, timeout, bytes, options);
			List<IPAddress> list = new List<IPAddress>();
			// Success means the probe reached the host, so its address is added and the walk
			// stops. Any status other than Success, TtlExpired or TimedOut returns an empty list
			// without notifying any handler.
			switch (pingReply.Status)
			{
			case IPStatus.Success:
				list.Add(pingReply.Address);
				PingSweeper.PingReplyHandler handler = PingSweeper.replyReceived;
				if (handler != null)
				{
					handler(pingReply);
				}
				break;
			case IPStatus.TtlExpired:
			case IPStatus.TimedOut:
				// An intermediate hop answering resets the consecutive-timeout count. For example,
				// with a limit of 5, timeouts at TTL 3 to 7 raise the count to 5 and stop the
				// walk. A reply at TTL 6 would have reset it.
				if (pingReply.Status == IPStatus.TtlExpired)
				{
					PingSweeper.timeoutCount = 0;
				}
				else
				{
					PingSweeper.timeoutCount = checked(PingSweeper.timeoutCount + 1);
				}
				list.Add(pingReply.Address);
				PingSweeper.PingReplyHandler handler2 = PingSweeper.replyReceived;
				if (handler2 != null)
				{
					handler2(pingReply);
				}
				// Recursion continues only while TTL is below the hop limit and consecutive
				// timeouts are below their limit. Each level appends the deeper results after its
				// own address, so the list stays in hop order.
				if (ttl < PingSweeper.hopLimit && PingSweeper.timeoutCount < PingSweeper.timeoutLimit)
				{
					IEnumerable<IPAddress> enumerable = PingSweeper.PingHop(host, checked(ttl + 1));
					list.AddRange(enumerable);
				}
				break;
			}
			return list;
		}

		private static int hopLimit;

		private static int timeoutLimit;

		private static int timeoutCount = 0;

		private static PingSweeper.PingReplyHandler replyReceived;

		public delegate void PingReplyHandler(PingReply p);
	}
}
