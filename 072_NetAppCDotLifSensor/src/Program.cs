/*
 * Reads traffic and error counters for one network interface from a storage server API and prints
 * them as a numbered result set. Main fills the static config, logger and server fields in that
 * order, then CreateResult reads them, so it must not run earlier. Any exception on that path
 * becomes an error result instead, and a result is printed either way.
 */
using Lordalix.Xml;
using NetAppUtils;
using System;
using System.Collections.Generic;

namespace NetAppCDotLifSensor {
	class LifSensor {
		#region Static Members

		private static Lordalix.Config.Config _config;
		private static Lordalix.Logging.Logger _logger;
		private static NetAppOntapAPI.NetAppServer _server;

		#endregion Static Members

		#region Initialize

		private static Lordalix.Config.Config LoadConfig(string[] args) {
			// Registered before Utils.LoadConfig parses the arguments, so a uuid item exists when
			// they are read.
			Lordalix.Config.Config.Instance.Items.Add(new Lordalix.Config.ConfigItem("UUID", "uuid", "Nic UUID", true));
			Utils.LoadConfig(args);
			return Lordalix.Config.Config.Instance;
		}

		#endregion Initialize

		#region Result

		private static Telbeto CreateResult() {
			var result = new Telbeto("OK");
			var uuid = _config["uuid"] as string;
			Dictionary<string, string> data = _server.GetLifCounter(uuid);
			result.AddResult(0, Utils.GetAs<long>(data, "sent_data"));
			result.AddResult(1, Utils.GetAs<long>(data, "recv_data"));
			result.AddResult(2, Utils.GetAs<long>(data, "sent_packet"));
			result.AddResult(3, Utils.GetAs<long>(data, "recv_packet"));
			result.AddResult(4, Utils.GetAs<long>(data, "sent_errors"));
			result.AddResult(5, Utils.GetAs<long>(data, "recv_errors"));
			// Indexing throws if instance_name is absent; Main's catch turns that into an error
			// result.
			var info = _server.GetNetworkInterfaceInfo(data["instance_name"]);
			// Channel 6 gets 1 when is-home is true, otherwise 2.
			int state = Utils.GetAs<bool>(info, "is-home") ? 1 : 2;
			result.AddResult(6, (long)state);
			result.Text = "OK - Current port: " + data["current_port"];
			return result;
		}

		#endregion Result

		#region Query Methods

		static void Main(string[] args) {
			Telbeto result;
			try {
				_config = LoadConfig(args);
				_logger = Utils.CreateLogger(_config);
				_server = new NetAppOntapAPI.NetAppServer(_config, ref _logger);

				result = CreateResult();
			} catch (Exception e) {
				// _logger is still null if loading the config failed.
				result = new Telbeto(Utils.HandleException(e, _logger), true);
			}
			result.Print(null);
			// Waits for Enter only under a debugger, keeping the output visible.
			if (System.Diagnostics.Debugger.IsAttached) {
				Console.ReadLine();
			}
		}

		#endregion Query Methods
	}
}
