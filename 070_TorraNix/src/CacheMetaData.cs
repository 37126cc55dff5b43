/*
 * Keeps an XML file of cached update records in step with an in-memory XDocument, and rebuilds it
 * when it is damaged. The constructor loads the file, or creates an empty one, and lets Read sort
 * every record into the caller's collections. If loading hits an XML parse error,
 * RecoverCacheMetaData salvages the readable records and writes them into a fresh file. The Add,
 * Remove and download-status methods edit the shared document under _writeLock and save the whole
 * file after each change. The static RepairCacheMetaData works on the file by path alone: it
 * counts record states, and when these counts disagree or checksummed duplicates turn up, it
 * rewrites the file with only the distinct checksummed records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using log4net;

namespace TorraNix
{
    class CacheMetaData
    {
        /// <summary>
        /// Logger for this instance; the static RepairCacheMetaData takes its own logger as a
        /// parameter instead.
        /// </summary>
        AgentLog  _log;
        /// <summary>
        /// The in-memory copy of the file. Every write method edits it and then saves the whole
        /// document; while it is null, all of them refuse to write.
        /// </summary>
        XDocument _document;
        /// <summary>
        /// Full path of the metadata file, fixed once by the constructor.
        /// </summary>
        string    _repository;
        /// <summary>
        /// Guards every edit of _document. Add, Remove and the Update methods each take it, and
        /// RecoverCacheMetaData calls Add while already holding it, which works because C# lock is
        /// reentrant on the same thread.
        /// </summary>
        readonly object     _writeLock;
        /// <summary>
        /// Serializes only the Save call in WriteCacheMetaDataFile, which always runs inside
        /// _writeLock as well.
        /// </summary>
        readonly object     _writeCacheMetaDataLock;
        public static readonly string MetaDataFileName = "CacheMetaData.xml";
        public static readonly string _patchItUuid = Identifiers.PatchIt;
        public static readonly string _patchItName = "PatchIt";

        /// <summary>
        /// The four ref parameters are outputs that Read fills: uuids of cached records, downloads
        /// to queue, uploadable records keyed by uuid, and a flag for one special pending record.
        /// If both the load and the recovery fail, they are left untouched.
        /// </summary>
        public CacheMetaData(string cacheLocation, ref ThreadSafeSlimHashSet<string> allUpdates, ref List<DownloadInfo> pending, ref Dictionary<string, UploadInfo> availableUpdates, ref bool patchItFailed)
        {
            _log = new AgentLog(AgentLog.LoggerType.UpdateManager);

            _writeLock = new object();
            _writeCacheMetaDataLock = new object();

            // The path is joined with a literal backslash, while RepairCacheMetaData builds the
            // same path with Path.Combine.
            _repository = cacheLocation + @"\" + MetaDataFileName;

            // A missing file is replaced by an empty Updates document, so the load below normally
            // finds something to parse.
            if (!File.Exists(_repository))
            {
                CreateCacheMetaData();
            }

            // If the load below throws, _document stays null, and every later write then logs an
            // error and returns without saving.
            _document = null;

            try
            {
                _document = XDocument.Load(_repository);
                Read(ref allUpdates, ref pending, ref availableUpdates, ref patchItFailed);
            }
            catch (XmlException xmlEx)
            {
                _log.Error("XML Exception reading Cache MetaData ", xmlEx);
                _log.ErrorFormat("Attempting to repair meta data xml");
                // Read runs again only when recovery actually rebuilt the file. If the streaming
                // reader parsed the file without error, nothing is re-read and the collections
                // stay as they are.
                if (RecoverCacheMetaData())
                    Read(ref allUpdates, ref pending, ref availableUpdates, ref patchItFailed);
            }
            catch (Exception exc)
            {
                _log.ErrorFormat("Couldn't load cache meta data. {0}", exc);
            }
        }

        /// <summary>
        /// Writes a document holding only an XML declaration and an empty Updates root with version
        /// 1.0, replacing any file at _repository. It returns false instead of throwing when the
        /// save fails.
        /// </summary>
        private bool CreateCacheMetaData()
        {
            try
            {
                XDocument document = new XDocument(
                                    new XDeclaration("1.0", "utf-8", "yes"),
                                        new XElement("Updates", new XAttribute("version", "1.0"))
                                    );
                document.Save(_repository);
            }
            catch (Exception exc)
            {
                _log.Error("CreateCacheMetaData(): Couldn't save new CacheMetaData.xml", exc);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the streaming read failed and a rebuild was attempted. A file
        /// that reads through cleanly is left alone, even if it holds no Update elements.
        /// </summary>
        public bool RecoverCacheMetaData()
        {
            List<Update> updateList = new List<Update>();
            bool repair = false;
            lock (_writeLock)
            {
                
                //Read the xml file until there is an exception and then log each add entry
                try
                {
                    _log.Debug("RecoverCacheMetaData(): Reading cache meta data xml " + _repository);

                    // A forward-only XmlReader is used instead of XDocument.Load, so every Update
                    // element parsed before the first error is still collected. For example, if
                    // the file breaks partway through its fifth record, the first four are kept.
                    using (var xmlReader = XmlReader.Create(_repository))
                    {
                        while (xmlReader.Read())
                        {
                            if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.LocalName == "Update"))
                            {
                                // XNode.ReadFrom materializes the whole Update element and moves
                                // the reader past it.
                                var element = (XElement)XNode.ReadFrom(xmlReader);
                                var u = new Update(element);
                                updateList.Add(u);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    _log.Debug("RecoverCacheMetaData(): Exception reading meta data xml, setting repair to true", exc);
                    // file may be corrupt. don't display an error, will repair next section
                    repair = true;
                }
                _log.DebugFormat("RecoverCacheMetaData(): Found [{0}] updates during read, Repair [{1}]", updateList.Count, repair);

                // The damaged file is first copied to a .backup file, then replaced by an empty
                // document, and the salvaged records are added back one at a time.
                if (repair)
                {
                    //write the maintained list to the new xml file
                    CreateBackUp(_repository);

                    _log.Debug("RecoverCacheMetaData(): Writing a new meta data xml to" + _repository);
                    if (CreateCacheMetaData())
                    {
                        // The fresh empty file is reloaded so that Add has a root Updates element
                        // to append to.
                        _document = XDocument.Load(_repository);
                        _log.DebugFormat("RecoverCacheMetaData(): Adding [{0}] valid updates", updateList.Count);

                        foreach (Update u in updateList)
                        {
                            // Each Add saves the whole file again, so recovering n records causes
                            // n saves.
                            Add(u);
                        }
                    }
                }
            }
            _log.Debug("RecoverCacheMetaData(): Complete");
            return repair;
        }

        /// <summary>
        /// Appends a full record built from an Update object and saves the file. Null or empty
        /// Filename, CachedDateTime, CachedLocation, SizeInBytes and Checksum are written as empty
        /// strings. Url, Filename and Name go into CDATA sections so their characters need no
        /// escaping. An existing record with the same uuid is not checked for, so calling this
        /// twice creates the duplicates that the download-status methods later collapse.
        /// </summary>
        public bool Add(Update u)
        {
            lock (_writeLock)
            {
                if (_document == null)
                {
                    _log.Error("Couldn't write to meta data as there is no XDocument object");
                    return false;
                }

                try
                {
                    _document.Element("Updates").Add(
                        new XElement("Update",
                            new XElement("Uuid", u.Uuid),
                            new XElement("Url", new XCData(u.Url)),
                            new XElement("Filename", new XCData(String.IsNullOrEmpty(u.Filename) ? "" : u.Filename)),
                            new XElement("Name", new XCData(u.Name)),
                            new XElement("SizeNeededInBytes", u.SizeNeededInBytes),
                            new XElement("KBs", u.KBs),
                            new XElement("Version", u.Version),
                            new XElement("Architecture", u.Architecture),
                            new XElement("Language", u.Language),
                            new XElement("CachedDateTime", String.IsNullOrEmpty(u.CachedDateTime) ? "" : u.CachedDateTime),
                            new XElement("CachedLocation", String.IsNullOrEmpty(u.CachedLocation) ? "" : u.CachedLocation),
                            new XElement("SizeInBytes", String.IsNullOrEmpty(u.SizeInBytes) ? "" : u.SizeInBytes),
                            new XElement("Checksum", String.IsNullOrEmpty(u.Checksum) ? "" : u.Checksum),
                            new XElement("DownloadError", u.DownloadError), 
                            new XElement("DownloadAttempts", u.DownloadAttempts.ToString())
                        )
                    );

                    // WriteCacheMetaDataFile catches and logs its own errors, so this method can
                    // return true even when the file on disk was not updated.
                    WriteCacheMetaDataFile();  
                }
                catch (Exception exc)
                {
                    _log.ErrorFormat("Couldn't write to cache meta data. {0}", exc);
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// Adds a record for a new download. The cache fields start empty and DownloadError starts
		/// as Pending, which Read treats as no error, so on the next load such a record lands in
		/// the pending-download list.
		/// </summary>
		public bool Add(String uuid, String url, String filename, String name, String sizeNeededInBytes, String kbs, String version, String architecture, String language, String downloadAttempts)
		{
			lock (_writeLock)
			{
				if (_document == null)
				{
					_log.Error("Couldn't write to meta data as there is no XDocument object");
					return false;
				}

				try
				{
					_document.Element("Updates").Add(
						new XElement("Update",
							new XElement("Uuid", uuid),
							new XElement("Url", new XCData(url)),
							new XElement("Filename", new XCData(String.IsNullOrEmpty(filename) ? "" : filename)),
							new XElement("Name", new XCData(name)),
							new XElement("SizeNeededInBytes", sizeNeededInBytes),
							new XElement("KBs", kbs),
							new XElement("Version", version),
							new XElement("Architecture", architecture),
							new XElement("Language", language),
							new XElement("CachedDateTime", String.Empty),
							new XElement("CachedLocation", String.Empty),
							new XElement("SizeInBytes", String.Empty),
							new XElement("Checksum", String.Empty),
							new XElement("DownloadError", "Pending"),
							new XElement("DownloadAttempts", downloadAttempts)
						)
					);

					WriteCacheMetaDataFile();
				}
				catch (Exception exc)
				{
					_log.ErrorFormat("Couldn't write to cache meta data. {0}", exc);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Deletes every record whose uuid matches. When none matches, the file is still saved and
		/// the method still returns true.
		/// </summary>
		public bool Remove(string uuid)
        {
            lock (_writeLock)
            {
                if (_document == null)
				{
					_log.Error("Couldn't write to meta data as there is no XDocument object");
					return false;
				}
                // The query is lazy; it is run when ToList is called below.
                var query = from e in _document.Root.Elements("Update")
                            where e.Element("Uuid").Value.Equals(uuid)
                            select e;

                try
                {

                        // ToList copies the matches before removing them, so deleting elements
                        // does not disturb the enumeration of the parent's children.
                        foreach (var e in query.ToList())
                        {
                            e.Remove();
                        }
                                        
                    WriteCacheMetaDataFile();   
                }
                catch (Exception exc)
                {
                    _log.ErrorFormat("Couldn't remove uuid {0}. {1}", uuid, exc);
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Marks the record for uuid as cached, increments its DownloadAttempts, and copies its
        /// fields into ui for the caller. It returns false when no record matches or the count
        /// query throws; otherwise it returns true, after saving.
        /// </summary>
        public bool UpdateDownloadSuccess(string uuid, string cachedLocation, string size, string checksum, ref UploadInfo ui)
        {
            lock (_writeLock)
            {
                if (_document == null)
                {
                    _log.Error("Couldn't write to meta data as there is no XDocument object");
                    return false;
                }

                // Count() re-runs this lazy query on each call, so each branch below counts the
                // current document.
                var query = from e in _document.Root.Elements("Update")
                            where e.Element("Uuid").Value.Equals(uuid)
                            select e;

                try
                {
                    if (query.Count() == 0)
                    {
                        _log.ErrorFormat("There is no update in cache meta with uuid {0}. Cannot update meta data.", uuid);
                        return false;
                    }
                    else if (query.Count() > 1)
                    {
                        _log.ErrorFormat("There are {0} duplicate updates in cache meta with uuid {1}. Will attempt to update meta data.",query.Count()-1, uuid);
                        // Duplicates are collapsed to one re-added copy, and only after that
                        // succeeds is the query rebuilt. If the collapse fails, the loop below
                        // updates every duplicate.
                        if (RemoveDuplicateEntries(uuid, ref query))
                        {
                            query = from e in _document.Root.Elements("Update")
                                    where e.Element("Uuid").Value.Equals(uuid)
                                    select e;
                            _log.ErrorFormat("Now there are {0} duplicate updates in cache meta with uuid {1}.", query.Count() - 1, uuid);
                        }
                    }
                }
                catch (Exception exc)
                {
                    _log.ErrorFormat("Couldn't retrieve query count. {0}", exc);
                    return false;
                }

                // The loop is outside the try block above, so a record missing one of these child
                // elements, or a DownloadAttempts value that int.Parse cannot read, throws out of
                // this method.
                foreach (XElement e in query)
                {
                    // Builds the timestamp as year-month-day hour:minute:second followed by the
                    // current culture's AM/PM designator. No part is zero-padded, and DateTime.Now
                    // is read again for each part.
                    String t = DateTime.Now.Year.ToString() + "-" +
                                        DateTime.Now.Month.ToString() + "-" +
                                        DateTime.Now.Day.ToString() + " " +
                                        DateTime.Now.Hour.ToString() + ":" +
                                        DateTime.Now.Minute.ToString() + ":" +
                                        DateTime.Now.Second.ToString() + " " +
                                        DateTime.Now.ToString("tt");

                e.Element("CachedDateTime").Value  = t;
                e.Element("CachedLocation").Value  = cachedLocation;
                e.Element("SizeInBytes").Value     = size;
                e.Element("Checksum").Value        = checksum;
                // None marks the download as complete; Read treats it like no error.
                e.Element("DownloadError").Value   = "None";
                // ui is filled from the element after the new values have been written, so its
                // cache fields match what will be saved.
                ui.UUID                            = e.Element("Uuid").Value;
                ui.BinaryName                      = e.Element("Filename").Value;
                ui.URL                             = e.Element("Url").Value;
                ui.Name                            = e.Element("Name").Value;
                ui.KBs                             = e.Element("KBs").Value;
                ui.Version                         = e.Element("Version").Value;
                ui.Architecture                    = e.Element("Architecture").Value;
                ui.Language                        = e.Element("Language").Value;
                ui.CachedDateTime                  = e.Element("CachedDateTime").Value;
                ui.CachedLocation                  = e.Element("CachedLocation").Value;
                ui.SizeInBytes                     = e.Element("SizeInBytes").Value;
                ui.Checksum                        = e.Element("Checksum").Value;
                // An existing count goes up by one, so "2" becomes "3". A record with no
                // DownloadAttempts element gets "0" through SetElementValue, which creates the
                // missing element.
                int downloadAttempts               = 0;

                if (e.Element("DownloadAttempts") != null)
                {
                    downloadAttempts = int.Parse(e.Element("DownloadAttempts").Value) + 1;
                }

                e.SetElementValue("DownloadAttempts", downloadAttempts.ToString());
                }

                WriteCacheMetaDataFile();  
            }

            return true;
        }

        /// <summary>
        /// Records a failed download for uuid. It clears the cache fields, stores the error text,
        /// and increments DownloadAttempts the same way UpdateDownloadSuccess does. Zero matches, a
        /// null document or a count failure only log an error and return.
        /// </summary>
        public void UpdateDownloadFailed(string uuid, string errorMessage)
        {
            lock (_writeLock)
            {
                if (_document == null)
                {
                    _log.Error("Couldn't write to meta data as there is no XDocument object");
                    return;
                }

                var query = from e in _document.Root.Elements("Update")
                            where e.Element("Uuid").Value.Equals(uuid)
                            select e;

                try
                {
                    if (query.Count() == 0)
                    {
                        _log.ErrorFormat("There is no update in cache meta with uuid {0}. Cannot update meta data.", uuid);
                        return;
                    }
                    else if (query.Count() > 1)
                    {
                        _log.ErrorFormat("There are {0} duplicate update(s) in cache meta with uuid {1}. Will attempt to update meta data.", query.Count()-1, uuid);
                        if (RemoveDuplicateEntries(uuid, ref query))
                        {
                            query = from e in _document.Root.Elements("Update")
                                    where e.Element("Uuid").Value.Equals(uuid)
                                    select e;
                            _log.ErrorFormat("Now there are {0} duplicate updates in cache meta with uuid {1}.", query.Count() - 1, uuid);
                        }
                    }
                }
                catch (Exception exc)
                {
                    _log.ErrorFormat("Couldn't retrieve query count. {0}", exc);
                    return;
                }

                // The cleared CachedLocation, together with a non-empty DownloadError, makes Read
                // put this record in the download-error group, which still queues it for download
                // on the next load.
                foreach (XElement e in query)
                {
                    e.Element("CachedDateTime").Value = String.Empty;
                    e.Element("CachedLocation").Value = String.Empty;
                    e.Element("SizeInBytes").Value = String.Empty;
                    e.Element("Checksum").Value = String.Empty;
                    // An empty message is replaced by Failed. An empty DownloadError would
                    // otherwise read as no error, and the record would look merely pending.
                    if(errorMessage.Length == 0)
                    {
                        errorMessage = "Failed";
                    }
                    e.Element("DownloadError").Value = errorMessage;

                    int downloadAttempts = 0;

                    if (e.Element("DownloadAttempts") != null)
                    {
                        downloadAttempts = int.Parse(e.Element("DownloadAttempts").Value) + 1;
                    }

                    e.SetElementValue("DownloadAttempts", downloadAttempts.ToString());
                }

                WriteCacheMetaDataFile();  
            }
        }

		/// <summary>
		/// Static health check and rebuild on the file path, run at startup or from a health check.
		/// It returns true when the file is missing or was checked and, if needed, rewritten. It
		/// returns false when the second stage throws. xmlIsCorrupt reports whether the counting
		/// stage hit an XML parse error.
		/// </summary>
		public static bool RepairCacheMetaData(string cacheLocation, bool startUp, AgentLog _log, out bool xmlIsCorrupt)
		{
			if (startUp) { _log.InfoFormat("Starting repair of the cache during startup."); }
			else { _log.InfoFormat("Starting repair of the cache during HealthCheck."); }


			xmlIsCorrupt = false; 
			string metaDataFile;
			int updates_Total = 0;
			int updates_Pending = 0;
			int updates_Pending_IncludingNone = 0;
			int updates_Success = 0;
			int updates_Success_IncludingPending = 0;
			int updates_Final;
			int updates_Final_Verified = 0;
            int updates_Final_Distinct = 0;
            bool isDuplicates = false;
			// Unlike the constructor, this method builds the path with Path.Combine.
			metaDataFile = Path.Combine(cacheLocation, MetaDataFileName);

			// A missing file counts as healthy; nothing is created here.
			if (!File.Exists(metaDataFile))
			{
				_log.InfoFormat("{0} doesn't exist yet; returning.", metaDataFile);
				return true;
			}

            // The comparer decides which checksummed records count as the same for Distinct, both
            // in the duplicate count and in the rebuild below.
            UpdateXElementComparer updateXElementComparer = new UpdateXElementComparer(_log);
            
            try
			{
                XElement root = XElement.Load(metaDataFile);
				// updates_Pending counts records with an empty Checksum.
				// updates_Pending_IncludingNone counts records whose DownloadError is exactly
				// Pending. The health test below compares these two numbers.
				updates_Success = root.Elements("Update").Where(p => p.Element("Checksum").Value != String.Empty).Count();
				updates_Pending = root.Elements("Update").Where(p => p.Element("Checksum").Value == String.Empty).Count();
				int updates_Error = root.Elements("Update").Where(p => p.Element("DownloadError").Value == String.Empty).Count();
				updates_Success_IncludingPending = root.Elements("Update").Where(p => p.Element("DownloadError").Value == "None").Count();
				updates_Pending_IncludingNone = root.Elements("Update").Where(p => p.Element("DownloadError").Value == "Pending").Count();
				updates_Total = root.Descendants("Update").Count();

				// with the Equality override, this should now only find items that will actually be copied into the cache
				// and have a checksum.
				updates_Final_Verified = root.Elements("Update").Where(p => p.Element("Checksum").Value != String.Empty).Count();

				// If the comparer merges any two checksummed records, the distinct count falls
				// below the verified count. For example, 6 checksummed records with two pairs of
				// equal ones give 6 against 4, and 2 duplicates are logged.
				updates_Final_Distinct = (from x in root.Elements("Update")
												 where x.Element("Checksum").Value != string.Empty
												 select x).Distinct(updateXElementComparer).Count();
				if (updates_Final_Verified != updates_Final_Distinct)
				{
					isDuplicates = true;
					_log.ErrorFormat("Duplicates found {0}", updates_Final_Verified - updates_Final_Distinct);
				}
				else
				{
                    _log.ErrorFormat("No Duplicates found {0}", updates_Final_Verified - updates_Final_Distinct);
				}

			}
			catch (XmlException xmlExc)
			{
				// if a meta data xml is corrupt, we want to throw it away and get a new one with updates intact
				// recover cache meta data will return true if the read failed, this lets us now handle the special cases of 
				// a forced heal (like the install preheal) by passing the flag back to the calling function
				_log.ErrorFormat("RepairCacheMetaData(): XMLException, setting xmlIsCorrupt to true {0}", xmlExc);
				// After a parse error, every counter keeps its initial value and isDuplicates
				// stays false. The health test below then passes, the reload of the file throws in
				// the second try block, and the method returns false with xmlIsCorrupt set to
				// true.
				xmlIsCorrupt = true;
			}
			catch (Exception e)
			{
				_log.ErrorFormat("Couldn't calculate the required counters from CacheMetaData.xml due to possible corruption {0}", e);
			}

			try
			{

				// The file is treated as unhealthy when the records without a checksum are not
				// exactly those marked Pending, or when duplicates were found. For example, 5
				// records with 3 checksummed and 2 without, of which only one is marked Pending,
				// give 2 against 1, so the file is rebuilt.
				if (updates_Pending != updates_Pending_IncludingNone || 
                    isDuplicates == true)
				{
					_log.Error ("CacheMetaData.xml is found to be NOT healthy");
					_log.ErrorFormat ("| Total updates          ({0})  Total updates in error states ({1})", updates_Total, updates_Pending);
					_log.ErrorFormat ("| Total that are success ({0})  Total Pending                 ({1})", updates_Success_IncludingPending, updates_Pending_IncludingNone);

					// now, before we take any other action the service could be performing, lets disable the caching. 
					// this still leaves a gap for jobs during a startup that just finished - in the startup case, we dont ned to disable it. 
					// we might need to if the architecture of the workflow methods ever changes drastically, but this should be sufficient. 
					if (!startUp)
					{
						// Outside startup, caching is switched off before the file is rewritten,
						// and this thread polls every 5 seconds until UpdateManager reports that
						// disabling has finished. There is no timeout.
						_log.Info(" Attempting to repair....Temporary disable caching");
						UpdateManager.Instance().DisableCachingAsync();
						_log.Info("Waiting for cache to disable...");
						while (UpdateManager.Instance().IsDisableCachingInProgress())
						{
							System.Threading.Thread.Sleep(5000);
						}
						_log.Info("Caching is disabled...");
					}

					// A copy of the current file is kept as .backup before the rewrite. A failed
					// copy only makes CreateBackUp return false, and the repair goes on.
					CreateBackUp(metaDataFile);
					_log.Debug("Repairing ...");
					XDocument backupDoc = XDocument.Load(metaDataFile);

					XElement backupDocRoot = backupDoc.Element("Updates");

					int updates_Final_IncludingErrors = backupDocRoot.Elements().Count();
					IEnumerable<XElement> updates = backupDocRoot.Elements("Update");
					int update_Round_One_Success_IncludingErrors = updates.Elements().Count();
                    // Only records with a non-empty Checksum survive, with duplicates removed by
                    // the comparer. Pending and failed records are dropped from the file entirely.
                    // In the 5-record example, only the 3 checksummed records remain.
                    var distinctUpdates =
                    (from x in updates
                     where x.Element("Checksum").Value != string.Empty
                     select x).Distinct(updateXElementComparer);

					// build the document right out of these updates that have survived the cut
					var newDoc =
						 new XElement("Updates",
							  new XAttribute("version", "1.0"),
							  from update in distinctUpdates select update);

					_log.Debug("Writing the repaired CacheMetaData.xml after removing the unwanted updates ...");
					// The new root replaces the file in place; no XML declaration is added to it.
					newDoc.Save(metaDataFile);

					// Caching is re-enabled only on the non-startup path, which matches where it
					// was disabled.
					if (!startUp)
					{
						_log.Info("Enabling caching....");
						UpdateManager.Instance().EnableCaching();
					}

				}
				else
				{
					_log.Trace(" CacheMetaData.xml is healthy");
				}

				// recalculate updates we now have left in cache for next loggin section
				XDocument finalDoc = XDocument.Load(metaDataFile);
				// Descendants counts Update elements at any depth, not only the root's direct
				// children.
				updates_Final = finalDoc.Descendants("Update").Count();
				_log.Trace("----------------------------- Cache Health Check RepairCacheMetaData -----------------------------------");
				_log.TraceFormat("| Total healthy updates checked({0}) available to Agents", updates_Final);
				return true;
			}
			catch (Exception e)
			{
				// Only the stack trace is logged, so the exception message is not recorded.
				_log.ErrorFormat("Failed to repair Cache {0}", e.StackTrace);
				return false; 
			}

		}

		/// <summary>
		/// Copies fileName to fileName plus .backup, overwriting an earlier backup. Any failure,
		/// including a missing source file, makes it return false instead of throwing.
		/// </summary>
		public static bool CreateBackUp(string fileName)
		{
			try
			{
				File.Copy(fileName, fileName + ".backup", true);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
        
        /// <summary>
        /// Sorts each record into exactly one group and fills the caller's collections to match. A
        /// record with an empty uuid is only counted and logged. A record with a real download
        /// error is queued for download again. A record without a cached location is queued as a
        /// pending download. Every other record is treated as cached, its uuid goes into
        /// allUpdates, and when it has a size and a checksum its details also go into
        /// availableUpdates.
        /// </summary>
        private void Read(ref ThreadSafeSlimHashSet<string> allUpdates, ref List<DownloadInfo> pending, ref Dictionary<string, UploadInfo> availableUpdates, ref bool patchItFailed)
        {
            ulong updates_Total = 0;
            ulong updates_Valid = 0;
            ulong updates_Invalid = 0;
            ulong updates_Valid_PendingDownload = 0;
            ulong updates_Valid_Cached = 0;
            ulong updates_Invalid_DownloadError = 0;
            ulong updates_Invalid_UUID = 0; 
            List<Update> updates_Valid_PendingDownload_List = new List<Update>();
            List<Update> updates_Invalid_DownloadError_List = new List<Update>();
            List<Update> updates_Invalid_UUID_List = new List<Update>();
  

            // Descendants picks up Update elements at any depth, and the projection runs lazily as
            // the loop below walks it.
            IEnumerable<Update> updates = from u in _document.Descendants("Update")
                                          select new Update(u);
            

            foreach (Update u in updates)
            {
                updates_Total++;
                
                String downloadError = u.DownloadError;

                // None and Pending are status markers, not errors, so both are cleared before the
                // error test below.
                if (downloadError == "None" || downloadError == "Pending")
                {
                    downloadError = String.Empty;
                }

                // The uuid test comes first, so a record with no uuid is never queued, even when
                // it also carries a download error.
                if (String.IsNullOrEmpty(u.Uuid))
                {
                    _log.ErrorFormat("Encountered empty uuid. uuid:{0} url:{1} name:{2} kbs:{3} version:{4} architecture:{5} language:{6} cachedLocation:{7} sizeinbytes:{8} checksum:{9} downloaderror{10}", u.Uuid, u.Url, u.Name, u.KBs, u.Version, u.Architecture, u.Language, u.CachedLocation, u.SizeInBytes, u.Checksum, u.DownloadError);
                    updates_Invalid_UUID++;
                    updates_Invalid++;
                    updates_Invalid_UUID_List.Add(u);

                }
                else if (downloadError.Length > 0)
                {
                    // Records with a real error are counted as invalid but still queued for
                    // download, with the same DownloadInfo fields as a pending record.
                    updates_Invalid_DownloadError++;
                    updates_Invalid++;
                    updates_Invalid_DownloadError_List.Add(u);

                    DownloadInfo di = new DownloadInfo(u.Uuid, u.Url, u.SizeNeededInBytes, u.KBs);
                    pending.Add(di);
                }
                else if (String.IsNullOrEmpty(u.CachedLocation))
                {
                    // The one hard-coded uuid compared below, ignoring case, is never queued.
                    // Instead, patchItFailed is set to true and left for the caller to check; Read
                    // never sets it back to false.
                    updates_Valid++;
                    updates_Valid_PendingDownload++;
                    updates_Valid_PendingDownload_List.Add(u);

                    // we want the log to carry info about patch it, but this fix is being removed: queing the download
                    // all we want to do instead is skip the patch. 
                    if (String.Compare(u.Uuid, "cd51356a-205e-4825-853c-4b3f4fb2284c", true) == 0)
                    {
                        // if PatchIt pending download, don't add it to list.
                        // set a flag that can be checked by the caller for this condition. 
                        patchItFailed = true; 
                    }
                    else
                    {

                        DownloadInfo di = new DownloadInfo(u.Uuid, u.Url, u.SizeNeededInBytes, u.KBs);
                        pending.Add(di);
                    }
                }
                else
                {
                    // allUpdates gets every cached uuid, even those left out of availableUpdates
                    // below because fields are missing.
                    allUpdates.Add(u.Uuid);

                    updates_Valid++;
                    updates_Valid_Cached++;

                    // Records that reach this branch always have a CachedLocation, so in practice
                    // this test comes down to an empty SizeInBytes or Checksum.
                    if (String.IsNullOrEmpty(u.CachedLocation) || 
                        String.IsNullOrEmpty(u.SizeInBytes) || 
                        String.IsNullOrEmpty(u.Checksum))
                    {
                        _log.ErrorFormat ("Update {0} passed the valid test but it does not have all required fields. cachedlocation:{1} sizeinbytes:{2} checksum:{3}", u.Uuid, u.CachedLocation, u.SizeInBytes, u.Checksum);
                    }
                    else
                    {
                        UploadInfo ui = new UploadInfo();
                        ui.UUID = u.Uuid;
                        ui.BinaryName = u.Filename;
                        ui.URL = u.Url;
                        ui.Name = u.Name;
                        ui.KBs = u.KBs;
                        ui.Version = u.Version;
                        ui.Architecture = u.Architecture;
                        ui.Language = u.Language;
                        ui.CachedDateTime = u.CachedDateTime;
                        ui.CachedLocation = u.CachedLocation;
                        ui.SizeInBytes = u.SizeInBytes;
                        ui.Checksum = u.Checksum;
                        ui.DownloadAttempts = u.DownloadAttempts;
                        // Assignment by index instead of Add means a later record with the same
                        // uuid replaces an earlier one instead of throwing.
                        availableUpdates[u.Uuid] = ui;
                    }
                }
            }
            // The summary lines add up by construction: each record increments either the valid or
            // the invalid total, and exactly one of their sub-counters.
            _log.Trace("----------------------------- Cache Health Check -----------------------------------");
            _log.TraceFormat("| Valid updates({0}) = Cached({1}) + Pending Download({2})", updates_Valid, updates_Valid_Cached, updates_Valid_PendingDownload);
            _log.TraceFormat("| Invalid updates({0}) = Invalid UUID({1}) + Download Error({2})", updates_Invalid, updates_Invalid_UUID, updates_Invalid_DownloadError);
            _log.TraceFormat("| Total updates({0}) = Valid({1}) + Invalid({2})", updates_Total, updates_Valid, updates_Invalid);

            if (updates_Valid_PendingDownload_List.Count > 0)
            {
                _log.Debug("----------------------------- Pending Download -------------------------------------");
                foreach (Update u in updates_Valid_PendingDownload_List)
                {
                    _log.DebugFormat("| uuid:{0} url:{1} name:{2} sizeneededinbytes:{3} kbs:{4} version:{5} architecture:{6} language:{7} cacheLocation:{8} sizeinbytes:{9} checksum:{10} downloaderror:{11}", u.Uuid, u.Url, u.Name, u.SizeNeededInBytes, u.KBs, u.Version, u.Architecture, u.Language, u.CachedLocation, u.SizeInBytes, u.Checksum, u.DownloadError);
                }
            }

            if (updates_Invalid_UUID_List.Count > 0)
            {
                _log.Debug("----------------------------- Invalid UUID -----------------------------------------");
                foreach (Update u in updates_Invalid_UUID_List)
                {
                    _log.DebugFormat("| uuid:{0} url:{1} name:{2} sizeneededinbytes:{3} kbs:{4} version:{5} architecture:{6} language:{7} cacheLocation:{8} sizeinbytes:{9} checksum:{10} downloaderror:{11}", u.Uuid, u.Url, u.Name, u.SizeNeededInBytes, u.KBs, u.Version, u.Architecture, u.Language, u.CachedLocation, u.SizeInBytes, u.Checksum, u.DownloadError);
                }
            }

            if (updates_Invalid_DownloadError_List.Count > 0)
            {
                _log.Debug("----------------------------- Download Error ---------------------------------------");
                foreach (Update u in updates_Invalid_DownloadError_List)
                {
                    _log.DebugFormat("| uuid:{0} url:{1} name:{2} sizeneededinbytes:{3} kbs:{4} version:{5} architecture:{6} language:{7} cacheLocation:{8} sizeinbytes:{9} checksum:{10} downloaderror:{11}", u.Uuid, u.Url, u.Name, u.SizeNeededInBytes, u.KBs, u.Version, u.Architecture, u.Language, u.CachedLocation, u.SizeInBytes, u.Checksum, u.DownloadError);
                }
            }
        }

        // takes in a UUID as well as a query of updates sharing the UUID and if there are more than 1 entry, will update
        // the XML again to delete any older values and keep the latest values, overwriting the query as well so that the
        // calling loop receives only 1 value and can safely update
        // additionally, creates a backup of the cacheMetaData.xml file
        private bool RemoveDuplicateEntries(string uuid, ref IEnumerable<XElement> query)
        {
            // Clones the first matching record in document order, removes every record in query,
            // and appends the clone at the end of Updates, so the surviving entry changes position
            // in the file. The caller's query is not reassigned here; callers rebuild their own
            // query after a true return. When no record matches, First throws, and the method logs
            // the error and returns false.
            XElement keep;
            try 
	        {
                // find the update entry that we want to keep: the first one
                keep = _document.Root.Elements("Update").Where(e => e.Element("Uuid").Value.Equals(uuid)).First();

                // clone it so that we can change it later; it doesnt exist in the doc anymore
                XElement clone = CloneElement(keep);
                // we're about to change things in the XML doc: keep a backup for repair
                CacheMetaData.CreateBackUp(_repository);
                // remove all the dup entries for the uuid
                query.ToList().ForEach(x => x.Remove());
                // add the new updated clone
                _document.Element("Updates").Add(clone);
	        }
	        catch (Exception e)
	        {
		        _log.ErrorFormat("Error fixing duplicates {0}", e.Message);
                return false;
	        }
            return true;
        }

        private XElement CloneElement(XElement first)
        {
            // The copy carries over the fields from Uuid to DownloadError, rebuilding Url,
            // Filename and Name as CDATA the same way Add does. DownloadAttempts is not one of the
            // elements it copies.
            XElement clone = new XElement("Update",
                                            new XElement("Uuid", first.Element("Uuid").Value),
                                            new XElement("Url", new XCData(first.Element("Url").Value)),
                                            new XElement("Filename", new XCData(String.IsNullOrEmpty(first.Element("Filename").Value) ? "" : first.Element("Filename").Value)),
                                            new XElement("Name", new XCData(first.Element("Name").Value)),
                                            new XElement("SizeNeededInBytes", first.Element("SizeNeededInBytes").Value),
                                            new XElement("KBs", first.Element("KBs").Value),
                                            new XElement("Version", first.Element("Version").Value),
                                            new XElement("Architecture", first.Element("Architecture").Value),
                                            new XElement("Language", first.Element("Language").Value),
                                            new XElement("CachedDateTime", first.Element("CachedDateTime").Value),
                                            new XElement("CachedLocation", first.Element("CachedLocation").Value),
                                            new XElement("SizeInBytes", first.Element("SizeInBytes").Value),
                                            new XElement("Checksum", first.Element("Checksum").Value),
                                            new XElement("DownloadError", first.Element("DownloadError").Value)
                                            );
            return clone;
        }

        private void WriteCacheMetaDataFile()
        {
            // The save runs under its own lock. Callers in this class always hold _writeLock
            // already, so two saves of the same document cannot overlap.
            lock (_writeCacheMetaDataLock)
            {
                try
                {
                    // The whole document is written back over the file on each call, not appended.
                    _document.Save(_repository);
                    _log.Debug("Successfully wrote to CacheMetaData.xml");
                }
                catch (Exception exc)
                {
                    // Errors are logged and not rethrown, so callers cannot tell a failed save
                    // from a successful one.
                    _log.ErrorFormat("Couldn't write to CacheMetaData.xml. {0}", exc);
                }
            }
        }
    }

}
