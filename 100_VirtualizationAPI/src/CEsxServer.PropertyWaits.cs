#pragma warning disable 1591

namespace VirtualizationAPI
{
    using System;
    using System.Web;
    using System.Net;
    using System.Diagnostics;
    using VimApi;
    using System.Management;
    using System.Web.Services.Protocols;

    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        ///////////////////////////////////////////////////////////////////////////////
        //  Description: This function uses the property collector to wait until
        //               one of the endWaitProps properties reaches an expected
        //               value, and returns the values of the filterProps
        //               properties.
        private object[] WaitForValues(ManagedObjectReference objmor, 
                                       string[] filterProps, string[] endWaitProps,
                                       object[][] expectedVals)
        {
            // Returns filterVals, indexed like filterProps, holding the last value each path
            // reported: a path never reported stays null, and a removed one becomes an empty
            // string. Running out of passes without a match is not an error, and the partial
            // values are still returned.
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Start CEsxServer::WaitForValues()");
            // An empty version makes the property collector report the current value of every
            // filtered property first; each later pass sends the version of the last update set,
            // so only newer changes come back.
            string version = "";
            // endVals mirrors endWaitProps and keeps the latest value of each end-wait path across
            // passes, so a match can come from a change seen in an earlier update set.
            Object[] endVals = new Object[endWaitProps.Length];
            Object[] filterVals = new Object[filterProps.Length];
            ManagedObjectReference filterSpecRef = null;
            // bStatus goes false only when a non-timeout WebException ends the wait; the finally
            // block then skips DestroyFilter.
            bool bStatus = true;

            try
            {
                // Create a filter spec with the specified object, prop and
                // traversal spec properties
                PropertyFilterSpec spec = new PropertyFilterSpec();
                // The spec watches a single object with no traversal (selectSet null, skip false)
                // and only the filterProps paths, so an end-wait path is only updated when a
                // reported change name contains it.
                spec.objectSet = new ObjectSpec[1];
                spec.objectSet[0] = new ObjectSpec();
                if (null != objmor)
                {
                    spec.objectSet[0].obj = objmor;
                }
                else
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues()-ObjMor is NULL");
                }
               
                spec.propSet = new PropertySpec[1];
                spec.propSet[0] = new PropertySpec();
                spec.propSet[0].pathSet = filterProps;
                spec.propSet[0].type = objmor.type;
                spec.objectSet[0].selectSet = null;
                spec.objectSet[0].skip = false;
                // skipSpecified must be true for the skip value to be serialized into the SOAP
                // request at all.
                spec.objectSet[0].skipSpecified = true;
                m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - Create Filter");
                // The returned reference is what the finally block later passes to DestroyFilter;
                // if creation throws it stays null and nothing is destroyed.
                filterSpecRef = ExecuteVIMAPI(VIMSDKAPI.CreateFilter, spec, true) as ManagedObjectReference;

                bool reached = false;

                UpdateSet updateset = null;
                PropertyFilterUpdate[] filtupary = null;
                PropertyFilterUpdate filtup = null;
                ObjectUpdate[] objupary = null;
                ObjectUpdate objup = null;
                PropertyChange[] propchgary = null;
                PropertyChange propchg = null;

                // nRetryCnt-- > 0 tests before decrementing, so starting at 100 gives at most 100
                // passes and the logged count runs 99 down to 0; timeouts, null update sets and
                // non-matching updates each use up a pass.
                int nRetryCnt = 100;
                while (!reached && nRetryCnt-- > 0)
                {
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - Retry count:{0}", nRetryCnt);
                    try
                    {
                        // Retrieve update information from server
                        m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - Entering WaitForUpdates");
                        // WaitForUpdates blocks until the property collector has changes newer
                        // than version; a timeout of the HTTP call surfaces as a WebException
                        // whose message is checked below.
                        updateset = m_VimService.WaitForUpdates(
                                    m_ServiceContent.propertyCollector,
                                    version);
                        m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - Existed from WaitForUpdates");
                    }
                    catch (WebException e)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - Got Socket timeout ... Message: {0}",e.Message);
                        // Only a message containing CESXStringConstants.OPERATIONTIMEDOUT counts
                        // as a timeout and starts another pass with the same version; any other
                        // WebException clears the first two filter values and leaves the loop.
                        if (e.Message.Contains(CESXStringConstants.OPERATIONTIMEDOUT))
                            continue;
                        else
                        {
                            bStatus = false;
                            filterVals[0] = null;
                            filterVals[1] = null;
                            break;
                        }
                    }

                    // A null update set or filterSet starts another pass without advancing
                    // version, so the next call asks again from the same point.
                    if (null == updateset)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - updateset is NULL");
                        continue;
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - updateset is not NULL");
                    }

                    if (null == updateset.filterSet)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - updateset.filterSet is NULL");
                        continue;
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - updateset.filterSet is not NULL");
                    }


                    // version advances only after a non-null update set with a filterSet.
                    version = updateset.version;
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - version:{0}", version);
                    filtupary = updateset.filterSet;
                    if (null == filtupary)
                    {
                        continue;
                    }
                    filtup = null;
                    // The nested loops walk update set, filter updates, object updates and
                    // property changes, skipping null entries at each level; each change is
                    // offered to both the end-wait and the filter arrays, and later changes
                    // overwrite earlier ones in the same slot.
                    for (int fi = 0; fi < filtupary.Length; fi++)
                    {
                        filtup = filtupary[fi];
                        if (null == filtup)
                        {
                            continue;
                        }
                        objupary = filtup.objectSet;
                        if (null == objupary)
                        {
                            continue;
                        }
                        objup = null;
                        propchgary = null;
                        for (int oi = 0; oi < objupary.Length; oi++)
                        {
                            objup = objupary[oi];
                            if (null == objup)
                            {
                                continue;
                            }

                            // Only enter, leave and modify updates are read for their change sets;
                            // any other kind is ignored.
                            if (objup.kind == ObjectUpdateKind.modify ||
                                objup.kind == ObjectUpdateKind.enter  ||
                                objup.kind == ObjectUpdateKind.leave)
                            {
                                propchgary = objup.changeSet;
                                if (null == propchgary)
                                {
                                    continue;
                                }
                                for (int ci = 0; ci < propchgary.Length; ci++)
                                {
                                    propchg = propchgary[ci];
                                    if (null == propchg)
                                    {
                                        continue;
                                    }

                                    UpdateValues(endWaitProps, endVals, propchg);
                                    UpdateValues(filterProps,filterVals, propchg);
                                }
                            }
                        }
                    }
                    
                    Object expctdval = null;
                    // Check if the expected values have been reached and exit the loop if done.
                    // Also exit the WaitForUpdates loop if this is the case.
                    for (int chgi = 0; chgi < endVals.Length && !reached; chgi++)
                    {
                        for (int vali = 0; vali < expectedVals[chgi].Length && !reached; vali++)
                        {
                            expctdval = expectedVals[chgi][vali];
                            if (null == expctdval)
                            {
                                continue;
                            }
                            {
                                if (null == endVals[chgi])
                                {
                                    continue;
                                }
                                reached = expctdval.Equals(endVals[chgi]) ? true : reached;
                            }

                        }
                    }
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForValues() - Reached flag:{0}", reached);
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForValues()- {0}", e.Message);
                // Any other failure is logged and rethrown; the finally block still tries to
                // destroy the filter while the exception propagates.
                throw e;
            }
            finally
            {
                // Destroy the filter when we are done
                if (null != filterSpecRef && m_bConnection && bStatus)
                {
                    // The filter is destroyed only if it was created, m_bConnection is still set
                    // and the wait did not end on a non-timeout WebException; a failure here is
                    // logged and swallowed so it cannot replace the method's own result or
                    // exception.
                    try
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForValues() - Destroy Filter");
                        ExecuteVIMAPI(VIMSDKAPI.DestroyFilter, filterSpecRef);
                    }
                    catch (Exception exCatched)
                    {
                        m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForValues()- {0}", exCatched.Message);
                    }
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Finish CEsxServer::WaitForValues()");
            return filterVals;
        }

        /// <summary>
        /// Initializing the two local memeber variables which are used by thread. These two member variables becomes null when any exception occurs in the process which is used by thrread.
        /// </summary>
        public void ReInitializeThreadProc()
        {
            // Wraps Initialize() in usage tracing and adds nothing else, so whatever Initialize
            // rebuilds is what the thread gets back.
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Start CEsxServer::ReInitializeThreadProc()");
            Initialize();
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Finish CEsxServer::ReInitializeThreadProc()");
        }

        /// <summary>
        /// Watches runtime.host of m_CurrentVMMoRef, using that path both as the end-wait and the
        /// filter property. The expected value "host" is matched in WaitForVMMigrationEvent by
        /// substring against the new host reference's Value, not by equality, and the returned
        /// values are discarded.
        /// </summary>
        public void VMMigrationThreadProc()
        {
            string[] endWaitProps = { "runtime.host" };
            string[] filterProps = { "runtime.host" };
            object[][] impossibleValus = { new object[]  { "host" } };

            WaitForVMMigrationEvent(filterProps, endWaitProps, impossibleValus);

        }

        /// <summary>
        /// Runs until m_StopVMMig_Thread is set or a failure arrives while m_Disconnect_counter is
        /// 0. Each outer pass builds a new filter on m_CurrentVMMoRef and the inner loop reacts to
        /// host changes; end-wait values must be ManagedObjectReference because they are cast to it
        /// below.
        /// </summary>
        private object[] WaitForVMMigrationEvent(string[] filterProps, string[] endWaitProps,
                                        object[][] expectedVals)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Start CEsxServer::WaitForVMMigrationEvent()");
            string version = "";
            Object[] endVals = new Object[endWaitProps.Length];
            Object[] filterVals = new Object[filterProps.Length];
            ManagedObjectReference filterSpecRef = null;
            // bWaitForUpdate records that this pass took mxVMMigrationThread, so the finally block
            // releases the mutex only on the thread and pass that acquired it.
            bool bWaitForUpdate = false;
            // This method only sets the counter here and tests it for zero after a failure; it
            // never lowers it itself.
            m_Disconnect_counter = 4; // Initialise it to be 4, the no of times a thread o automatic reconnect-disconnect

            while (true) // Outer Loop
            {
                try
                {
                    bWaitForUpdate = false;
                    // Create a filter spec with the specified object, prop and
                    // traversal spec properties
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForVMMigrationEvent() - Prepare spec");
                    PropertyFilterSpec spec = new PropertyFilterSpec();
                    spec.objectSet = new ObjectSpec[1];

                    spec.objectSet[0] = new ObjectSpec();
                    // Same single-object, no-traversal spec as WaitForValues; m_CurrentVMMoRef is
                    // read again on every outer pass, so a reference changed between passes is
                    // picked up by the next filter.
                    spec.objectSet[0].obj = m_CurrentVMMoRef;
                    spec.propSet = new PropertySpec[1];
                    spec.propSet[0] = new PropertySpec();
                    spec.propSet[0].pathSet = filterProps;
                    spec.propSet[0].type = m_CurrentVMMoRef.type;
                    spec.objectSet[0].selectSet = null;
                    spec.objectSet[0].skip = false;
                    spec.objectSet[0].skipSpecified = true;
                    m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Create Filter");
                    filterSpecRef = ExecuteVIMAPI(VIMSDKAPI.CreateFilter, spec, true) as ManagedObjectReference;

                    UpdateSet updateset = null;
                    PropertyFilterUpdate[] filtupary = null;
                    PropertyFilterUpdate filtup = null;
                    ObjectUpdate[] objupary = null;
                    ObjectUpdate objup = null;
                    PropertyChange[] propchgary = null;
                    PropertyChange propchg = null;
                    // The inner loop checks m_StopVMMig_Thread only at the top of a pass and
                    // between filter updates; a pass blocked in WaitForUpdates sees the flag only
                    // once that call returns or throws.
                    while (!m_StopVMMig_Thread)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Get VM runtime info");
                        // The runtime info is read before the blocking wait, so vmRuntimeInfo.host
                        // holds the host the VM was on before the update that wakes the call, and
                        // that is what the migration check below compares against.
                        VirtualMachineRuntimeInfo vmRuntimeInfo = GetVirtualMachineRuntimeInfo(m_CurrentVMMoRef);
                        if (null == vmRuntimeInfo)
                        {
                            m_Log.TraceInformation("CEsxServer::WaitForVMMigrationEvent()- RuntimeInfo object is null");
                        }
                        else
                        {
                            m_Log.TraceInformation("CEsxServer::WaitForVMMigrationEvent()- OldHostName:{0}", vmRuntimeInfo.host.Value.ToString());
                        }

                        try
                        {
                            // Retrieve update information from server
                            m_VMMigrationWaitForUpdate = true;
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Entering WaitForUpdates");
                            // m_VMMigrationWaitForUpdate is true only while this thread is blocked
                            // in WaitForUpdates and is cleared on both the normal and the
                            // WebException path, so other code can tell a blocked wait from active
                            // work.
                            updateset = m_VimService.WaitForUpdates(
                                        m_ServiceContent.propertyCollector,
                                        version);
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Existed WaitForUpdates");
                            m_VMMigrationWaitForUpdate = false;
                        }
                        catch (WebException e)
                        {
                            m_VMMigrationWaitForUpdate = false;
                            m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForVMMigrationEvent() - Got Socket timeout ... Message: {0}", e.Message);
                            // A timeout retries with the same version and re-reads the runtime
                            // info first; any other WebException is rethrown to the outer catch,
                            // which may start a new outer pass with a new filter.
                            if (e.Message.Contains(CESXStringConstants.OPERATIONTIMEDOUT))
                                continue;
                            else
                                throw e;
                        }

                        if (null == updateset)
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - updateset is NULL");
                            continue;
                        }
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - updateset is not NULL");
                        }

                        if (null == updateset.filterSet)
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - updateset.filterSet is NULL");
                            continue;
                        }
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - updateset.filterSet is not NULL");
                        }

                        // As in WaitForValues, version moves only after a usable update set; it
                        // goes back to empty only when the filter is destroyed in the finally
                        // block.
                        version = updateset.version;
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Update Set Version:{0}", version);

                        filtupary = updateset.filterSet;
                        if (null == filtupary)
                        {
                            continue;
                        }
                        filtup = null;
                        // Same walk as in WaitForValues, except the filter loop also stops once
                        // m_StopVMMig_Thread is set.
                        for (int fi = 0; fi < filtupary.Length && !m_StopVMMig_Thread; fi++)
                        {
                            filtup = filtupary[fi];
                            if (null == filtup)
                            {
                                continue;
                            }
                            objupary = filtup.objectSet;
                            if (null == objupary)
                            {
                                continue;
                            }
                            objup = null;
                            propchgary = null;
                            for (int oi = 0; oi < objupary.Length; oi++)
                            {
                                objup = objupary[oi];
                                if (null == objup)
                                {
                                    continue;
                                }

                                if (objup.kind == ObjectUpdateKind.modify ||
                                    objup.kind == ObjectUpdateKind.enter ||
                                    objup.kind == ObjectUpdateKind.leave)
                                {
                                    propchgary = objup.changeSet;
                                    if (null == propchgary)
                                    {
                                        continue;
                                    }
                                    for (int ci = 0; ci < propchgary.Length; ci++)
                                    {
                                        propchg = propchgary[ci];
                                        if (null == propchg)
                                        {
                                            continue;
                                        }

                                        UpdateValues(endWaitProps, endVals, propchg);
                                        UpdateValues(filterProps, filterVals, propchg);
                                    }
                                }
                            }
                        }
                        Object expctdval = null;
                        string sHostName = null;
                        // Check if the expected values have been reached and exit the loop if done.
                        // Also exit the WaitForUpdates loop if this is the case.
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Check for new Host");
                        // Matching here is by substring: endVals entries are cast to
                        // ManagedObjectReference and their Value must contain the expected value's
                        // text. A new reference with Value "host-42" matches "host", and the
                        // migration branch runs only if it differs from the host read before the
                        // wait. endVals keeps its last value across passes, so a later unrelated
                        // wake-up compares that same value to the freshly read host again.
                        for (int chgi = 0; chgi < endVals.Length && !m_StopVMMig_Thread; chgi++)
                        {
                            for (int vali = 0; vali < expectedVals[chgi].Length && !m_StopVMMig_Thread; vali++)
                            {
                                expctdval = expectedVals[chgi][vali];
                                if (null == expctdval)
                                {
                                    continue;
                                }
                                {
                                    if (null == endVals[chgi])
                                    {
                                        continue;
                                    }
                                    sHostName = null;
                                    sHostName = ((ManagedObjectReference)endVals[chgi]).Value.ToString();
                                    if (null == sHostName)
                                    {
                                        continue;
                                    }
                                    if (sHostName.Contains(expctdval.ToString()))
                                    {
                                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - NewHostName:{0}", sHostName);

                                        // Comparing against the pre-wait host keeps a repeat
                                        // report of the current host from rebuilding the adapter
                                        // state.
                                        if (vmRuntimeInfo.host.Value.ToString() != sHostName)
                                        {
                                            // m_VMMigrationInProgress is set for the whole reload;
                                            // an exception inside it still clears the flag in
                                            // the finally block below.
                                            m_VMMigrationInProgress = true;
                                            try
                                            {
                                            // The host and storage system references are refreshed
                                            // before the cached lists are emptied and rebuilt, so
                                            // every rebuild step that follows sees the new values
                                            // in m_HostSystemMoRef and m_HostStorageSystemMoRef.
                                            m_HostSystemMoRef = GetHostSystemMoRef(m_CurrentVMMoRef);
                                            m_HostStorageSystemMoRef = GetHostStorageSystemMoRef(m_HostSystemMoRef);

                                            // All five cached lists are emptied before the
                                            // refresh, so nothing from the old host survives; if a
                                            // step below throws, the lists stay partly rebuilt and
                                            // the exception goes to the outer catch after
                                            // m_VMMigrationInProgress is cleared.
                                            m_FcpAdapterList.Clear();
                                            m_iSCSIAdapterList.Clear();
                                            m_LSIList.Clear();
                                            m_VdiskList.Clear();
                                            m_ControllerList.ClearList();

                                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Refresh HBA Information");
                                            V_HBA_STATUS nStatus = RefreshAdapterInformation();
                                            if (V_HBA_STATUS.V_HBA_STATUS_OK == nStatus)
                                            {
                                                // m_nAdaptersListVersion increases only when the
                                                // refresh returns V_HBA_STATUS_OK, so a failed
                                                // refresh leaves the counter unchanged even though
                                                // the lists were cleared.
                                                m_nAdaptersListVersion++;
                                                m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent()- Adapter Version: {0}", m_nAdaptersListVersion);
                                            }

                                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Initialize LSI Logic Adapters");
                                            InitializeLSILogicAdapters();

                                            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "CEsxServer::WaitForVMMigrationEvent() - Create SCSI Controllers Table");
                                            CreateControllerKeyUnitNumberTable();
                                            }
                                            finally
                                            {
                                            m_VMMigrationInProgress = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }// end-while IF and ELSE
                }// End of Try
                catch (Exception e)
                {
                    // Any exception in the pass lands here. While the thread is not stopping, it
                    // blocks on mxVMMigrationThread, marks the mutex as held, and either leaves
                    // when m_Disconnect_counter is 0 or starts a new outer pass; the continue
                    // still runs the finally block first, which releases the mutex.
                    m_VMMigrationWaitForUpdate = false;
                    m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForVMMigrationEvent()- {0}", e.Message);
                    if (!m_StopVMMig_Thread)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent(): Only waitforupdate is cancelled, but thread can continue, so retrying");
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent::Waiting for mxVMMigrationThread mutex");
                        // WaitOne blocks until no other thread owns the mutex, so the retry waits
                        // for whatever holds it to finish.
                        mxVMMigrationThread.WaitOne();
                        bWaitForUpdate = true;
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent::Got mxVMMigrationThread lock");
                        // break leaves the outer loop after finally runs; with the stop flag set
                        // this branch is skipped and the break at the end of the loop is reached
                        // instead.
                        if (m_Disconnect_counter == 0)
                            break;
                        continue;
                    }
                }
                finally
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Stop Thread Flag:{0}, VMMigrationThread Flag:{1}", m_StopVMMig_Thread, m_bVMMigrationThreadLocked);

                    // The filter is destroyed only when stopping or when
                    // m_bVMMigrationThreadLocked is set; otherwise it stays registered while the
                    // next outer pass creates another. version is reset along with it, so a new
                    // filter starts from a full report.
                    if (m_StopVMMig_Thread || m_bVMMigrationThreadLocked)
                    {
                        if ((null != filterSpecRef) && (m_bConnection))
                        {
                            try
                            {
                                version = "";
                                m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Destroy Filter");
                                ExecuteVIMAPI(VIMSDKAPI.DestroyFilter, filterSpecRef);
                            }
                            catch (Exception ex)
                            {
                                m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForVMMigrationEvent()- {0}", ex.Message);
                            }
                        }
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - filterSpecRef may be NULL, Connection Flag:{0}", m_bConnection);
                        }
                    }
                    // Released only on the pass that called WaitOne, since Mutex.ReleaseMutex
                    // throws if the calling thread does not own the mutex;
                    // m_bVMMigrationThreadLocked is cleared here too.
                    if (bWaitForUpdate == true)
                    {
                        m_bVMMigrationThreadLocked = false;
                        mxVMMigrationThread.ReleaseMutex();
                        m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::WaitForVMMigrationEvent() - Released mxVMMigrationThread mutex");
                        bWaitForUpdate = false;
                    }
                }
                // Reached when the inner loop ends because the stop flag was set, or when a
                // failure arrives while stopping; retries leave the loop only through the continue
                // or break in the catch.
                break; // If the code comes here it means its time to drop the connercion due to re-connect-disconnect count has reached 0
            } // End of While(true)
            // The stop flag is cleared on the way out so a later run of the thread procedure does
            // not exit at once.
            m_StopVMMig_Thread = false;
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Finish CEsxServer::WaitForVMMigrationEvent()");
            return filterVals;
        }

        /// <param name="inController"></param>
        /// <param name="inUnitNumber"></param>
        private void AddScsicontrollerAndChannel(int inController, int inUnitNumber)
        {
            // Passes the controller and unit number to m_ControllerList.UpdateControllerInfo with
            // false as the third argument; any exception is logged and rethrown to the caller.
            try
            {
                m_ControllerList.UpdateControllerInfo(inController, inUnitNumber, false);

            }
            catch (Exception exCatched)
            {
                 m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::WaitForValues()- Failed to wait for values -- The exception message is - {0}", exCatched.Message);
                throw exCatched;
            }
        }

        /// <param name="nWWN">long WWN to format.</param>
        /// <returns>string containing formatted WWN</returns>
        private string FormatWWN(long nWWN)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Start CEsxServer::FormatWWN()");
            string sBuffer = "";
            try
            {
                // Convert.ToString(long, 16) gives lowercase hex without leading zeros, and a
                // negative value gives its 16-digit two's-complement form. Only a 16-digit string
                // is split into eight colon-separated pairs, e.g. 0x1122334455667788 becomes
                // 11:22:33:44:55:66:77:88 and -1 becomes ff:ff:ff:ff:ff:ff:ff:ff; a value whose
                // top hex digit is 0, such as 0x0122334455667788 with 15 digits, gets the all-zero
                // result.
                String sWWN = System.Convert.ToString(nWWN, 16);
                m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::FormatWWN() - WWN Before: {0}", sWWN);
                // fill ':' in the appropriate positions:
                if (sWWN.Length == 16)
                {
                    sBuffer += string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", sWWN.Substring(0, 2), sWWN.Substring(2, 2),
                                             sWWN.Substring(4, 2), sWWN.Substring(6, 2), sWWN.Substring(8, 2), sWWN.Substring(10, 2),
                                             sWWN.Substring(12, 2), sWWN.Substring(14, 2));
                }
                else
                {
                    // This fallback is returned rather than thrown, so callers cannot tell a short
                    // hex value from a real all-zero WWN by the result alone.
                    sBuffer = "00:00:00:00:00:00:00:00";
                    m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::FormatWWN() - Invalid WWN, returning '00:00:00:00:00:00:00:00'");
                }
            }
            catch (Exception exCatched)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::FormatWWN()- Failed to FormatWWN -- The exception message is - {0}", exCatched.Message);
                throw exCatched;

            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Finish CEsxServer::FormatWWN()");
            return sBuffer;
        }

        /// <summary>
        /// This method checks if RDMs are in use
        /// </summary>
        /// <param name="lun"></param>
        /// <returns>bool true if Rdm exists; else false</returns>
        private bool CheckRDMExistsForLUN(ref ScsiLun lun)
        {
                // lun is passed by ref but never reassigned; a null lun is logged and reported as
                // a COMException before the VM configuration is read.
                m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Start CEsxServer::CheckRDMExistsForLUN()");
                if (null != lun)
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "The lun information is {0}+ {1} + {2}+{3}",
                                                                                            lun.canonicalName, lun.deviceName,
                                                                                            lun.uuid, lun.vendor);
                }
                else
                {
                    m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::CheckRDMExistsForLUN()-Incoming Lun is NULL");
                    System.Runtime.InteropServices.COMException e = new System.Runtime.InteropServices.COMException("CEsxServer::CheckRDMExistsForLUN()-Incoming Lun is NULL");
                    throw e;
                }

                
                VirtualMachineConfigInfo vmConfigInfo = null;
                VirtualHardware virtualhardware = null;
                VirtualDevice[] virtualdevices = null;
                bool bRdmExists = false;

                try
                {
                    // Reads the current VM's configuration and scans every device; the scan does
                    // not stop at the first match, and a null device list is logged and returns
                    // false.
                    vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                    virtualhardware = vmConfigInfo.hardware;
                    virtualdevices = virtualhardware.device;
                    if (null != virtualdevices)
                    {
                        for (int nCount = 0; nCount < virtualdevices.Length; nCount++)
                        {
                        // The type checks are substring tests on the runtime type name, so any
                        // device type whose name contains VirtualDisk is cast to VirtualDisk, and
                        // only backings whose type name contains the RDM backing name are read.
                        if(virtualdevices[nCount].GetType().Name.IndexOf("VirtualDisk") >= 0) // Parsing only Virtual Disks Name to escape uneccessary typcasting in non Virtual disk Objects
                        {
                                VirtualDisk vdisk = (VirtualDisk)virtualdevices[nCount];
                                if (vdisk.backing.GetType().Name.IndexOf("VirtualDiskRawDiskMappingVer1BackingInfo") >= 0) //VirtualDiskRawDiskMappingVer1BackingInfo
                                {
                                    string lunUuid = ((VirtualDiskRawDiskMappingVer1BackingInfo)vdisk.backing).lunUuid;
                                    string deviceUuid = ((VirtualDiskRawDiskMappingVer1BackingInfo)vdisk.backing).deviceName;
                                    string fileName = ((VirtualDiskRawDiskMappingVer1BackingInfo)vdisk.backing).fileName;
                                    // When the backing carries lunUuid it must equal lun.uuid
                                    // under string CompareTo; only without lunUuid does the check
                                    // fall back to the serial slice taken from deviceName.
                                    if (lunUuid != null)
                                    {
                                        if ((0 == (lunUuid).CompareTo(lun.uuid)))
                                        {
                                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "The RDM information is {0}+ {1} + {2}", deviceUuid, fileName, lunUuid);
                                            m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::CheckRDMExistsForLUN() - The Lun already exists");
                                            bRdmExists = true;
                                        }
                                    }
                                    else
                                    {
                                        if (null != deviceUuid)
                                        {
                                            //Get Unique ID which is some random string of 24 charracters starting from 18th Position
                                            // Example UniqueID will typically be this "t10.xyzknsdfefj2342jfss123"; in which we are interested in 2342jfss123
                                            int nTarget = deviceUuid.IndexOf(".");
                                            // IndexOf returns -1 when deviceName has no '.', so
                                            // the slice then starts at its first character. Both
                                            // the disk slice and the LUN slice use
                                            // START_POS_SERIAL_NO and LENGHT_OF_SERIAL_NO; a
                                            // string too short for them throws
                                            // ArgumentOutOfRangeException, which the catch below
                                            // logs and rethrows.
                                            String strTarget = deviceUuid.Substring(nTarget + 1);
                                            string strDiskSerialNo = strTarget.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);
                                            string strLunSerialNo = lun.uuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO); ;
                                            if ((0 == (strDiskSerialNo).CompareTo(strLunSerialNo)))
                                            {
                                                m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "The RDM information is {0}+ {1} + {2}", deviceUuid, fileName, lunUuid);
                                                m_Log.TraceEvent(TraceEventType.Information, (int)VrtAPI.TraceEventID.EVENT_DEBUG, "CEsxServer::CheckRDMExistsForLUN() - The Lun already exists");
                                                bRdmExists = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Error, (int)VrtAPI.TraceEventID.EVENT_ERROR, "CEsxServer::CheckRDMExistsForLUN() - Unable to check for lun Avaialability.");
                    }
                }
                catch (Exception exCatched)
                {
                    m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::CheckRDMExistsForLUN()- Failed to Check RDM Exists-- The exception message is - {0}", exCatched.Message);
                    throw exCatched;
                }
                m_Log.TraceEvent(TraceEventType.Verbose, (int)VrtAPI.TraceEventID.EVENT_USAGE, "Finish CEsxServer::CheckRDMExistsForLUN()");
                return bRdmExists;
        }

       /**
        * Helper method used by WaitForValues for updating values.
        **/
       /// <param name="props"></param>
       /// <param name="vals"></param>
       /// <param name="propchg"></param>
       protected void UpdateValues(string[] props, Object[] vals, PropertyChange propchg)
       {
           // Matching is by substring: a slot is updated when its path occurs anywhere in
           // propchg.name, so "runtime.host" matches a change named runtime.host and would match
           // runtime.hostX too. Null paths are skipped, every matching slot is written, and a
           // remove op stores an empty string rather than null, so the waiting loops treat it as a
           // present value. vals must be at least as long as props.
           try
           {
               for (int findi = 0; findi < props.Length; findi++)
               {
                   if (null == props[findi])
                   {
                       continue;
                   }
                   if (propchg.name.LastIndexOf(props[findi]) >= 0)
                   {
                       if (propchg.op == PropertyChangeOp.remove)
                       {
                           vals[findi] = "";
                       }
                       else
                       {
                           vals[findi] = propchg.val;
                       }
                   }
               }
           }
           catch (Exception exCatched)
           {
               // The rethrow reaches the caller's own catch: WaitForValues rethrows it again,
               // while WaitForVMMigrationEvent takes its retry path.
               m_Log.TraceEvent(TraceEventType.Critical, (int)VrtAPI.TraceEventID.EVENT_FATAL, "CEsxServer::::UpdateValues()- Failed to Update Values-- The exception message is - {0}", exCatched.Message);
               throw exCatched;
           }
       }
    }
}
