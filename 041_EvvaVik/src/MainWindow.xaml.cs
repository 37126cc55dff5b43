/*
 * A desktop window for diagnosing an update caching service. It talks to the service over two
 * channels. The public channel is an UpdateService at the chosen address and port 15000. There it
 * lists and downloads available updates and submits new update entries, typed in by hand or taken
 * from an online scan of this machine. The administration channel, an Administration object, is
 * only tried for local addresses; it shows and changes cache configuration, status and statistics.
 * Three one-second timers watch the public channel, count down to administration retries and poll
 * cache status. They share connection flags and last-known configuration with the event handlers
 * and marshal every control update through Dispatcher.Invoke. Without an "admin" command-line
 * argument the window connects without asking and hides all editing controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using NUSClientAdministration;
using NUSClientPublic;
using NUSPublic;
using WUApiLib;
using Timer = System.Timers.Timer;
using MessageBox = System.Windows.MessageBox;
using UpdateService = NUSClientPublic.UpdateService;

namespace EvvaVik
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
	[SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
	[SuppressMessage("Microsoft.Design", "CA1305:Specify IFormatProvider", Justification = "All strings are invariant in code")]
	[SuppressMessage("Microsoft.Naming", "CA1300:SpecifyMessageBoxOptions")]
	public partial class MainWindow
	{
		/// <summary>
		/// Every UpdateService in this window is built with _ip and this port. The Administration
		/// objects are built with no address or port at all.
		/// </summary>
		private const int Port = 15000;

		/// <summary>
		/// Starts true and is cleared in the constructor only, when an "admin" argument is found.
		/// While it is true, OnConnectMenuItemClick never shows its dialog and
		/// ReadOnlyAdministrator hides the submit tab and all editing controls.
		/// </summary>
		private readonly bool _adminReadOnly = true;

		/// <summary>
		/// All three timers tick once a second but start disabled; the rest of the class switches
		/// them with Enabled. Their Elapsed handlers run off the UI thread, which is why each of
		/// them reaches controls only through Dispatcher.Invoke.
		/// </summary>
		private readonly Timer _cacheStatusTimer;
		private readonly Timer _administrationTimer;
		private readonly Timer _availableUpdatesTimer;

		/// <summary>
		/// Countdown for cache status polls. It is decremented once per tick, and a poll runs on
		/// the tick that finds it at zero. Reset to 2 after each poll, that gives a poll about
		/// every third second; EnableCacheSettings sets 5 to delay the first one.
		/// </summary>
		private int _cacheStatusCounter;
		/// <summary>
		/// Countdown shown in the administration checkbox before a reconnect attempt. Starting from
		/// 5, the label reads 5, 4, 3, 2, 1 on five ticks, and the sixth tick calls
		/// EnableCacheSettings.
		/// </summary>
		private int _administrationCounter;

		/// <summary>
		/// Parsed from the connect dialog. Every public channel call pairs it with Port.
		/// </summary>
		private IPAddress _ip;
		/// <summary>
		/// Set when Hello throws CachingRelocationException. It is cleared by the first successful
		/// Hello after that, and that change is the signal that re-enables the update panels and
		/// reloads the list.
		/// </summary>
		private bool _cachingRelocationInProgress;

		/// <summary>
		/// True once LoadAllAvailableUpdates has run for this connection, so PublicConnect does not
		/// load twice. PublicDisconnect and a failed administration connect clear it.
		/// </summary>
		private bool _loadedAvailableUpdates;

		/// <summary>
		/// Pending-refresh flag. GetCacheStatistics sets it when the used cache size changes while
		/// auto update is checked, and OnRefresh clears it. The tab and checkbox handlers reload
		/// only while it is set.
		/// </summary>
		private bool _loadAvailableUpdates;

		/// <summary>
		/// Full result of the last load. Search filters this list and an empty search box restores
		/// it, both without calling the service again.
		/// </summary>
		private List<UpdateInfo> _availableUpdates;

		/// <summary>
		/// Last values read from the administration channel. GetCacheConfiguration writes a text
		/// box only when the server value differs from these, so unsaved edits survive polls that
		/// return the same values. A log level of -1 never matches a server value, which forces the
		/// first read to fill the combo box.
		/// </summary>
		private ulong _currentCacheSize;
		private string _currentCacheLocation = string.Empty;
		private string _currentProxy = string.Empty;
		private string _currentSisServerUrl = string.Empty;
		private string _currentApplianceVersion = string.Empty;
		private int _currentLogLevel = -1;

		private ILog _log;

		public MainWindow()
		{
			InitializeComponent();

			// Built first because the connect and polling code reached from here on logs through
			// _log.
			ConstructLogger();

			// Set administration timer
			_administrationCounter = 5;
			// Only Elapsed is wired here. EnableCacheSettings starts this timer when the
			// administration channel does not answer, and stops it once it does.
			_administrationTimer = new Timer(1000);  // One second interval
			_administrationTimer.Elapsed += AdministrationCounter;

			// Set cache status timer
			_cacheStatusCounter = 2;
			_cacheStatusTimer = new Timer(1000);  // One second interval
			// Started by EnableCacheSettings after a successful administration connect;
			// DisableCacheSettings and OnAdministration stop it.
			_cacheStatusTimer.Elapsed += CacheStatusCounter;

			// Set timer for service updates
			_availableUpdatesTimer = new Timer(1000);  // One second interval
			// Started by PublicConnect, both on success and while a cache relocation is reported.
			_availableUpdatesTimer.Elapsed += OnUpdateServiceCounter;

			DisconnectMenuItem.IsEnabled = false;

			// The cache tab stays hidden until a local connection reaches the administration
			// channel.
			CacheSettingsTabItem.Visibility = Visibility.Collapsed;

			InitAvailableUpdates();

			// Submitting needs a public connection, so the panel stays off until PublicConnect
			// enables it.
			DisableSubmit();

			// GetCommandLineArgs includes the executable path as its first element. Any element
			// equal to "admin", ignoring case and at any position, turns on full administration
			// mode.
			var args = Environment.GetCommandLineArgs();
			foreach (var arg in args)
			{
				if (string.Compare(arg, "admin", StringComparison.OrdinalIgnoreCase) == 0)
				{
					_adminReadOnly = false;
				}
			}

			if (_adminReadOnly)
			{
				ReadOnlyAdministrator();
			}
		}

		/// <summary>
		/// Connects as soon as the window loads, with null sender and arguments. In read-only mode
		/// the address and the local flag come from an InputDialog that was never shown.
		/// </summary>
		private void WindowLoaded(object sender, RoutedEventArgs e)
		{
			OnConnectMenuItemClick(null, null);
		}

		private void WindowClosed(object sender, EventArgs e)
		{
			// Shuts down the whole application, so closing this window ends the process even if
			// other windows are open.
			Application.Current.Shutdown();
		}

		#region Available updates

		private void InitAvailableUpdates()
		{
			// Both update panels stay disabled until a load finishes or a relocation ends.
			updateServicePanel.IsEnabled = false;
			updateServicePanel2.IsEnabled = false;
		}

		/// <summary>
		/// Health check run each second on a timer thread: it sends Hello on a new UpdateService.
		/// Success does nothing unless a relocation was in progress. A relocation exception empties
		/// the update list and keeps polling. Any other exception stops the timer and tears down
		/// the public side.
		/// </summary>
		private void OnUpdateServiceCounter(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				var service = new UpdateService(_ip, Port);
				service.Hello();

				// Acts only on the change from relocating to reachable; ordinary successful ticks
				// leave the UI alone.
				if (_cachingRelocationInProgress)
				{
					// Clear out the cached NUS when a cache relocation has been finished
					_cachingRelocationInProgress = false;
					Dispatcher.Invoke(new Action(() =>
					                             	{
					                             		status.Content = "Connected to Branovik Update Service";
					                             		statusIndicator.Background =
					                             			new SolidColorBrush(
					                             				Colors.Green);

					                             		updateServicePanel.IsEnabled = true;
					                             		updateServicePanel2.IsEnabled = true;
					                             		listView.IsEnabled = true;
					                             		downloadButton.IsEnabled = false;

					                             		// OnRefresh reloads only if the Available Updates
					                             		// tab is selected; EnableSubmit then resets the
					                             		// submit form.
					                             		OnRefresh(null, null);
					                             		EnableSubmit();
					                             	}));
				}
			}
			catch (CachingRelocationException ex)
			{
				// Expected when a caching relocation is in progress
				_cachingRelocationInProgress = true;

				_log.Debug(ex);

				// The timer is left running, so Hello keeps being retried every second until the
				// relocation ends.
				Dispatcher.Invoke(new Action(() =>
				                             	{
				                             		updateServicePanel.IsEnabled = false;
				                             		updateServicePanel2.IsEnabled = false;
				                             		listView.IsEnabled = false;
													listView.Items.Clear();
				                             		totalUpdatesLabel.Content = "";

				                             		DisableSubmit();

				                             		status.Content = "Cache relocation is in progress";
				                             		statusIndicator.Background =
				                             			new SolidColorBrush(Colors.Green);
				                             	}));
			}
			catch (Exception ex)
			{
				_log.Error(ex);

				Dispatcher.Invoke(new Action(() =>
				                             	{
				                             		// Stops polling, so the user must reconnect from the
				                             		// menu after this failure.
				                             		_availableUpdatesTimer.Enabled = false;

				                             		PublicDisconnect();

				                             		status.Content = "Lost connection to Branovik Update Service";
				                             		statusIndicator.Background =
				                             			new SolidColorBrush(Colors.Red);
				                             	}));
			}
		}

		/// <summary>
		/// Clears the pending flag before loading, so a later tab change does not trigger a second
		/// load for the same cache change.
		/// </summary>
		private void OnRefresh(object sender, RoutedEventArgs e)
		{
			if (AvailableUpdatesTabItem.IsSelected)
			{
				_loadAvailableUpdates = false;
				LoadAllAvailableUpdates();
			}
		}

		/// <summary>
		/// Connect sequence: the dialog (admin mode only), then the local-or-remote choice, then
		/// address parsing, then the administration channel (local addresses only), and last the
		/// public channel. Either channel succeeding counts as connected.
		/// </summary>
		private void OnConnectMenuItemClick(object sender, RoutedEventArgs e)
		{
			var input = new InputDialog();
			if (!_adminReadOnly)
			{
				input.Owner = this;
				input.ShowDialog();
				if (!input.OK)
				{
					return;
				}
			}

			// Auto update is driven by cache statistics from the administration channel, which is
			// only tried for local addresses. Remote connections therefore force the checkbox off
			// and disabled.
			if (input.IsLocalIpAddress)
			{
				autoUpdateCheckbox.IsChecked = true;
				autoUpdateCheckbox.IsEnabled = true;
			}
			else
			{
				autoUpdateCheckbox.IsChecked = false;
				autoUpdateCheckbox.IsEnabled = false;
			}

			_ip = IPAddress.Parse("0.0.0.0");
			try
			{
				_ip = IPAddress.Parse(input.IpAddress);
			}
			catch (Exception ex)
			{
				_log.Error("Invalid ip address");
				_log.Error(ex);

				status.Content = "Invalid ip address";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			// Stays false for remote addresses. For local ones, EnableCacheSettings also starts
			// the retry timer when it fails.
			bool administrationConnect = false;
			if (input.IsLocalIpAddress)
			{
				// Always show cache settings setting tab
				CacheSettingsTabItem.Visibility = Visibility.Visible;

				// Try to connect administration channel. Used when the caching have not been enabled yet.
				administrationConnect = EnableCacheSettings();
				if (!administrationConnect)
				{
					CacheSettingsTabItem.Visibility = Visibility.Collapsed;
					DisableCacheSettings();
				}
			}
			else
			{
				CacheSettingsTabItem.Visibility = Visibility.Collapsed;
				DisableCacheSettings();
			}

			// Tried whatever the administration result. When only the administration channel
			// answers, the block below points the user at the cache settings tab.
			bool publicConnect = PublicConnect();
			if (publicConnect || administrationConnect)
			{
				Title = "Branovik Update Diagnose Application. Connected to " + input.IpAddress;
				ConnectMenuItem.IsEnabled = false;
				DisconnectMenuItem.IsEnabled = true;

				if (administrationConnect && !publicConnect)
				{
					// Reason setting tabs can be shown but available updates are failing is that
					// the caching might not be enabled or configured. So lets automatically
					// activate cache settings tab

					status.Content = "Connected to Branovik Update Service. Service is not configured yet.";
					statusIndicator.Background =
							new SolidColorBrush(Colors.Green);

					CacheSettingsTabItem.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// Besides tearing down the public side, clears the remembered configuration values. That
		/// makes the first GetCacheConfiguration after the next connect rewrite every field.
		/// </summary>
		private void OnDisconnectMenuItem(object sender, RoutedEventArgs e)
		{
			Title = "Branovik Update Diagnose Application.";
			PublicDisconnect();

			CacheSettingsTabItem.Visibility = Visibility.Collapsed;
			AvailableUpdatesTabItem.IsSelected = true;
			DisableCacheSettings();

			ConnectMenuItem.IsEnabled = true;
			DisconnectMenuItem.IsEnabled = false;

			_currentCacheLocation = string.Empty;
			_currentProxy = string.Empty;
			_currentSisServerUrl = string.Empty;
			_currentApplianceVersion = string.Empty;
			_currentCacheSize = 0;
			_currentLogLevel = -1;
		}

		/// <summary>
		/// Returns true only when Hello succeeds. A relocation exception returns false without
		/// touching the status, but starts the health timer so the panels come back when the
		/// relocation ends. Any other exception shows a red status and leaves the timer as it was.
		/// </summary>
		private bool PublicConnect()
		{
			try
			{
				var service = new UpdateService(_ip, Port);
				service.Hello();
			}
			catch (CachingRelocationException ex)
			{
				// Expected when a caching relocation is in progress
				_log.Debug(ex);

				// Lets continue testing for a connection in case the cached relocation have stopped
				_availableUpdatesTimer.Enabled = true;
			    return false;
			}
			catch (Exception ex)
			{
				_log.Error(ex);

				status.Content = "Couldn't connect to Branovik Update Service";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return false;
			}

			status.Content = "Connected to Branovik Update Service";
			statusIndicator.Background =
				new SolidColorBrush(Colors.Green);

			// The download button waits for a list selection; see OnListViewSelectionChanged.
			downloadButton.IsEnabled = false;

			// Loads only when the tab is visible and nothing has been loaded for this connection
			// yet. Otherwise a refresh, or a tab change with a pending flag, loads later.
			if (AvailableUpdatesTabItem.IsSelected && !_loadedAvailableUpdates)
			{
				LoadAllAvailableUpdates();
			}

			EnableSubmit();

			// Starts the per-second health check in OnUpdateServiceCounter.
			_availableUpdatesTimer.Enabled = true;

			ConnectMenuItem.IsEnabled = false;
			DisconnectMenuItem.IsEnabled = true;

		    return true;
		}

		/// <summary>
		/// Stops the health check and empties the update list, the search box and the unsent submit
		/// list. The status indicator is turned white.
		/// </summary>
		private void PublicDisconnect()
		{
			_loadedAvailableUpdates = false;
			_availableUpdatesTimer.Enabled = false;

			updateServicePanel.IsEnabled = false;
			updateServicePanel2.IsEnabled = false;
			DisconnectMenuItem.IsEnabled = false;
			ConnectMenuItem.IsEnabled = true;
			listView.IsEnabled = false;
			listView.Items.Clear();
			totalUpdatesLabel.Content = "";
			searchTextBox.Text = string.Empty;
			searchResultLabel.Content = string.Empty;

			DisableSubmit();

			status.Content = "";
			statusIndicator.Background =
				new SolidColorBrush(Color.FromRgb(255, 255, 255));
		}

		private void LoadAllAvailableUpdates()
		{
			// Runs the load through ProgressDialog.Execute, and every control access inside the
			// lambda goes through Dispatcher.Invoke. The load calls ListAllUpdates once, then
			// DownloadInfo for each id, and keeps only the updates reported as present.
			ProgressDialog.Execute(
				this, 75, 300, "Loading available updates", (bw) =>
				                                            	{
				                                            		Dispatcher.Invoke(
				                                            			new Action(() =>
				                                            			           	{
				                                            			           		listView.Items.Clear();
				                                            			           		totalUpdatesLabel.Content
				                                            			           			=
				                                            			           			"";
				                                            			           	}));

				                                            		// If ListAllUpdates fails, the whole load stops: the
				                                            		// list stays empty and the panels keep their
				                                            		// previous state.
				                                            		List<string> updates;
				                                            		try
				                                            		{
				                                            			var service = new UpdateService(_ip, Port);
				                                            			updates = service.ListAllUpdates();
				                                            		}
				                                            		catch (Exception ex)
				                                            		{
				                                            			_log.Error(
				                                            				"Couldn't call IUpdateService.ListAllUpdates()")
				                                            				;
				                                            			_log.Error(ex);

				                                            			Dispatcher.Invoke(
				                                            				new Action(() =>
				                                            				           	{
				                                            				           		status.Content =
				                                            				           			"Couldn't get list of all updates from Branovik Update Service"
				                                            				           			;
				                                            				           		statusIndicator.
				                                            				           			Background =
				                                            				           			new SolidColorBrush
				                                            				           				(Colors.Red);
				                                            				           	}));
				                                            			_loadedAvailableUpdates = false;
				                                            			return;
				                                            		}

				                                            		Dispatcher.Invoke(new Action(() =>
				                                            		                             	{
				                                            		                             		searchResultLabel.
				                                            		                             			Content =
				                                            		                             			string.Empty;
				                                            		                             		searchTextBox.Text =
				                                            		                             			string.Empty;
				                                            		                             	}));

				                                            		// loadedCount counts only the updates that were
				                                            		// kept. The progress text therefore shows
				                                            		// kept-so-far against the total number of ids, not
				                                            		// ids processed.
				                                            		var loadedCount = 0;
				                                            		long totalBytes = 0;
				                                            		_availableUpdates = new List<UpdateInfo>();
				                                            		foreach (var update in updates)
				                                            		{
				                                            			ProgressDialog.Report(
				                                            				bw, "Retrieving informaton for update {0}/{1}",
				                                            				loadedCount, updates.Count);
				                                            			// Give some time to read log output from console application
				                                            			System.Threading.Thread.Sleep(5);

				                                            			try
				                                            			{
				                                            				var service = new UpdateService(_ip, Port);
				                                            				var downloadInfo = service.DownloadInfo(update);
				                                            				var updatePresent =
				                                            					downloadInfo["isupdatepresent"];
				                                            				// The comparison ignores case, so "True" also
				                                            				// counts. Updates that are not present are skipped
				                                            				// silently, while a DownloadInfo exception reports
				                                            				// on the status line and the loop moves on to the
				                                            				// next id.
				                                            				if (
				                                            					string.Compare(updatePresent, "true", StringComparison.OrdinalIgnoreCase) ==
				                                            					0)
				                                            				{
				                                            					loadedCount++;

				                                            					var ui = new UpdateInfo(loadedCount, downloadInfo);
				                                            					_availableUpdates.Add(ui);
				                                            					// A size that does not parse is logged. The update
				                                            					// stays in the list but is left out of the byte
				                                            					// total.
				                                            					try
				                                            					{
				                                            						totalBytes += long.Parse(ui.SizeInBytes);
				                                            					}
				                                            					catch (Exception ex)
				                                            					{
				                                            						_log.ErrorFormat(
				                                            							"Couldn't convert string sizeinbytes to ulong");
				                                            						_log.Error(ex);
				                                            					}
				                                            				}
				                                            			}
				                                            			catch (Exception ex)
				                                            			{
				                                            				_log.ErrorFormat(
				                                            					"Couldn't call IUpdateService.DownloadInfo() for {0}",
				                                            					update);
				                                            				_log.Error(ex);

				                                            				Dispatcher.Invoke(
				                                            					new Action(() =>
				                                            					           	{
				                                            					           		status.Content =
				                                            					           			"Couldn't get update " +
				                                            					           			update +
				                                            					           			" information";
				                                            					           		statusIndicator.Background =
				                                            					           			new SolidColorBrush(
				                                            					           				Colors.Red);
				                                            					           	}));
				                                            			}
				                                            		}

				                                            		// Renumbers the kept updates 1..n before adding them
				                                            		// to the list one by one on the UI thread.
				                                            		loadedCount = 0;

				                                            		foreach (var ui in _availableUpdates)
				                                            		{
				                                            			loadedCount++;
				                                            			ui.Count = loadedCount.ToString(
				                                            				CultureInfo.InvariantCulture);
				                                            			Dispatcher.Invoke(new Action(() => listView.Items.Add(ui)));
				                                            		}

				                                            		// Bytes are turned into gigabytes by three decimal
				                                            		// divisions by 1024, which keeps fractions. For
				                                            		// example, 1610612736 bytes becomes 1572864 KB, then
				                                            		// 1536 MB, then 1.5, shown as "1.5 GB".
				                                            		var kiloBytes = (decimal) totalBytes / 1024;
				                                            		var megaBytes = kiloBytes / 1024;

				                                            		decimal sizeInGBs = megaBytes / 1024;

				                                            		Dispatcher.Invoke(
				                                            			new Action(() =>
				                                            			           	{
				                                            			           		ResizeListViewColumnsToContent(
				                                            			           			listView);
				                                            			           		// Shows both the number of ids the service reported
				                                            			           		// and the number of present updates actually listed.
				                                            			           		totalUpdatesLabel.Content =
				                                            			           			"Update Service has " +
				                                            			           			updates.Count.ToString(CultureInfo
				                                            			           			                       	.
				                                            			           			                       	InvariantCulture) +
				                                            			           			" updates. Retrieved information for " +
				                                            			           			loadedCount+" updates using "+sizeInGBs.ToString(CultureInfo.InvariantCulture)+" GB";

				                                            			           		updateServicePanel.IsEnabled = true;
				                                            			           		updateServicePanel2.IsEnabled = true;
				                                            			           		listView.IsEnabled = true;
				                                            			           	}));
				                                            	}, ProgressDialogSettings.WithSubLabel);

			_loadedAvailableUpdates = true;
		}

		/// <summary>
		/// Fits GridView columns to their current content. A column with NaN width sizes itself
		/// automatically, but only on first layout. Setting a concrete width and then NaN again
		/// makes WPF measure the column anew.
		/// </summary>
		private static void ResizeListViewColumnsToContent(object sender)
		{
			var lv = (ListView) sender;
			var gv = lv.View as GridView;
			if (gv != null)
			{
				foreach (var gvc in gv.Columns)
				{
					if (double.IsNaN(gvc.Width))
					{
						gvc.Width = gvc.ActualWidth;
					}
					gvc.Width = double.NaN;
				}
			}
		}

		private void OnListViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Enabled on any selection change, even one that leaves nothing selected; OnDownload
			// checks for that itself.
			downloadButton.IsEnabled = true;
		}

		private void OnDownload(object sender, RoutedEventArgs e)
		{
			// The checks below stop before the progress dialog opens: no selection, an update that
			// is not present, no current directory, or a size that does not parse.
			var ui = (UpdateInfo) listView.SelectedItem;
			if (ui == null)
			{
				status.Content = "No update is selected for download";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}
			if (!ui.UpdatePresent)
			{
				status.Content = "Update is not available for download";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			string destination;
			try
			{
				// Passed by ref to Download, which may replace it. The success message shows
				// whatever value comes back.
				destination = Directory.GetCurrentDirectory();
			}
			catch (Exception ex)
			{
				_log.Error(ex);

				status.Content = "Couldn't retrieve current directory";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			long sizeInBytes;
			try
			{
				sizeInBytes = long.Parse(ui.SizeInBytes);
			}
			catch (Exception ex)
			{
				_log.Error(ex);

				status.Content = "Couldn't convert SizeInBytes to long";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			ProgressDialog.Execute(
				this, 60, 300, "Downloading update...",
				(bw, we) =>
				{
					try
					{
						var service = new UpdateService(_ip, Port);

						// Each DownloadStatus value gets its own status message, and only
						// Downloaded is green. A value not listed here leaves the status
						// unchanged.
						switch(service.Download(ui.Uuid, ui.CachedLocation, ui.Filename, sizeInBytes,
			                            ui.Checksum, ref destination))
						{
							case DownloadStatus.CannotDeleteExistingFile:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. CannotDeleteExistingFile";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.DestinationNotAvailable:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. DestinationNotAvailable";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.CachingRelocationInProgress:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. CachingRelocationInProgress";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.NeededFileIsUpdating:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. NeededFileIsUpdating";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.InvalidCacheLocation:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. InvalidCacheLocation";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.ProbeCacheLocationNotPresent:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content =
								                             			"Download failed. ProbeCacheLocationNotPresent";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.Unknown:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content = "Download failed.";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.ChecksumError:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content = "Download failed checksum.";
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Red);
								                             	}));
								break;
							case DownloadStatus.Downloaded:
								Dispatcher.Invoke(new Action(() =>
								                             	{
								                             		status.Content = "Downloaded to " + destination;
								                             		statusIndicator.Background =
								                             			new SolidColorBrush(Colors.Green);
								                             	}));
								break;
						}
					}
					catch (Exception ex)
					{
						_log.Error(ex);

						Dispatcher.Invoke(new Action(() =>
						                             	{
						                             		status.Content = "Download failed. " + ex.Message;
						                             		statusIndicator.Background =
						                             			new SolidColorBrush(Colors.Red);
						                             	}));
					}
				});
		}

		/// <summary>
		/// Runs on every key release. An empty box restores and renumbers the full list; any other
		/// text filters through Search and shows the match count.
		/// </summary>
		private void OnSearchTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			if (string.IsNullOrEmpty(searchTextBox.Text))
			{
				searchResultLabel.Content = string.Empty;
				listView.Items.Clear();
				var count = 0;
				foreach (var ui in _availableUpdates)
				{
					count++;
					ui.Count = count.ToString(CultureInfo.InvariantCulture);
					listView.Items.Add(ui);
				}
				ResizeListViewColumnsToContent(listView);
			}
			else
			{
				var found = Search();
				searchResultLabel.Content = "Found " + found.ToString(CultureInfo.InvariantCulture) + " updates";
			}
		}

		/// <summary>
		/// Lowercases and trims the text, then matches it as a substring of each update's Name or
		/// KBs. For example, "kb123" matches KBs "KB1234". Text that is empty after trimming
		/// returns 0 without touching the list.
		/// </summary>
		private int Search()
		{
			var searchText = searchTextBox.Text.ToLower();
			searchText = searchText.Trim();
			if (string.IsNullOrEmpty(searchText))
			{
				return 0;
			}

			// Restore available updates from UI in case they were not loaded with autoupdate
			if (_availableUpdates == null)
			{
				// Rebuilt only when no load has filled the list field; the rows currently shown
				// become the search base.
				_availableUpdates = new List<UpdateInfo>();
				foreach (UpdateInfo ui in listView.Items)
				{
					_availableUpdates.Add(ui);
				}
			}

			var found = 0;
			IList<UpdateInfo> updates = new List<UpdateInfo>();
			foreach (var ui in _availableUpdates)
			{
				var name = ui.Name.ToLower();
				var kbs = ui.KBs.ToLower();
				if (name.Contains(searchText) || kbs.Contains(searchText))
				{
					found++;
					updates.Add(ui);
				}
			}
			// The view is replaced only when something matched. After a miss it keeps the previous
			// rows while the label reports "Found 0 updates".
			if (updates.Count > 0)
			{
				listView.Items.Clear();
				var count = 0;
				foreach (var ui in updates)
				{
					count++;
					// Count is rewritten on the shared UpdateInfo objects, so numbers follow the
					// filtered order until an empty search renumbers them all.
					ui.Count = count.ToString(CultureInfo.InvariantCulture);
					listView.Items.Add(ui);
				}
				ResizeListViewColumnsToContent(listView);
			}

			return found;
		}

		private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Reloads only when a cache size change is pending, the updates tab is selected and
			// auto update is checked.
			if (_loadAvailableUpdates)
			{
				if (AvailableUpdatesTabItem.IsSelected)
				{
					if (autoUpdateCheckbox.IsChecked == true)
					{
						OnRefresh(null, null);
					}
				}
			}
		}

		private void OnAutoUpdateCheckboxChecked(object sender, RoutedEventArgs e)
		{
			// Ticking the box reloads only if a cache size change is already pending, so ticking
			// it by itself fetches nothing.
			if (autoUpdateCheckbox.IsChecked == true)
			{
				if (_loadAvailableUpdates)
				{
					if (AvailableUpdatesTabItem.IsSelected)
					{
						OnRefresh(null, null);
					}
				}
			}
		}

		#endregion

		#region Submit updates

		private void DisableSubmit()
		{
			submitPanel.IsEnabled = false;
			submitPanel2.IsEnabled = false;
			submitListView.IsEnabled = false;
			submitDeleteButton.IsEnabled = false;
			submitButton.IsEnabled = false;
			submitRecacheButton.IsEnabled = false;
			submitClearButton.IsEnabled = false;
			// Also drops any entries that were added but not yet sent.
			submitListView.Items.Clear();
		}

		/// <summary>
		/// The send and clear buttons stay disabled until entries are added; only the panels and
		/// the empty form become usable here.
		/// </summary>
		private void EnableSubmit()
		{
			submitPanel.IsEnabled = true;
			submitPanel2.IsEnabled = true;
			submitListView.IsEnabled = true;
			NewSubmit();
		}

		private void NewSubmit()
		{
			submitUUIDTextBox.Text = "";
			submitURLTextBox.Text = "";
			submitNameTextBox.Text = "";
			submitVersionTextBox.Text = "";
			submitArchitectureTextBox.Text = "";
			submitLanguageTextBox.Text = "";
			submitFilenameTextBox.Text = "";
			submitSizeInBytesTextBox.Text = "";
			submitKBsTextBox.Text = "";
			// The form is cleared and the UUID box gets a fresh Guid, so every new entry starts
			// with a distinct id, which the user may overwrite.
			submitUUIDTextBox.Text = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Checks UUID, URL, size and filename in that order and stops at the first one that fails.
		/// Name, KBs, version, architecture and language are optional.
		/// </summary>
		private void OnSubmitAdd(object sender, RoutedEventArgs e)
		{
			var uuid = submitUUIDTextBox.Text;
			if (string.IsNullOrEmpty(uuid))
			{
				status.Content = "Invalid UUID";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			var url = submitURLTextBox.Text;
			if (string.IsNullOrEmpty(url))
			{
				status.Content = "Invalid URL";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			var filesize = submitSizeInBytesTextBox.Text;
			if (string.IsNullOrEmpty(filesize))
			{
				status.Content = "Invalid file size";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			try
			{
				// int.Parse accepts "42" or "-5" but rejects "1.5" and "3000000000". The original
				// text, not the parsed number, is what gets stored.
				int.Parse(filesize);
			}
			catch (Exception)
			{
				status.Content = "Invalid file size";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			var filename = submitFilenameTextBox.Text;
			if (string.IsNullOrEmpty(filename))
			{
				status.Content = "Invalid filename";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			// The entry number is the list count plus one at the moment it is added.
			var si = new SubmitInfo(submitListView.Items.Count + 1) {UUID = uuid, URL = url, Filename = filename, SizeNeededInBytes = filesize, Name = submitNameTextBox.Text, Kbs = submitKBsTextBox.Text, Version = submitVersionTextBox.Text, Architecture = submitArchitectureTextBox.Text, Language = submitLanguageTextBox.Text};
			submitListView.Items.Add(si);
			submitButton.IsEnabled = true;
			submitClearButton.IsEnabled = true;

			NewSubmit();
		}

		private void OnSubmitListViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			submitDeleteButton.IsEnabled = true;
			submitRecacheButton.IsEnabled = true;
		}

		/// <summary>
		/// Toggles Recache on the selected entry. Items.Refresh re-renders the rows so the toggled
		/// value shows; with no selection nothing happens.
		/// </summary>
		private void OnSubmitRecache(object sender, RoutedEventArgs e)
		{
			var si = (SubmitInfo)submitListView.SelectedItem;
			if (si == null)
			{
				return;
			}
			si.Recache = !si.Recache;
			submitListView.Items.Refresh();
		}

		private void OnSubmitDelete(object sender, RoutedEventArgs e)
		{
			var si = (SubmitInfo)submitListView.SelectedItem;
			submitListView.Items.Remove(si);
			submitDeleteButton.IsEnabled = false;
			submitRecacheButton.IsEnabled = false;
			// The send button is turned off once no entries are left; the clear button keeps its
			// state.
			if (submitListView.Items.Count <= 0)
			{
				submitButton.IsEnabled = false;
			}
		}

		/// <summary>
		/// Sends each entry in its own Submit call on a new UpdateService. Entries that succeed are
		/// collected and removed only after the loop, because removing from Items while enumerating
		/// it would break the foreach.
		/// </summary>
		private void OnSubmit(object sender, RoutedEventArgs e)
		{
			var submitted = new List<SubmitInfo>();
			foreach (SubmitInfo si in submitListView.Items)
			{
				try
				{
					var service = new UpdateService(_ip, Port);
					service.Submit(si.UUID, si.URL, si.Filename, si.Name, si.SizeNeededInBytes, si.Kbs, si.Version, si.Architecture, si.Language, si.Recache);
					submitted.Add(si);
				}
				catch (Exception ex)
				{
					_log.Error("Couldn't call UpdateService.Submit()");
					_log.Error(ex);
					status.Content = "Couldn't sent submit items. Exception occured.";
					statusIndicator.Background =
						new SolidColorBrush(Colors.Red);
				}
			}
			foreach (var si in submitted)
			{
				submitListView.Items.Remove(si);
			}
			submitButton.IsEnabled = false;
			submitDeleteButton.IsEnabled = false;
			submitRecacheButton.IsEnabled = false;
			// Failed entries stay in the list, and the buttons are re-enabled so they can be sent
			// again.
			if (submitListView.Items.Count > 0)
			{
				submitButton.IsEnabled = true;
				submitClearButton.IsEnabled = true;
			}
			// Turns the status green with the number of entries that went through, replacing any
			// red message set inside the loop.
			status.Content = "Sent " + submitted.Count + " submit items";
			statusIndicator.Background =
				new SolidColorBrush(Colors.Green);
		}

		private void OnUpdatesScan(object sender, RoutedEventArgs e)
		{
			// Searches this machine's Windows Update Agent online, through WUApiLib COM objects,
			// for updates that are not installed. Each one is added as a submit entry, with its KB
			// ids joined and a download URL picked from its contents.
			ProgressDialog.Execute(
				this, 60, 300, "Scanning for updates...",
				(bw, we) =>
				{
					// UserLocale is set to a fixed value before the searcher is created from the
					// session.
					var uss = new UpdateSessionClass
					            {
					            	UserLocale = 1033
					            };
					var searcher = uss.CreateUpdateSearcher();
					searcher.Online = true;

					// Find out if we should use Windows Update or Microsoft Update
					WUApiLib.IUpdateService wuService = null;
					WUApiLib.IUpdateService muService = null;
					IUpdateServiceManager serviceManager = uss.CreateUpdateServiceManager();
					// Picks two registered services by exact ServiceID string; a later match
					// overwrites an earlier one.
					foreach (WUApiLib.IUpdateService service in serviceManager.Services)
					{
						switch (service.ServiceID)
						{
							case "9482f4b4-e343-43b6-b170-9a65bc822c77":
								{
									wuService = service;
									break;
								}
							case "7971f918-a847-4430-9279-4a52d1efe18d":
								{
									muService = service;
									break;
								}
						}
					}

					// muService wins when both are registered. Without a ServiceUrl it leaves the
					// searcher's server selection at its default.
					if (muService != null)
					{
						// We are using Microsoft Update
						searcher.ServiceID = muService.ServiceID;
						if (muService.ServiceUrl != null)
						{
							searcher.ServerSelection = ServerSelection.ssOthers;
						}
					}
					else if (wuService != null)
					{
						// We are using Windows Update
						searcher.ServiceID = wuService.ServiceID;
						searcher.ServerSelection = wuService.ServiceUrl != null
							                      	? ServerSelection.ssOthers
							                      	: ServerSelection.ssWindowsUpdate;
					}
					// else leave searcher.ServiceID blank which will use the default service for computer

					ISearchResult result;
					try
					{
						// "IsInstalled=0" is the agent's search criterion for updates that are not
						// installed. A failed search shows a red status and adds nothing.
						result = searcher.Search("IsInstalled=0");
					}
					catch (Exception ex)
					{
						_log.ErrorFormat("Online update scan failed. {0}", ex);

						Dispatcher.Invoke(
								new Action(() =>
								           	{
								           		status.Content = "Online update scan failed. Exception occured.";
								           		statusIndicator.Background =
								           			new SolidColorBrush(Colors.Red);
								           	}));
						return;
					}

					foreach (IUpdate update in result.Updates)
					{
						// KB article ids are joined with single spaces, for example "123 456". The
						// result is empty when the update lists none.
						var kbs = string.Empty;
						foreach (string kbArticleID in update.KBArticleIDs)
						{
							if (string.IsNullOrEmpty(kbs))
							{
								kbs = kbArticleID;
							}
							else
							{
								kbs = kbs + " " + kbArticleID;
							}
						}

						var url = string.Empty;
						// For drivers, the URL comes from the update's own DownloadContents. The
						// loop keeps overwriting it, so the last non-null URL wins: with contents
						// [a, null, c] the URL is c.
						if (update.Type == UpdateType.utDriver)
						{
							var downloadContents = update.DownloadContents;
							for (var j = 0; j < downloadContents.Count; j++)
							{
								try
								{
									var dc = downloadContents[j];
									if (dc.DownloadUrl != null)
									{
										url = dc.DownloadUrl;
									}
								}
								catch (Exception ex)
								{
									_log.ErrorFormat("Couldn't retrieve driver update download url. {0}", ex);
								}
							}
						}
						else
						{
							// Software update
							var bundledUpdates = update.BundledUpdates;
							// Each bundled update offers only its first download content. The last
							// bundle with a URL wins, and a bundle that throws, for example one
							// with no contents, is logged and skipped. The URL stays empty when
							// nothing yields one.
							for (var k = 0; k < bundledUpdates.Count; k++)
							{
								try
								{
									var dc = bundledUpdates[k].DownloadContents[0];
									if (dc.DownloadUrl != null)
									{
										url = dc.DownloadUrl;
									}
								}
								catch (Exception ex)
								{
									_log.ErrorFormat("Couldn't retrieve software update download url. {0}", ex);
								}
							}
						}

						// Built inside the work lambda; only adding it to the list and enabling
						// the buttons go through the Dispatcher.
						var si = new SubmitInfo(submitListView.Items.Count+1);
						si.UUID = update.Identity.UpdateID;
						si.URL = url;
						si.Name = update.Title;
						si.SizeNeededInBytes = update.MaxDownloadSize.ToString(CultureInfo.InvariantCulture);
						si.Kbs = kbs;
						si.Recache = false;
						Dispatcher.Invoke(
							new Action(() =>
							           	{
							           		submitListView.Items.Add(si);
							           		submitButton.IsEnabled = true;
									   		submitClearButton.IsEnabled = true;
							           	}));	
					}

					// A single column resize after all rows are in, rather than one per update.
					Dispatcher.Invoke(
								new Action(() =>
								           	{
								           		ResizeListViewColumnsToContent(submitListView);
								           	}));	
					
				});
		}

		private void OnClear(object sender, RoutedEventArgs e)
		{
			submitListView.Items.Clear();
			submitClearButton.IsEnabled = false;
			submitDeleteButton.IsEnabled = false;
			submitRecacheButton.IsEnabled = false;
			submitButton.IsEnabled = false;
		}

		#endregion

		#region Cache settings

		/// <summary>
		/// Hidden, unlike the Collapsed used elsewhere, keeps the controls' space in the layout.
		/// The configuration values stay visible but cannot be edited.
		/// </summary>
		private void ReadOnlyAdministrator()
		{
			// Hide upload tab
			submitUpdatesTabItem.Visibility = Visibility.Hidden;

			// Remove cache configuration option
			configurationButtonPanel.Visibility = Visibility.Hidden;

			// Remove cache control buttons
			cacheEnableButton.Visibility = Visibility.Hidden;
			cacheDisableButton.Visibility = Visibility.Hidden;

			// Shows only read only values
			applianceVersionTextBox.IsReadOnly = true;
			cacheLocationTextBox.IsReadOnly = true;
			cacheSizeTextBox.IsReadOnly = true;
			sisTextBox.IsReadOnly = true;
			logLevelComboBox.IsEnabled = false;
			proxyTextBox.IsReadOnly = true;
		}

		/// <summary>
		/// Sends Hello on a new Administration. On success it enables the panels, reads status,
		/// configuration and statistics once, and starts status polling. On failure it blanks every
		/// field and starts the retry countdown. Returns whether Hello succeeded.
		/// </summary>
		private bool EnableCacheSettings()
		{
			var administrationConnect = true;
			try
			{
				var service = new Administration();
				service.Hello();
			}
			catch (Exception ex)
			{
				administrationConnect = false;
				_log.Error("Couldn't connect to administration channel");
				_log.Error(ex);
			}

			if (administrationConnect)
			{
				administrationStatusCheckbox.Content = "Connected to administration channel";
				// Connected, so the retry countdown is no longer needed.
				_administrationTimer.Enabled = false;
				cacheStatusPanel.IsEnabled = true;
				applianceVersionPanel.IsEnabled = true;
				cacheLocationPanel.IsEnabled = true;
				cacheSizePanel.IsEnabled = true;
				sisPanel.IsEnabled = true;
				logLevelPanel.IsEnabled = true;
				proxyPanel.IsEnabled = true;
				configurationButtonPanel.IsEnabled = true;

				bool configurationPresent;
				// Configuration is read here whatever configurationPresent says, unlike
				// CacheStatusCounter, which reads it only when present.
				GetCacheStatus(out configurationPresent);
				GetCacheConfiguration();
				GetCacheStatistics();

				// A counter of 5 puts the first periodic poll about six seconds after these reads.
				_cacheStatusCounter = 5;
				_cacheStatusTimer.Enabled = true;
			}
			else
			{
				_loadedAvailableUpdates = false;
				cacheStatusPanel.IsEnabled = false;
				applianceVersionPanel.IsEnabled = false;
				cacheLocationPanel.IsEnabled = false;
				cacheSizePanel.IsEnabled = false;
				sisPanel.IsEnabled = false;
				logLevelPanel.IsEnabled = false;
				proxyPanel.IsEnabled = false;
				configurationButtonPanel.IsEnabled = false;
				_currentCacheLocation = string.Empty;
				_currentProxy = string.Empty;
				_currentSisServerUrl = string.Empty;
				_currentApplianceVersion = string.Empty;
				_currentCacheSize = 0;
				_currentLogLevel = -1;

				applianceVersionTextBox.Text = _currentApplianceVersion;
				cacheLocationTextBox.Text = _currentCacheLocation;
				// The cache size box shows "0" here, while DisableCacheSettings leaves it empty.
				cacheSizeTextBox.Text = _currentCacheSize.ToString(CultureInfo.InvariantCulture);
				sisTextBox.Text = _currentSisServerUrl;
				logLevelComboBox.SelectedIndex = _currentLogLevel;
				proxyTextBox.Text = _currentProxy;
				cacheStatisticsPanel.IsEnabled = false;
				totalFilesLabel.Content = string.Empty;
				failedToCacheFilesLabel.Text = string.Empty;
				usedCacheSizeLabel.Content = string.Empty;
				cacheFullLabel.Text = string.Empty;
				allocatedCacheSizeChangedLabel.Text = string.Empty;
				allocatedCacheSizeChangedMessageLabel.Text = string.Empty;
				allocatedCacheSizeLabel.Content = string.Empty;
				cacheFilesDeletedTextBlock.Text = string.Empty;
				cacheDeletedTextBlock.Text = string.Empty;
				cacheLocationPresentTextBlock.Text = string.Empty;
				cacheLocationMessageLabel.Text = string.Empty;
				setNewCacheLocationTextBlock.Text = string.Empty;
				setNewCacheLocationMessageLabel.Text = string.Empty;

				// AdministrationCounter counts down and calls this method again, so failed
				// attempts repeat roughly every six seconds until one succeeds.
				_administrationTimer.Enabled = true;
			}
		    return administrationConnect;
		}

		/// <summary>
		/// Stops both administration timers, so a remote connection or a disconnect leaves no
		/// background retries. The remembered configuration values are left alone;
		/// OnDisconnectMenuItem resets them separately.
		/// </summary>
		private void DisableCacheSettings()
		{
			cacheStatusPanel.IsEnabled = false;
			applianceVersionPanel.IsEnabled = false;
			cacheLocationPanel.IsEnabled = false;
			cacheSizePanel.IsEnabled = false;
			sisPanel.IsEnabled = false;
			logLevelPanel.IsEnabled = false;
			proxyPanel.IsEnabled = false;
			configurationButtonPanel.IsEnabled = false;
			applianceVersionTextBox.Text = string.Empty;
			cacheLocationTextBox.Text = string.Empty;
			cacheSizeTextBox.Text = string.Empty;
			sisTextBox.Text = string.Empty;
			logLevelComboBox.SelectedIndex = -1;
			proxyTextBox.Text = string.Empty;
			cacheStatisticsPanel.IsEnabled = false;
			totalFilesLabel.Content = string.Empty;
			failedToCacheFilesLabel.Text = string.Empty;
			usedCacheSizeLabel.Content = string.Empty;
			cacheFullLabel.Text = string.Empty;
			allocatedCacheSizeChangedLabel.Text = string.Empty;
			allocatedCacheSizeChangedMessageLabel.Text = string.Empty;
			allocatedCacheSizeLabel.Content = string.Empty;
			cacheFilesDeletedTextBlock.Text = string.Empty;
			cacheDeletedTextBlock.Text = string.Empty;
			cacheLocationPresentTextBlock.Text = string.Empty;
			cacheLocationMessageLabel.Text = string.Empty;
			setNewCacheLocationTextBlock.Text = string.Empty;
			setNewCacheLocationMessageLabel.Text = string.Empty;

			_administrationTimer.Enabled = false;
			_cacheStatusTimer.Enabled = false;
		}

		/// <summary>
		/// Checking the box tries the administration channel at once, with the countdown reset.
		/// Unchecking stops both timers and blanks every cache field.
		/// </summary>
		private void OnAdministration(object sender, RoutedEventArgs e)
		{
			if (administrationStatusCheckbox.IsChecked == true)
			{
				_administrationCounter = 5;
				EnableCacheSettings();
				return;
			}

			_administrationTimer.Enabled = false;
			_cacheStatusTimer.Enabled = false;
			administrationStatusCheckbox.Content = "Connect to administration channel";
			cacheStatusPanel.IsEnabled = false;
			applianceVersionPanel.IsEnabled = false;
			cacheLocationPanel.IsEnabled = false;
			cacheSizePanel.IsEnabled = false;
			sisPanel.IsEnabled = false;
			logLevelPanel.IsEnabled = false;
			proxyPanel.IsEnabled = false;
			configurationButtonPanel.IsEnabled = false;
			_currentCacheLocation = string.Empty;
			_currentProxy = string.Empty;
			_currentSisServerUrl = string.Empty;
			_currentApplianceVersion = string.Empty;
			_currentCacheSize = 0;
			_currentLogLevel = -1;

			applianceVersionTextBox.Text = _currentApplianceVersion;
			cacheLocationTextBox.Text = _currentCacheLocation;
			cacheSizeTextBox.Text = _currentCacheSize.ToString(CultureInfo.InvariantCulture);
			sisTextBox.Text = _currentSisServerUrl;
			logLevelComboBox.SelectedIndex = _currentLogLevel;
			proxyTextBox.Text = _currentProxy;
			cacheStatisticsPanel.IsEnabled = false;
			totalFilesLabel.Content = string.Empty;
			failedToCacheFilesLabel.Text = string.Empty;
			usedCacheSizeLabel.Content = string.Empty;
			cacheFullLabel.Text = string.Empty;
			allocatedCacheSizeChangedLabel.Text = string.Empty;
			allocatedCacheSizeChangedMessageLabel.Text = string.Empty;
			allocatedCacheSizeLabel.Content = string.Empty;
			cacheFilesDeletedTextBlock.Text = string.Empty;
			cacheDeletedTextBlock.Text = string.Empty;
			cacheLocationPresentTextBlock.Text = string.Empty;
			cacheLocationMessageLabel.Text = string.Empty;
			setNewCacheLocationTextBlock.Text = string.Empty;
			setNewCacheLocationMessageLabel.Text = string.Empty;
		}

		/// <summary>
		/// Retry countdown tick. On the tick that finds zero it stops its own timer before calling
		/// EnableCacheSettings on the UI thread. That call restarts this timer only if it fails
		/// again, so attempts never overlap.
		/// </summary>
		private void AdministrationCounter(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (_administrationCounter <= 0)
			{
				_administrationCounter = 5;
				_administrationTimer.Enabled = false;
				Dispatcher.Invoke(new Action(() =>
				                                 	{
				                                 		administrationStatusCheckbox.Content = "Connecting...";
				                                 		EnableCacheSettings();
				                                 	}));
			}
			else
			{
				Dispatcher.Invoke(
					new Action(
						() =>
						administrationStatusCheckbox.Content =
						"Connecting to administration channel in " + _administrationCounter.ToString(CultureInfo.InvariantCulture)));
                // Dispatcher.Invoke waits for the lambda, so the label shows the value before this
                // decrement.
                _administrationCounter--;
			}
		}

		/// <summary>
		/// Status poll tick. The timer is stopped while the poll runs so ticks do not pile up
		/// behind the blocking calls on the UI thread. success is written inside the lambda and
		/// read after Invoke returns, when it is already set.
		/// </summary>
		private void CacheStatusCounter(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (_cacheStatusCounter<=0)
			{
				_cacheStatusCounter = 2;
				_cacheStatusTimer.Enabled = false;
                bool success = false;
			    Dispatcher.Invoke(new Action(() =>
			                                     	{
			                                     		bool configurationPresent;
			                                     		success = GetCacheStatus(out configurationPresent);
			                                     		if (configurationPresent)
			                                     		{
			                                     			GetCacheConfiguration();
			                                     		}
			                                     		GetCacheStatistics();
			                                     	}));
				if (success)
				{
					_cacheStatusTimer.Enabled = true;
				}
				else
				{
					// After a failed status read, reconnects through EnableCacheSettings. That
					// either restarts this timer or blanks the panels and starts the retry
					// countdown.
					Dispatcher.Invoke(new Action(() => EnableCacheSettings()));
				}
			}
			else
			{
				_cacheStatusCounter--;
			}
		}

		// configurationPresent indicates that caching configuration is present
		// return true: administration channel works
		// return false: administration channel error
		private bool GetCacheStatus(out bool configurationPresent)
		{
			// Asks a new Administration whether a configuration exists and whether caching is on.
			// An exception turns the status red, blanks the ON/OFF label and disables both cache
			// buttons.
			configurationPresent = false;
			var cachingEnabled = false;
			var success = true;
			try
			{
				var service = new Administration();
				configurationPresent = service.IsConfigurationPresent();
				cachingEnabled = service.IsCachingEnabled();
			}
			catch (Exception ex)
			{
				success = false;
				_log.Error("Failed to retrieve cache status");
				_log.Error(ex);
				status.Content = "Failed to retrieved cache status. Exception occured.";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);

				cacheStatusLabel.Content = "";
				cacheEnableButton.IsEnabled = false;
				cacheDisableButton.IsEnabled = false;
			}

			if (success)
			{
				if (configurationPresent)
				{
					cacheStatusPanel.IsEnabled = true;

					if (cachingEnabled)
					{
                        // The label's previous text serves as the prior state. OFF followed by on
                        // connects the public channel, and so does ON while the health timer is
                        // stopped, as after a lost connection. An empty label, as on a first poll
                        // or after a failure, connects nothing.
                        if (string.Compare((string) cacheStatusLabel.Content, "OFF", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // off -> on
                            PublicConnect();
                        }
                        if(string.Compare((string)cacheStatusLabel.Content, "ON", StringComparison.OrdinalIgnoreCase) == 0 && !_availableUpdatesTimer.Enabled)
                        {
                            PublicConnect();
                        }
						cacheStatusLabel.Content = "ON";
						cacheEnableButton.IsEnabled = false;
						cacheDisableButton.IsEnabled = true;
					}
					else
					{
						cacheStatusLabel.Content = "OFF";
						cacheEnableButton.IsEnabled = true;
						cacheDisableButton.IsEnabled = false;
					}
				}
				else
				{
					// With no configuration the label is blanked and the panel disabled; the
					// enable and disable buttons keep their last state.
					cacheStatusLabel.Content = "";
					cacheStatusPanel.IsEnabled = false;
				}

				_log.Debug("Successfully retrieved cache status");
			}

		    return success;
		}

		/// <summary>
		/// Reads all six configuration values in one call and writes only the fields that changed.
		/// On failure it blanks the boxes and shows a red status, but keeps the remembered values.
		/// </summary>
		private void GetCacheConfiguration()
		{
			var cacheLocation = string.Empty;
			var sisServerUrl = string.Empty;
			var proxy = string.Empty;
			var applianceVersion = string.Empty;
			ulong cacheSize = 0;
			var logLevel = 0;

			var success = true;
			try
			{
				var service = new Administration();
				service.GetConfiguration(out cacheLocation, out cacheSize,
					out logLevel, out proxy, out sisServerUrl, out applianceVersion);
			}
			catch (Exception ex)
			{
				success = false;
				_log.Error("Failed to retrieve cache configuration. Exception occured.");
				_log.Error(ex);
			}

			if (success)
			{
				if (string.CompareOrdinal(_currentApplianceVersion, applianceVersion) != 0)
				{
					_currentApplianceVersion = applianceVersion;
					applianceVersionTextBox.Text = _currentApplianceVersion;
				}
				if (string.CompareOrdinal(_currentCacheLocation, cacheLocation) != 0)
				{
					_currentCacheLocation = cacheLocation;
					cacheLocationTextBox.Text = _currentCacheLocation;
				}
				if (_currentCacheSize != cacheSize)
				{
					_currentCacheSize = cacheSize;
					cacheSizeTextBox.Text = _currentCacheSize.ToString(CultureInfo.InvariantCulture);
				}
				if (string.CompareOrdinal(_currentSisServerUrl, sisServerUrl) != 0)
				{
					_currentSisServerUrl = sisServerUrl;
					sisTextBox.Text = _currentSisServerUrl;
				}
				if (_currentLogLevel != logLevel)
				{
					_currentLogLevel = logLevel;
					// The server's log level is 1-based and the combo index 0-based, so level 3
					// selects index 2. OnSetConfiguration adds the 1 back.
					logLevelComboBox.SelectedIndex = _currentLogLevel - 1;
				}
				if (string.CompareOrdinal(_currentProxy, proxy) != 0)
				{
					_currentProxy = proxy;
					proxyTextBox.Text = _currentProxy;
				}
				_log.Debug("Successfully retrieved cache configuration");
				status.Content = "Successfully retrieved cache configuration";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Green);
				return;
			}

			applianceVersionTextBox.Text = string.Empty;
			cacheLocationTextBox.Text = string.Empty;
			cacheSizeTextBox.Text = string.Empty;
			sisTextBox.Text = string.Empty;
			logLevelComboBox.SelectedIndex = -1;
			proxyTextBox.Text = string.Empty;
			_log.Debug("Failed to retrieved cache configuration");
			status.Content = "Failed to retrieved cache configuration";
			statusIndicator.Background =
				new SolidColorBrush(Colors.Red);
		}

		/// <summary>
		/// One GetStatistics call fills thirteen out values, and problem values are coloured red.
		/// Any exception, including one thrown while formatting, blanks every statistics field; the
		/// configuration fields are not touched.
		/// </summary>
		private void GetCacheStatistics()
		{
			var success = true;
			try
			{
				var service = new Administration();
				ulong totalFiles;
				ulong failedToCacheFiles;
				ulong cacheSize;
				bool cacheFull;
				ulong allocatedCacheSize;
				bool allocatedCacheSizeChanged;
				bool cacheLocationPresent;
				string cacheLocationMessage;
				bool? newCacheLocationSetCorrectly;
				string newCacheLocationSetCorrectlyMessage;
                string allocatedCacheSizeChangedMessage;
				int cacheDeletedFiles;
				ulong cacheDeletedSize;

				service.GetStatistics(out cacheLocationPresent, out cacheLocationMessage, out newCacheLocationSetCorrectly, 
					out newCacheLocationSetCorrectlyMessage, out totalFiles, out failedToCacheFiles, out cacheSize, out cacheFull,
					out allocatedCacheSize, out allocatedCacheSizeChanged, out allocatedCacheSizeChangedMessage, out cacheDeletedFiles, out cacheDeletedSize);

				cacheStatisticsPanel.IsEnabled = true;

				// bool.ToString gives "True" or "False", so comparing the text with "True" tests
				// the flag itself.
				cacheLocationPresentTextBlock.Text = cacheLocationPresent.ToString();
				cacheLocationMessageLabel.Text = cacheLocationMessage;
				if (string.Compare(cacheLocationPresentTextBlock.Text, "True", System.StringComparison.OrdinalIgnoreCase) ==
				    0)
				{
					cacheLocationPresentTextBlock.Foreground = Brushes.Black;
					cacheLocationMessageLabel.Foreground = Brushes.Black;
				}
				else
				{
					cacheLocationPresentTextBlock.Foreground = Brushes.Red;
					cacheLocationMessageLabel.Foreground = Brushes.Red;
				}

				// A null result blanks both fields; only a definite true or false is shown and
				// coloured.
				if (newCacheLocationSetCorrectly != null)
				{
					setNewCacheLocationTextBlock.Text = newCacheLocationSetCorrectly.ToString();
					setNewCacheLocationMessageLabel.Text = newCacheLocationSetCorrectlyMessage;
					if (string.Compare(setNewCacheLocationTextBlock.Text, "True", System.StringComparison.OrdinalIgnoreCase) ==
                    0)
					{
						setNewCacheLocationTextBlock.Foreground = Brushes.Black;
						setNewCacheLocationMessageLabel.Foreground = Brushes.Black;
					}
					else
					{
						setNewCacheLocationTextBlock.Foreground = Brushes.Red;
						setNewCacheLocationMessageLabel.Foreground = Brushes.Red;
					}
				}
				else
				{
					setNewCacheLocationTextBlock.Text = string.Empty;
                    setNewCacheLocationMessageLabel.Text = string.Empty;
				}

				totalFilesLabel.Content = totalFiles.ToString(CultureInfo.InvariantCulture);
				failedToCacheFilesLabel.Text = failedToCacheFiles.ToString(CultureInfo.InvariantCulture);
				// Red as soon as even one file failed to cache.
				failedToCacheFilesLabel.Foreground = failedToCacheFiles > 0 ? Brushes.Red : Brushes.Black;

				// cacheSize is in bytes. For example, 1610612736 bytes shows as "1536 MBs, 1.5
				// GBs".
				var cacheSizeInKBs = (decimal) cacheSize / 1024;
				var cacheSizeInMBs = cacheSizeInKBs / 1024;
				var cacheSizeInGBs = cacheSizeInMBs / 1024;
				// The previous label text is kept to detect a change. The decimal text reflects
				// even small byte differences, so almost any growth counts as a change.
				var prevCacheSizeAmount = usedCacheSizeLabel.Content.ToString();
				usedCacheSizeLabel.Content = cacheSizeInMBs.ToString(CultureInfo.InvariantCulture) + " MBs, " + cacheSizeInGBs.ToString(CultureInfo.InvariantCulture) + " GBs";
				var newCacheSizeAmount = usedCacheSizeLabel.Content.ToString();

				// Usage amount of the cache have been updated, refresh updates available list
				if (string.CompareOrdinal(prevCacheSizeAmount, newCacheSizeAmount) != 0)
				{
					// Should we auto update the available updates
					if (autoUpdateCheckbox.IsChecked == true)
					{
						// Sets the pending flag before OnRefresh. If the updates tab is not
						// selected, the flag stays set and selecting the tab later triggers the
						// load.
						_loadAvailableUpdates = true;
						OnRefresh(null, null);
					}
				}

				cacheFullLabel.Text = cacheFull.ToString();
				cacheFullLabel.Foreground = (string.Compare(cacheFullLabel.Text, "True", StringComparison.OrdinalIgnoreCase) == 0) ? Brushes.Red : Brushes.Black;

				cacheFilesDeletedTextBlock.Text = cacheDeletedFiles.ToString(CultureInfo.InvariantCulture);
				// Red whenever any file has been deleted from the cache.
				cacheFilesDeletedTextBlock.Foreground = (cacheDeletedFiles == 0) ? Brushes.Black : Brushes.Red;

				var deletedSizeInKBs = (decimal) cacheDeletedSize / 1024;
				var deletedSizeInMBs = deletedSizeInKBs / 1024;
				var deletedSizeInGBs = deletedSizeInMBs / 1024;
				cacheDeletedTextBlock.Text = deletedSizeInMBs.ToString(CultureInfo.InvariantCulture) + " MBs, " + deletedSizeInGBs.ToString(CultureInfo.InvariantCulture) + " GBs";
				cacheDeletedTextBlock.Foreground = (cacheDeletedSize == 0) ? Brushes.Black : Brushes.Red;

				allocatedCacheSizeChangedLabel.Text = allocatedCacheSizeChanged.ToString();
				allocatedCacheSizeChangedMessageLabel.Text = string.IsNullOrEmpty(allocatedCacheSizeChangedMessage)
                                                             	? string.Empty
                                                             	: allocatedCacheSizeChangedMessage;
				if (string.Compare(allocatedCacheSizeChangedLabel.Text, "True", StringComparison.OrdinalIgnoreCase) == 0)
				{
					allocatedCacheSizeChangedLabel.Foreground = Brushes.Red;
                    allocatedCacheSizeChangedMessageLabel.Foreground = Brushes.Red; 
				}
				else
				{
					allocatedCacheSizeChangedLabel.Foreground = Brushes.Black;
                    allocatedCacheSizeChangedMessageLabel.Foreground = Brushes.Black;
				}

				// The allocated size is printed as-is with an "MBs" suffix and divided once for
				// GBs. For example, 2048 becomes "2048 MBs, 2 GBs".
				var allocatedCacheSizeInGBs = (decimal) allocatedCacheSize / 1024;
				allocatedCacheSizeLabel.Content = allocatedCacheSize.ToString(CultureInfo.InvariantCulture) + " MBs, " + allocatedCacheSizeInGBs.ToString(CultureInfo.InvariantCulture) + " GBs";
			}
			catch (Exception ex)
			{
				success = false;
				_log.Error("Failed to retrieve cache statistics. Exception occured.");
				_log.Error(ex);
			}

			if (!success)
			{
				cacheStatisticsPanel.IsEnabled = false;
				totalFilesLabel.Content = string.Empty;
				failedToCacheFilesLabel.Text = string.Empty;
				usedCacheSizeLabel.Content = string.Empty;
				cacheFullLabel.Text = string.Empty;
				allocatedCacheSizeChangedLabel.Text = string.Empty;
				allocatedCacheSizeChangedMessageLabel.Text = string.Empty;
				allocatedCacheSizeLabel.Content = string.Empty;
				cacheFilesDeletedTextBlock.Text = string.Empty;
				cacheDeletedTextBlock.Text = string.Empty;
				cacheLocationPresentTextBlock.Text = string.Empty;
				cacheLocationMessageLabel.Text = string.Empty;
				setNewCacheLocationTextBlock.Text = string.Empty;
				setNewCacheLocationMessageLabel.Text = string.Empty;
			}
		}

		private void OnGetConfiguration(object sender, RoutedEventArgs e)
		{
			// A manual re-read. Only fields whose server value changed since the last read are
			// rewritten.
			GetCacheConfiguration();
		}

		/// <summary>
		/// UNC paths are only checked for existence; a missing one is logged. The output equals the
		/// input and nothing is created.
		/// </summary>
		private void VerifyNetworkCacheLocation(string inPatchCachePath, out string outPatchCachePath)
		{
			outPatchCachePath = inPatchCachePath;

			if (!Directory.Exists(inPatchCachePath))
			{
				_log.ErrorFormat("Invalid patch cache location {0}", inPatchCachePath);
			}
		}

		/// <summary>
		/// Normalizes a local path and creates any missing folders on this machine. If any check or
		/// creation fails, the output keeps the value it had, usually the input unchanged.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void VerifyLocalCacheLocation(string inPatchCachePath, out string outPatchCachePath)
		{
			// Start by setting the patch cache location to the in patch cache path
			outPatchCachePath = inPatchCachePath;
			
			// Splits on backslashes, trims each part and drops empty parts. For example, "c:\\
			// cache \\\\nus\\" becomes ["c:", "cache", "nus"].
			var paths_orig = inPatchCachePath.Split(new[] {'\\'});
			if (paths_orig.Length == 0)
			{
				_log.ErrorFormat("Invalid patch cache location {0}", inPatchCachePath);
				return;
			}

			var paths = new List<string>();
			foreach (var path in paths_orig)
			{
				var newPath = path.Trim();
				if (!string.IsNullOrEmpty(newPath))
				{
					paths.Add(newPath);
				}
			}

			if (paths.Count == 0)
			{
				_log.ErrorFormat("Invalid patch cache location {0}", inPatchCachePath);
				return;
			}

			// The first part, normally the drive, must already exist as a directory. Otherwise the
			// untouched input is returned.
			if (!Directory.Exists(paths[0]))
			{
				_log.ErrorFormat("Invalid patch cache location. Drive {0} in patch cache location {1} does not exist", paths[0], inPatchCachePath);
				return;
			}

			// A bare drive gets a fixed subfolder so the cache is never placed at a drive root;
			// for example "d:" becomes "d:\\BranovikPatchCache".
			if(paths.Count == 1)
			{
				// Only a drive letter is present. Lets add BranovikPatchCache to the end of path
				outPatchCachePath = paths[0] + "\\BranovikPatchCache";

				// An existing folder is reused as it is. A creation failure is only logged, and
				// the output keeps the subfolder path anyway.
				if (Directory.Exists(outPatchCachePath))
				{
					_log.DebugFormat("Patch cache location {0} already exists", outPatchCachePath);
					return;
				}

				try
				{
					Directory.CreateDirectory(outPatchCachePath);
				}
				catch (Exception ex)
				{
					_log.ErrorFormat("Couldn't create patch cache location {0}. {1}", outPatchCachePath, ex);
				}
				return;
			}

			// Builds the path one level at a time, "c:", then "c:\cache", then "c:\cache\nus",
			// creating each missing level. If the full path already exists, it is returned at
			// once.
			var currentPath = string.Empty;
			var pathCount = 0;
			foreach (var path in paths)
			{
				pathCount++;
				if (string.IsNullOrEmpty(currentPath))
				{
					currentPath = path;
				}
				else
				{
					currentPath = currentPath + "\\" + path;
					if (pathCount == paths.Count)
					{
						// Requested path already exist
						if (Directory.Exists(currentPath))
						{
							_log.DebugFormat("Patch cache location {0} already exist", currentPath);
							outPatchCachePath = currentPath;
							return;
						}
					}

					if (!Directory.Exists(currentPath))
					{
						try
						{
							Directory.CreateDirectory(currentPath);
						}
						catch (Exception ex)
						{
							_log.ErrorFormat("Couldn't create patch cache location {0} for complete path {1}. {2}",
							                 currentPath, inPatchCachePath, ex);
							// On a creation failure the output is still the original input text,
							// untrimmed segments included.
							return;
						}
					}
				}
			}

			// The result uses single backslashes and has no trailing separator.
			outPatchCachePath = currentPath;
		}

		private void VerifyCacheLocation(string inPatchCachePath, out string outPatchCachePath)
		{
			// Trimmed before the check, so "  \\host\share" counts as a network path.
			inPatchCachePath = inPatchCachePath.Trim();
			var networkDriver = inPatchCachePath.StartsWith("\\");
			if (networkDriver)
			{
				// Path is \\somehost\somepath
				VerifyNetworkCacheLocation(inPatchCachePath, out outPatchCachePath);
			}
			else
			{
				// Path is local c:\somepath
				VerifyLocalCacheLocation(inPatchCachePath, out outPatchCachePath);
			}
		}

		#region Configuration buttons

		/// <summary>
		/// Checks appliance version, cache location, size, SIS URL and log level, in that order,
		/// before sending. The location is normalized first, which may create folders on this
		/// machine.
		/// </summary>
		private void OnSetConfiguration(object sender, RoutedEventArgs e)
		{
			var applianceVersion = applianceVersionTextBox.Text;
			applianceVersion = applianceVersion.Trim();
			if (string.IsNullOrEmpty(applianceVersion))
			{
				status.Content = "Invalid appliance version";
				status.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			var cacheLocation = cacheLocationTextBox.Text;
			string patchCachePath;
			VerifyCacheLocation(cacheLocation, out patchCachePath);

			// An empty, non-numeric, negative or overflowing entry all end up as 0 and are
			// rejected as an invalid size.
			ulong cacheSize = 0;
			try
			{
				cacheSize = ulong.Parse(cacheSizeTextBox.Text);
			}
			catch (Exception)
			{
			}
			if (cacheSize == 0)
			{
				status.Content = "Invalid cache size";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			var url = sisTextBox.Text;
			url = url.Trim();
			if (string.IsNullOrEmpty(url))
			{
				status.Content = "Invalid SIS server url";
				status.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			if (logLevelComboBox.SelectedIndex == -1)
			{
				status.Content = "Invalid log level";
				status.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}
			// Converts the 0-based combo index back to the server's 1-based level.
			var logLevel = logLevelComboBox.SelectedIndex + 1;

			var proxy = proxyTextBox.Text;
			// The proxy is optional so no verify

			_log.DebugFormat("Sending cache configuration. CacheLocation:{0} CacheSize:{1} LogLevel:{2} Proxy:{3}", patchCachePath, cacheSize, logLevel, proxy);
			string errorMessage;
			bool success;
			try
			{
				var service = new Administration();
				// Sends the verified path, not the raw text. A false result comes with
				// errorMessage and is reported separately from an exception.
				success = service.SetConfiguration(patchCachePath, cacheSize,
					logLevel, proxy, url, applianceVersion, out errorMessage);
			}
			catch (Exception ex)
			{
				_log.Error("Failed to send cache configuration");
				_log.Error(ex);
				status.Content = "Failed to send cache configuration. Exception occured.";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			if (success)
			{
				_log.Debug("Successfully set cache configuration");
				status.Content = "Successfully set cache configuration";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Green);
				return;
			}
			_log.DebugFormat("Failed to set cache configuration. {0}", errorMessage);
			status.Content = "Failed to set cache configuration. " + errorMessage;
			statusIndicator.Background = new SolidColorBrush(Colors.Red);
		}

		/// <summary>
		/// Only reports on the status line whether the request succeeded. The ON/OFF label and the
		/// two cache buttons change on the next GetCacheStatus poll, which also connects the public
		/// channel when caching switches from OFF to on.
		/// </summary>
		private void OnCacheEnabled(object sender, RoutedEventArgs e)
		{
			bool success;
			string errorMessage;
			try
			{
				var service = new Administration();
				success = service.EnableCaching(true, out errorMessage);
			}
			catch (Exception ex)
			{
				_log.Error("Failed to enable caching");
				_log.Error(ex);
				status.Content = "Failed to enable caching. Exception occured.";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			if (success)
			{
				_log.Debug("Successfully enabled caching");
				status.Content = "Successfully enabled caching";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Green);
				return;
			}
			_log.DebugFormat("Failed to enable caching. {0}", errorMessage);
			status.Content = "Failed to enabled caching. " + errorMessage;
			statusIndicator.Background = new SolidColorBrush(Colors.Red);
		}

		private void OnCacheDisabled(object sender, RoutedEventArgs e)
		{
			bool success;
			string errorMessage;
			try
			{
				var service = new Administration();
				// Same flow as OnCacheEnabled with false. The polls pick up the OFF state and
				// re-enable the enable button.
				success = service.EnableCaching(false, out errorMessage);
			}
			catch (Exception ex)
			{
				_log.Error("Failed to disable caching");
				_log.Error(ex);
				status.Content = "Failed to disable caching. Exception occured.";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Red);
				return;
			}

			if (success)
			{
				_log.Debug("Successfully disabled caching");
				status.Content = "Successfully disabled caching";
				statusIndicator.Background =
					new SolidColorBrush(Colors.Green);
				return;
			}
			_log.DebugFormat("Failed to disable caching. {0}", errorMessage);
			status.Content = "Failed to disable caching. " + errorMessage;
			statusIndicator.Background = new SolidColorBrush(Colors.Red);
		}

		#endregion

		#endregion
			
		#region Construct logger
		/// <summary>
		/// Configures log4net in code for one named logger. Each line holds the thread, date, a
		/// level padded to five characters and the message. The file rolls by size at 2MB and keeps
		/// one backup, so at most two files exist. The logger level is ALL, and the repository is
		/// marked configured.
		/// </summary>
		private void ConstructLogger()
		{
			var layout = new PatternLayout
							   {
								   ConversionPattern = "[%thread] %d %-5p %m%n"
							   };
			layout.ActivateOptions();

			var appender = new RollingFileAppender
							    {
								    Layout = layout,
								    AppendToFile = true,
								    RollingStyle = RollingFileAppender.RollingMode.Size,
								    MaxSizeRollBackups = 1,
								    MaximumFileSize = "2MB",
								    StaticLogFileName = true,
								    Name = "EvvaVik",
								    File = "EvvaVik.log"
							    };
			// ActivateOptions applies the properties set above; the layout is activated the same
			// way.
			appender.ActivateOptions();

			_log = LogManager.GetLogger("EvvaVik");

			var logger = (Logger) _log.Logger;
			logger.AddAppender(appender);
			logger.Level = logger.Hierarchy.LevelMap["ALL"];

			var hierarchy = (Hierarchy) LogManager.GetRepository();
			// Marks the repository as configured, since no configuration file or configurator call
			// sets it up here.
			hierarchy.Configured = true;
		}
		#endregion


	}
}
