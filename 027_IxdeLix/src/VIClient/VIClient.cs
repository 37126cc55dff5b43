/*
 * Wraps one VimApi web-service session and offers lookups and changes on inventory objects:
 * virtual machines, hosts, networks, datastores, datacenters, resource pools, customization specs
 * and tasks. Calls must come in order: CreateServiceRef sets the ServiceInstance reference and the
 * certificate callback, then Connect creates the service proxy, reads the service content, logs
 * in, and stores the property collector and root folder that the other methods read. Single-object
 * reads go through getProperties, and GetObjectProperty and getStringProperty take its first slot.
 * Inventory-wide searches build TraversalSpec graphs from the root folder and send them to
 * RetrieveProperties. Methods that change a VM build device change specs and return a task
 * reference at once, which GetTaskInfo can read later.
 */
using VimApi;
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;


namespace IxdeLix.VIClient
{
	/// <summary>
	/// Holds at most one session at a time. Disconnect clears _service and _sic, while _propCol and
	/// _rootFolder keep their last values until the next Connect overwrites them.
	/// </summary>
	public class VIClient
	{
		/// <summary>
		/// SOAP proxy created anew by each Connect. Its CookieContainer carries the login session
		/// to every later call.
		/// </summary>
		protected VimService _service;
		/// <summary>
		/// Service content read at Connect. It supplies searchIndex, sessionManager,
		/// customizationSpecManager, about, rootFolder and propertyCollector to the methods below.
		/// </summary>
		protected ServiceContent _sic;
		/// <summary>
		/// Must be set by CreateServiceRef before Connect, because RetrieveServiceContent is called
		/// with it.
		/// </summary>
		protected ManagedObjectReference _svcRef;
		/// <summary>
		/// Used by getProperties, getDynamicProberty and ListVMs. The traversal searches read
		/// _sic.propertyCollector instead, which holds the same reference after Connect.
		/// </summary>
		protected ManagedObjectReference _propCol;
		/// <summary>
		/// Start point for ListVMs and the stop point of the parent walk in DisplayMgtObjPath.
		/// </summary>
		protected ManagedObjectReference _rootFolder;
		
		public VIClient()
		{
		}

		/// <summary>
		/// The callback is set on the process-wide ServicePointManager, so it applies to every
		/// HTTPS connection the process makes, not only to this client.
		/// </summary>
		public void CreateServiceRef(string svcRefVal)
		{
          System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateCertificate);
          _svcRef = new ManagedObjectReference();
          _svcRef.type = "ServiceInstance";
          _svcRef.Value = svcRefVal;
		}

		

		/// <summary>
		/// The argument is not read. The result is the Value string of the root folder taken from
		/// the service content, so _sic must already be filled by Connect.
		/// </summary>
		public string GetRootFolder(ManagedObjectReference rFolder)
		{
			return (_sic.rootFolder.Value.ToString());
		}

		/// <summary>
		/// Accepts the server certificate only when the SSL policy check found no errors. A name
		/// mismatch or an untrusted chain makes the handshake fail, and Connect then returns false.
		/// </summary>
		public bool ValidateCertificate(object sender,  System.Security.Cryptography.X509Certificates.X509Certificate certificate,  System.Security.Cryptography.X509Certificates.X509Chain chain,  System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			 return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		

		/// <summary>
		/// Reads one property through getProperties and turns slot 0 into a string with the
		/// VisualBasic Conversions helper.
		/// </summary>
		public string getStringProperty(ManagedObjectReference moRef, string propertyName)
		{
			return Conversions.ToString(((object[])getProperties(moRef,new string[]{propertyName}))[0]);
		}

		/// <summary>
		/// liefert Connectparam zurück
		/// </summary>
		/// <returns></returns>
		public AboutInfo returnConnectParam()
		{
			// Returns the about block that was captured when the service content was read at
			// Connect.
			return _sic.about;
		}

		/// <summary>
		/// The datacenter argument is not passed on. Null makes the search index look through the
		/// whole inventory, and false asks for a host rather than a VM with that DNS name.
		/// </summary>
		public ManagedObjectReference GetHostbyDNS(ManagedObjectReference DatacenterRef,string hoststr)
		{
			ManagedObjectReference mor = _service.FindByDnsName(_sic.searchIndex, null, hoststr, false);
			return mor;
		}

		public ManagedObjectReference[] getNetworkObjfromDatacenter(ManagedObjectReference DataCenterRef)
		{
			// Reads the datacenter's network property, which holds an array of network references.
			return (ManagedObjectReference[]) GetObjectProperty(DataCenterRef,"network");
		}

		public string GetNetworkNamefromNetworkRef(ManagedObjectReference NetworkRef)
		{
			return getStringProperty(NetworkRef, "name");
		}

		/// <summary>
		/// Liefert zum Namen der Netwerkeinheit den passende MOR
		/// </summary>
		/// <param name="NetworkRef"></param>
		/// <param name="Networkname"></param>
		/// <returns></returns>
		public ManagedObjectReference GetNetworkObjbyNetworkRef(ManagedObjectReference[] NetworkRef, string Networkname)
		{
			// Linear search that costs one server round trip per network. The first case-sensitive
			// ordinal match on the name wins, and null is returned when none matches.
			String netname;
	
			foreach (ManagedObjectReference networkref in NetworkRef)
			{
		
				netname = getStringProperty(networkref,"name");
				if (String.CompareOrdinal(netname, Networkname) == 0)
				{
			    	return (networkref);			
				}
			}
			return null;
		}

		/// <summary>
		/// Fügt einer VM eine UNCONFIGURIERTE NIC zu!
		/// </summary>
		/// <param name="VMRef">ManagedObjektRef zur TargetVM</param>
		/// <param name="networkRef">ManagedObjektRef zum TargetNetwork</param>
		/// <returns></returns>
		public ManagedObjectReference AddNICtoVM(ManagedObjectReference VMRef,ManagedObjectReference networkRef,string Networkname)
		{
		     // Builds a single add change for a PCNet32 card that is backed by the given network
		     // and recorded under Networkname.
		     VirtualDeviceConfigSpec[] VMSpec = new VirtualDeviceConfigSpec[1];
			 VMSpec[0] = new VirtualDeviceConfigSpec();
			 ManagedObjectReference retMor = null;
			
			// Without a network reference nothing is sent to the server, and the method returns
			// null.
			if (networkRef != null)
			{
		  		VMSpec[0].operation = VirtualDeviceConfigSpecOperation.add;
		        VMSpec[0].operationSpecified = true;
		        VirtualEthernetCard NIC = new VirtualPCNet32();
		        VirtualEthernetCardNetworkBackingInfo localNetworkBacking = new VirtualEthernetCardNetworkBackingInfo();
				localNetworkBacking.network =networkRef;
				localNetworkBacking.deviceName = Networkname;
				// The address type is generated, so the server assigns the MAC address instead of
				// taking one from the spec.
				NIC.addressType = "generated";
				NIC.backing = localNetworkBacking;
				NIC.key = 5000;
				VMSpec[0].device = NIC;
				VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
			 	vmConfigSpec.deviceChange = VMSpec;
			 
			  	// The returned Task reference comes back before the change is done. Poll it with
			  	// GetTaskInfo to see whether it succeeded.
			  	retMor = _service.ReconfigVM_Task(VMRef,vmConfigSpec);   
			  
			   
			  
			}
		
              return retMor;
		}

		public  object retHostfromVM(ManagedObjectReference vmRef)
		{
			// Reads the host the VM currently runs on through the dotted path runtime.host.
			return  (ManagedObjectReference)GetObjectProperty(vmRef, "runtime.host");
		}
 	
		public  object RetAvailNetworkfromHost(ManagedObjectReference HostRef)
		{
			// Returns the whole getProperties result, which is an object[] whose element 0 is the
			// host's network array. Callers must index [0] themselves.
			return (getProperties(HostRef, new String[]{"network"}));  
			
		}
		
		/// <summary>
		/// Resolves the VM's host and then returns that host's networks in the same one-slot
		/// object[] form.
		/// </summary>
		public object GetAvailNetworkforVM(ManagedObjectReference vmRef)
		{
			object localhost;
			localhost = this.retHostfromVM(vmRef);		
			return (RetAvailNetworkfromHost((ManagedObjectReference)localhost));
			
		}

		/// <summary>
		/// Gives the same result as GetAvailNetworkforVM. RetVMNetworkObjfromstring relies on this
		/// one-element wrapping.
		/// </summary>
		public object RetVMNetworkPossible(ManagedObjectReference vmRef)
		{
			ManagedObjectReference HostRef = (ManagedObjectReference)retHostfromVM(vmRef);		
			return (getProperties(HostRef, new String[]{"network"}));  
			
		}
		
		public object RetVMNetworkObjfromstring(ManagedObjectReference vmRef,string Networkname)
		{
			 
			// Unwraps slot 0, the host's network array, and compares each network's name
			// ordinally. If the host returns no network property, the foreach over null throws a
			// NullReferenceException.
			foreach (ManagedObjectReference networkref in (System.Collections.IEnumerable)((object[])RetVMNetworkPossible(vmRef))[0]) 
			{
				string netname = this.getStringProperty(networkref,"name");
				if (String.CompareOrdinal(netname, Networkname)==0)
				{
					return(networkref);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Compares Networkname against each reference's Value, which is the object id, not the
		/// display name. The first matching reference is returned, and null when none matches.
		/// </summary>
		public ManagedObjectReference RetNetworkNamefromString(ManagedObjectReference[] NetworkRef,string Networkname)
		{
			ManagedObjectReference networkref = new ManagedObjectReference();	
			foreach (ManagedObjectReference tmpNetRef in NetworkRef) 
			{
				networkref = tmpNetRef;
				if (String.CompareOrdinal(networkref.Value.ToString(),Networkname) == 0)
				{
					return(networkref);
				}
			}
			
			
			return null;
					
		}

		/// <summary>
		/// Liefert die aktuelle Netwokkarte zurück
		/// </summary>
		/// <param name="vmRef"></param>
		/// <returns></returns>

		public string RetNetworkfromVM(ManagedObjectReference vmRef)
		{
			// Returns the deviceInfo.summary text of the first ethernet card in device order. It
			// returns null when the VM has no card, and any further cards are never read.
			List<VirtualEthernetCard> devices = AllNicsfromVM(vmRef);
			//Es kann nur eine Ethernetkarte konfiguriert sein
			
			foreach (VirtualEthernetCard card in devices) 
			{
				
				return(card.deviceInfo.summary);
				
			}
			
			return null;			
		}

		public object returnNicInfo(ManagedObjectReference vmRef)
		{
			// Returns the List of cards typed as object, so callers must cast it back to
			// List<VirtualEthernetCard>.
			List<VirtualEthernetCard> devices = AllNicsfromVM(vmRef);
		
			
			
			
			return devices;
		}

		/// <summary>
		/// Ändert eine bereits konfigurierte Netwerkkarte in eine andere
		/// </summary>
		/// <param name="VMRef"></param>
		/// <param name="vonNetwork"></param>
		/// <param name="nachNetwork"></param>
		/// <returns></returns>
		public ManagedObjectReference ChangeNICfromVM(ManagedObjectReference VMRef,string vonNetwork, string nachNetwork)
		{
			VirtualDeviceConfigSpec[] NetSpec;
			ManagedObjectReference retMor;
			
			//Holen der aktuellen Netzwerkkarte
			List<VirtualEthernetCard> devices = AllNicsfromVM(VMRef);
			VirtualEthernetCard netCard;
			List<VirtualEthernetCard> netCards = new List<VirtualEthernetCard>();
			ManagedObjectReference tmpNetObj;
			// Only the cards on the network named vonNetwork are changed; cards backed by any other
			// network are left alone.
			// Null when nachNetwork is not on the VM's host. The matching cards would then be sent
			// with a null backing network.
			tmpNetObj = (ManagedObjectReference) RetVMNetworkObjfromstring(VMRef, nachNetwork);
			netCard = null;
			netCard = null;
			int i = 0;
		
			// Cards are matched by the deviceName stored in their backing, not by the network
			// reference. The cast on the next line throws an InvalidCastException for a card whose
			// backing is of another type.
			foreach (VirtualEthernetCard card in devices) 
			{
				//Karten holen
				netCard= card;
				VirtualEthernetCardNetworkBackingInfo netBack = (VirtualEthernetCardNetworkBackingInfo) netCard.backing;
				if (String.CompareOrdinal(netBack.deviceName,vonNetwork)==0)
				{
					//angepasste Netzkarte zurückliefern
					netBack.deviceName = nachNetwork;
					netBack.network = tmpNetObj;
					netCards.Add(netCard);
					
				}
				
				
			}
			// One edit spec is made per matched card. For example, cards on networks A, B and A
			// with vonNetwork A give two specs. With no match, an empty change list is still sent
			// as a task.
			NetSpec = new VirtualDeviceConfigSpec[netCards.Count];
			for (int j = 0;j<= (netCards.Count-1);j++)
			{
				NetSpec[j] = new VirtualDeviceConfigSpec();
				NetSpec[j].operation= VirtualDeviceConfigSpecOperation.edit;
			    NetSpec[j].device = netCards[j];
				NetSpec[j].operationSpecified = true;
									
			}
					
			VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
			vmConfigSpec.deviceChange = NetSpec;
			
			retMor = _service.ReconfigVM_Task(VMRef,vmConfigSpec);	
			return retMor;
		}
		
		/// <summary>
		/// Reads config.hardware.device once and keeps the devices that are VirtualEthernetCard or
		/// one of its subclasses, in server order. A null device array makes the Length check
		/// throw.
		/// </summary>
		public List<VirtualEthernetCard>  AllNicsfromVM(ManagedObjectReference vmRef)
		{
			List<VirtualEthernetCard> ret;
			VirtualDevice[] devices = (VirtualDevice[]) GetObjectProperty(vmRef, "config.hardware.device");
			ret = new List<VirtualEthernetCard>();
			
			for (int i = 0;i<= devices.Length-1;i++)
			{
				if (devices[i] is VirtualEthernetCard)
				{
					VirtualEthernetCard nic = (VirtualEthernetCard)devices[i];
					ret.Add(nic);
				}
			}
			
			return ret;
			
		}
		
		/// <summary>
		/// Removes every ethernet card of the VM in one reconfigure task. For a VM with no cards,
		/// the change list is empty.
		/// </summary>
		public ManagedObjectReference RemoveNicFromVM(ManagedObjectReference VMmor)
		{
		   VirtualDeviceConfigSpec[] spec;
		   
		    List<VirtualEthernetCard> Nics = AllNicsfromVM(VMmor);
		    ManagedObjectReference retMor;
		    // Count - 1 + 1 is simply Count, so there is one remove spec per card.
		    spec = new VirtualDeviceConfigSpec[(Nics.Count - 1 + 1)];
		   
		    
		   for (int i = 0; i<= Nics.Count - 1;i++)
		   {
				spec[i] = new VirtualDeviceConfigSpec();
				spec[i].operation = VirtualDeviceConfigSpecOperation.remove;
				spec[i].device = Nics[i];
				spec[i].operationSpecified=true;
			
		   }
		   	VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
		   	vmConfigSpec.deviceChange = spec;
		   	
		    retMor = _service.ReconfigVM_Task(VMmor,vmConfigSpec);   
		    return retMor;
		}

		
	/// <summary>
	/// liefert einen VM-Manabed Object Reference zurück
	/// </summary>
	/// <param name="strVMPath">VMName inclusive Inventorypath
	/// Bspl:      datacenter-01/VM/vmname
	/// </param>
	/// <returns></returns>
		public ManagedObjectReference getRefVM(string strVMPath)
		{
			// The path runs from the root folder, as in the example above. The search index gives
			// null when nothing is found at that path.
			return (_service.FindByInventoryPath(_sic.searchIndex, strVMPath));
		}
		
		/// <summary>
		/// Holt zu einem vmRef die einzelnen VirtualDEvices
		/// </summary>
		/// <param name="vmRef"></param>
		/// <returns></returns>
		public VirtualDevice[] getVirtualDevices(ManagedObjectReference vmRef)
		{
			// Returns every virtual device unfiltered, as opposed to AllNicsfromVM, which keeps
			// only ethernet cards.
			return (VirtualDevice[]) GetObjectProperty(vmRef, "config.hardware.device");
		}
		
		public VirtualEthernetCard getNicCardObjbyName(ManagedObjectReference vmRef, string Name)
		{
			List<VirtualEthernetCard> nics = AllNicsfromVM(vmRef);

		
			for (int i = 0;i<= nics.Count-1;i++)
			{
				// Compares ordinally against the card's display label. The first card whose label
				// matches is returned, and null when none does.
				if (String.CompareOrdinal(nics[i].deviceInfo.label, Name)==0)
				{

					return nics[i];
				}
			}
			
			
			return null;
		}

		public ManagedObjectReference ReConfig_VM(string strVMPath,VirtualMachineConfigSpec VMSpec)
		{
			VirtualDeviceConfigSpec[] NetSpec;
		    
			// Looks up the VM by inventory path, then gathers its ethernet cards the same way
			// AllNicsfromVM does.
			ManagedObjectReference vmRef = _service.FindByInventoryPath(_sic.searchIndex,strVMPath);
			VirtualDevice[] devices = (VirtualDevice[]) GetObjectProperty(vmRef, "config.hardware.device");
			List<VirtualEthernetCard> netCards = new List<VirtualEthernetCard>();
			
			//Ethernetkarten suchen
			for (int i = 0;i<= devices.Length-1;i++)
			{
				if (devices[i] is VirtualEthernetCard)
				{
					VirtualEthernetCard nic = (VirtualEthernetCard)devices[i];
					netCards.Add(nic);
				}
			}
			NetSpec = new VirtualDeviceConfigSpec[netCards.Count+1];
			//Ethernetkarten entfernen
			
			for (int i = 0; i<= netCards.Count-1;i++)
			{
				NetSpec[i] = new VirtualDeviceConfigSpec();
				// Each found card gets a remove operation, and all of them go to the server in one
				// reconfigure task.
				NetSpec[i].operation = VirtualDeviceConfigSpecOperation.remove;
				NetSpec[i].device = netCards[i];
				NetSpec[i].operationSpecified=true;
			
			
			}
			
			VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
			vmConfigSpec.deviceChange = NetSpec;
			
			ManagedObjectReference retMor = _service.ReconfigVM_Task(vmRef,vmConfigSpec);
			return retMor;
			
			
		}
		
		/// <summary>
		/// Reads the datacenter's datastore array. It is typed as object, so callers cast it to
		/// object[].
		/// </summary>
		public object getDatastoresfromDatacenter (ManagedObjectReference datacenterRef)
		{
			return (ManagedObjectReference[]) GetObjectProperty(datacenterRef, "datastore");
		}
		
		/// <summary>
		/// Looks up each datastore's info.name, one round trip per datastore. The first ordinal
		/// match is returned, and null when there is none.
		/// </summary>
		public object FindDatastorebyName(ManagedObjectReference datacenterRef,string Datastorestr)
		{
			
			object[] dstores = (object[])getDatastoresfromDatacenter(datacenterRef);
			ManagedObjectReference dstore;
			string tmpstr;
			foreach (ManagedObjectReference tmpdstore in dstores) 
			{
				dstore = tmpdstore;
				tmpstr = getStringProperty(dstore, "info.name");
				if (String.CompareOrdinal(tmpstr,Datastorestr) == 0)
				{ 
					return dstore;
				}
			}
			return null;
		}
		
		public string[] RetDatastoreNamebyDatacenter(ManagedObjectReference datacenterRef)
		{
			object[] dstores = (object[]) getDatastoresfromDatacenter(datacenterRef);
			int i;
			// The array is sized to the datastore count, so retstr[i] lines up with the datastore
			// order that the datacenter returns.
			string[] retstr = new string[(dstores.Length-1+1)];
			i=0;
			ManagedObjectReference dstore;
			string tmpstr;
			foreach (ManagedObjectReference tmpdstore in dstores) 
			{
				dstore = tmpdstore;
				tmpstr = getStringProperty(dstore, "info.name");
				retstr[i] = tmpstr;
				i=i+1;
			}
			
			return retstr;
		}
		
		/// <summary>
		/// Uses the inventory path search. A datacenter that sits directly in the root folder is
		/// found by its bare name.
		/// </summary>
		public ManagedObjectReference FindDataCenterObject(string datacentername)
		{
			return _service.FindByInventoryPath(_sic.searchIndex,datacentername);
		}
		
		/// <summary>
		/// liefert zu einem Inventarpfad den MOR zurück
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		public ManagedObjectReference FindObjectbyInventoryPath(string strPath)
		{
							
			return (_service.FindByInventoryPath(_sic.searchIndex,strPath));
			
		}
	
		public ManagedObjectReference FindVMFolderRef(ManagedObjectReference datacenterRef)
		{
			
				// Returns the folder that holds the datacenter's VMs and templates.
				return (ManagedObjectReference) GetObjectProperty(datacenterRef, "vmFolder");
			
		}
		
		/// <summary>
		/// Returns the root resource pool of the first child of the host folder that is a
		/// ComputeResource or a ClusterComputeResource. Subfolders of the host folder are not
		/// searched, so null comes back if every compute resource lives inside one.
		/// </summary>
		public ManagedObjectReference getResourcenPool(ManagedObjectReference objDatacenter)
		{
			
			ManagedObjectReference  objResource;
			object objHelp = null;
			objResource = null;
			if (objDatacenter != null)
			{
						
				ManagedObjectReference objHost = (ManagedObjectReference) GetObjectProperty(objDatacenter, "hostFolder");
				
				if (objHost != null)
				{
					objHelp = GetObjectProperty(objHost, "childEntity");
					
					// An empty childEntity array skips the loop, and the method returns null.
					if (((object[])objHelp).Length > 0)
					{
						for (int i = 0; i <= ((object[])objHelp).Length-1; i++)
						{
							
							objResource = (ManagedObjectReference) ((object[])objHelp)[i];
							
							// The single | evaluates both comparisons. Since they are plain
							// boolean tests, the result is the same as with ||.
							if ((objResource.type == "ComputeResource") | (objResource.type == "ClusterComputeResource"))
							{
							    
							    objResource = (ManagedObjectReference) GetObjectProperty(objResource,"resourcePool");
							    return objResource;
							}
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Klont eine VM zu einem Template
		/// </summary>
		/// <param name="datacenterRef">dccenter MoR auf das Dataceter</param>
		/// <param name="DestinationtemplateName">Name des neuen Templates</param>
		/// <param name="VMName">Name der zu klonenden VM</param>
		/// <param name="ResourcePool">Resourrcenpool</param>
		/// <param name="VMSetting">VirtualMachinkonfiguration</param>
		/// <param name="VMCustomize">Customozationname</param>
		/// <param name="Datastoreobj">Datastore</param>
		/// <param name="hostref">Host</param>
		/// <returns></returns>
		public ManagedObjectReference CloneVM2Template(ManagedObjectReference datacenterRef,string DestinationtemplateName,string VMName,ManagedObjectReference ResourcePool, VirtualMachineConfigSpec VMSetting,string VMCustomize, ManagedObjectReference Datastoreobj,ManagedObjectReference hostref)
		{
			// Despite its name, this clones to a powered-on VM, not a template, because template
			// is false and powerOn is true. The source VM must sit directly in the datacenter's VM
			// folder. The clone lands in that same folder, in the resource pool of a cluster under
			// the host folder.
			string strClone;
			VirtualMachineCloneSpec cloneSpec = new VirtualMachineCloneSpec();
			ManagedObjectReference vmMor,retMor;
			VirtualMachineRelocateSpec locSpec;
			ManagedObjectReference vmFolders = (ManagedObjectReference) GetObjectProperty(datacenterRef, "vmFolder");
			vmMor = ListVMsbyDatacenter(datacenterRef,VMName);
			ManagedObjectReference srcVmRef = vmMor;
			cloneSpec = new VirtualMachineCloneSpec();
			locSpec = new VirtualMachineRelocateSpec();
			ManagedObjectReference hFolder;
			ManagedObjectReference[] childs;
			ManagedObjectReference poolRef;
			CustomizationSpec custspec;
			ManagedObjectReference hostFolder;
			
			hostFolder = (ManagedObjectReference) GetObjectProperty(datacenterRef,"hostFolder");
			
			childs = (ManagedObjectReference[]) GetObjectProperty(hostFolder, "childEntity");
			hFolder = null;
			
			// The last cluster in the child list wins. When none exists, null is returned.
			foreach (ManagedObjectReference tmpfolder in childs)
			{
				if (String.CompareOrdinal(tmpfolder.type, "ClusterComputeResource") == 0)
				{
					hFolder = tmpfolder;
				}
			}
			
			poolRef = null;
			// Without a cluster the method prints a message and returns null before anything is
			// sent to the server.
			if (hFolder != null)
			{
				ManagedObjectReference tmpPool = (ManagedObjectReference) GetObjectProperty(hFolder, "resourcePool");
				poolRef = tmpPool;
			}
			else
			{
				System.Console.Out.WriteLine("Kein Resourcepool gefunden");
				return null;
			}
			// VMSetting is not copied. The Specified flags set below change the caller's object as
			// well.
			cloneSpec.config = VMSetting;
			VirtualMachineConfigSpec confsettings = cloneSpec.config;
			// For the XML serializer, numCPUs and memoryMB are sent only when their Specified
			// flags are true. With both set, the values in VMSetting go to the server even when
			// they are zero.
			confsettings.numCPUsSpecified=true;
			confsettings.memoryMBSpecified=true;
		
			//übernimmt den Datastore MOR
			if (Datastoreobj != null)
			{
				locSpec.datastore = Datastoreobj;
			}
			locSpec.host = hostref;	
			locSpec.pool = poolRef;
			cloneSpec.location = locSpec;
			cloneSpec.powerOn = true;
			cloneSpec.template = false;
			strClone = DestinationtemplateName;
			//Holt die Customozation
			custspec = cloneSpec.customization;
			// Fetches the stored customization spec by name, and its spec replaces any
			// customization already in cloneSpec.
			CustomizationSpecItem tmpSpec = GetCustomizeItems(VMCustomize);
			cloneSpec.customization = tmpSpec.spec;
			// Returns the CloneVM_Task reference. The new machine's name is
			// DestinationtemplateName.
			retMor = _service.CloneVM_Task(srcVmRef,vmFolders,strClone,cloneSpec);
			return retMor;
		}
		
		/// <summary>
		/// Asks the customization spec manager for the item with that name. The server answers with
		/// a SOAP fault when no spec of that name exists.
		/// </summary>
		public CustomizationSpecItem GetCustomizeItems(string Customname)
		{
			ManagedObjectReference customServiceRef = _sic.customizationSpecManager;
			CustomizationSpec customSpec = new CustomizationSpec();
			CustomizationSpecItem localCust = _service.GetCustomizationSpec(customServiceRef,Customname);
				return localCust;
			
		}
		
		/// <summary>
		/// Writes the name, type and description of each stored customization spec to the console
		/// and returns null.
		/// </summary>
		public object getCustomizationItemsfromVC()
		{
			ManagedObjectReference customServiceRef;
			customServiceRef = _sic.customizationSpecManager;
		    object local = GetObjectProperty(customServiceRef,"info");
			foreach (CustomizationSpecInfo custinfo in (object[])local)
			{
				System.Console.Out.WriteLine("Name: " + (custinfo).name + "    Typ:" + (custinfo).type + "   Beschreibung:" + (custinfo).description);;
				
			}
			
			return null;
		}
		
		/// <summary>
		/// Reads the task's info property, whose state, result and error fields show how a task
		/// returned by the reconfigure and clone methods ended.
		/// </summary>
		public TaskInfo GetTaskInfo(ManagedObjectReference TaskRef)
		{
			TaskInfo taskinfo = new TaskInfo();
			taskinfo = (TaskInfo)GetObjectProperty(TaskRef,"info");
			return taskinfo;
		}
		
		/// <summary>
		/// Single-property form of getProperties. It returns null when the server sends no value
		/// for that property.
		/// </summary>
		public object  GetObjectProperty(ManagedObjectReference moRef, string propertyName)
		{
			return ((object[])getProperties(moRef,new string[]{propertyName}))[0];
		}
		
		/// <summary>
		/// Goes through every datacenter found by GetAllDatacenterObjects. Each object's first
		/// returned property value is compared ordinally with Datacentername, and the first match's
		/// reference is returned.
		/// </summary>
		public ManagedObjectReference GetDatacenter(string Datacentername)
		{
			object[] Datacenters;
			string dcname;
			ObjectContent oC = new ObjectContent();
			Datacenters = (object[])GetAllDatacenterObjects();
			dcname="";
			foreach (object tmpObjCon in Datacenters)
			{
				oC = (ObjectContent)tmpObjCon;
				dcname = oC.propSet[0].val.ToString();
				if (String.CompareOrdinal(Datacentername, dcname) == 0)
				{
					return oC.obj;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Same scan over the folders and compute resources from GetAllResourceFolder, using the
		/// string form of each object's first returned property.
		/// </summary>
		public ManagedObjectReference GetResourceFolder(string Resource)
		{
			object[] Resourcen;
			string rsname;
			ObjectContent oC = new ObjectContent();
			Resourcen = (object [])GetAllResourceFolder();
			rsname="";
			foreach (object tmpObjCon in Resourcen)
			{
				oC = (ObjectContent)tmpObjCon;
				rsname = oC.propSet[0].val.ToString();
				if (String.CompareOrdinal(Resource, rsname) == 0)
				{
					return oC.obj;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Liefert die dynamischen Eiegenschaften zu einem MoRef
		/// </summary>
		/// <param name="moRef"></param>
		/// <param name="properties"></param>
		/// <returns></returns>
		public string getDynamicProberty(ManagedObjectReference moRef, string properties)
		{
			// Builds the same one-object filter as getProperties, but reads the first value of the
			// first returned object directly. An empty reply throws instead of giving null.
			ObjectContent[] objcont;
			PropertySpec pSpec = new PropertySpec();
			
			pSpec.type = moRef.type;
		    pSpec.pathSet=new string[]{properties};
		    
		    ObjectSpec oSpec = new ObjectSpec();
		    oSpec.obj = moRef;
		    
		    PropertyFilterSpec fSpec = new PropertyFilterSpec();
		    fSpec.propSet = new PropertySpec[]{pSpec};
		    fSpec.objectSet = new ObjectSpec[]{oSpec};
		    
		    //hier wird schon holz gemacht
		    objcont = _service.RetrieveProperties(_propCol,new[]{fSpec});
		   
		    //aufbereiten des Ergebnisses
		    return Conversions.ToString(objcont[0].propSet[0].val);
		}
	
		/// <summary>
		/// Sends the caller's spec unchanged and returns the reconfigure task reference.
		/// </summary>
		public ManagedObjectReference  ReConfig_VM(ManagedObjectReference vmref,VirtualMachineConfigSpec vmSpec )
		{
			ManagedObjectReference retmor = new ManagedObjectReference();
			retmor = _service.ReconfigVM_Task(vmref, vmSpec);
			return retmor;
		}
		
		/// <summary>
		/// holt die angefragten Eigenschaften von einem ManagedObjectRef
		/// </summary>
		/// <param name="moRef">ManagedObjektReferenz</param>
		/// <param name="properties">Eigenschaften die gesucht sind (Bspl. Name ist name</param>
		/// <returns></returns>
		public  object getProperties(ManagedObjectReference moRef,string[] properties)
		{
			// The filter has one PropertySpec of moRef's own type and an ObjectSpec with no
			// traversal, so only moRef itself is read. The reply's values are put back in request
			// order by name. For example, asking for {"name","runtime.host"} and getting host
			// first, then name, still yields ret[0] = name and ret[1] = host.
			ObjectContent[] oCont;
			ObjectSpec oSpec;
			PropertyFilterSpec pFilterSpec;
			int i;
			int j;
			DynamicProperty[] dynPro;
			ObjectContent oCon;
			DynamicProperty dynProItem;
			int k;
			
			PropertySpec pSpec = new PropertySpec();
			pSpec.type=moRef.type;
		    pSpec.pathSet=properties;

		    oSpec = new ObjectSpec();
		    oSpec.obj=moRef;
		    
		    pFilterSpec = new PropertyFilterSpec();
		    pFilterSpec.propSet= new PropertySpec[]{pSpec};
		    pFilterSpec.objectSet = new ObjectSpec[]{oSpec};
		    
		    oCont = _service.RetrieveProperties(_propCol,new PropertyFilterSpec[]{pFilterSpec});
		    
		    // Length - 1 + 1 is simply Length. Slots whose property the server does not return
		    // stay null.
		    object[] ret = new object[properties.Length-1+1];
		    
		    // A null reply leaves the whole array null-filled instead of throwing.
		    if (oCont != null)
		    {
		    	for(i=0;i<=oCont.Length-1;i++)
		    	{
		    		oCon = oCont[i];
		    		dynPro = oCon.propSet;
		    		if (dynPro != null)
		    		{
		    			for(j=0;j<=dynPro.Length-1;j++)
		    			{
		    				dynProItem = dynPro[j];
		    				// Every slot whose requested path equals the returned name gets the
		    				// value, so a path requested twice fills both slots.
		    				for (k=0; k <= ret.Length-1;k++)
		    				{
		    					if (properties[k].Equals(dynProItem.name))
		    					{
		    						ret[k] = dynProItem.val;
		    					}
		    				}
		    			}
		    		}
		    		
		    	}
		    }
		    
		    return ret;
		}
		
		//alte Funktion vorheriger Klassen noch drin zum Testen
		public ObjectContent[] ListVMs(bool typ)
		{
			PropertyFilterSpec [] pfSpecs;
		    int count;
		    ObjectContent[] tmp;
		    
		    ObjectContent[] res;
		    // Starts the folder-and-datacenter traversal of createPFSForVMs at the root folder, so
		    // VMs in every datacenter are found.
		    pfSpecs = createPFSForVMs(_rootFolder);
		    
		    tmp = _service.RetrieveProperties(_propCol,pfSpecs);		    
		    // The result keeps only VMs whose config.template equals typ. The order of the returned
		    // properties (name, config.template) is up to the server, so the flag is found by name.
		    res = new ObjectContent[2];
		    
		    
		    
		    //Summer der Werte die zutreffen
		    count=0;
		    // The first pass counts the matches so the result array can be sized exactly, and the
		    // second pass fills it. For example, flags false, true, false with typ false give an
		    // array of two. A VM with no config.template value makes Array.Find return null, and
		    // reading .val then throws.
		    foreach (ObjectContent tmpVal in tmp) 
		    {
		        if (Array.Find(tmpVal.propSet, p => p.name == "config.template").val.Equals(typ))
		    	{	
				    count=count+1;
				}
		    }
		    
		    //Array erzeugen
			res = new ObjectContent[count-1+1];
			//Zähler auf 0 setzen
			count=0;
		    foreach (ObjectContent tmpVal in tmp) 
			{
				if (Array.Find(tmpVal.propSet, p => p.name == "config.template").val.Equals(typ))
				{	
					res[count] = tmpVal;	
					count = count + 1;
				}
			} 		
		    return res;
		    
		    
		}

		
		/// <summary>
		/// Reads only the direct children of the datacenter's VM folder. Folder children are
		/// skipped by the type check, so VMs in subfolders are not found. It returns null when no
		/// name matches.
		/// </summary>
		public ManagedObjectReference ListVMsbyDatacenter(ManagedObjectReference datacenterRef, string vmName)
		{
			ManagedObjectReference localvmref;
			ManagedObjectReference vmFolders = (ManagedObjectReference) GetObjectProperty(datacenterRef, "vmFolder");
			ManagedObjectReference[] res = (ManagedObjectReference[]) GetObjectProperty(vmFolders,"childEntity");
			localvmref = null;
		
			foreach (ManagedObjectReference tmparray in res) 
			{
				localvmref = tmparray;
				if (String.CompareOrdinal(localvmref.type, "VirtualMachine") == 0)
				{
					string strvmname = getStringProperty(localvmref,"name");
		    		if (String.CompareOrdinal(strvmname,vmName) == 0)
		    		{
		    			return localvmref;
		    		}
		    	}
		    }
		    return null;
		}
		
		public   bool Connect(string url, String username, String password)
		{
            try{
			if ((_service != null))
			{
				Disconnect();
			}
			_service = new VimApi.VimService();
			_service.Url = "https://" + url + "/sdk";

            // Without a cookie container, the session cookie from Login would not be sent with
            // later requests.
            _service.CookieContainer = new System.Net.CookieContainer();
			_sic = _service.RetrieveServiceContent(_svcRef);
			_propCol = _sic.propertyCollector;
			_rootFolder = _sic.rootFolder;

			if (_sic.sessionManager != null)
			{
				VimApi.UserSession userSession = _service.Login(_sic.sessionManager, username, password, null);
				return true;
			}
			return false;
			}
			catch(Exception e)
			{
				return false;
			}
		}
		
		
		
		public   void Disconnect()
		{
			if ((_service != null))
			{
				//Logout; a client whose login failed (or whose session has ended) has no session to
				//log out, and is dropped all the same
				try
				{
					_service.Logout(_sic.sessionManager);
				}
				catch(Exception)
				{
				}
				// The proxy is disposed and both references are dropped, so a later Connect builds
				// everything anew.
				_service.Dispose();
				_service = null;
	            _sic = null;
			}
		}
		
		/// <summary>
		/// Liefert ein ManagedObjektRef zum angegebenen VMnamen
		/// </summary>
		/// <param name="vmName">VMName</param>
		/// <returns></returns>
		public  ManagedObjectReference GetVMObjfromName(string vmName)
		{
			object[] virtualMachines;
			string vmname;
			ObjectContent oC = new ObjectContent();
		
			virtualMachines = (object[])GetAllVMObjects();
		
		
			vmname = "";
			foreach (object tmpObjCon in virtualMachines)
			{
				oC = (ObjectContent) tmpObjCon;
				vmname = oC.propSet[0].val.ToString();
				if ((String.CompareOrdinal(vmName, vmname) == 0))
				{
					//getRef Object from virtualMachines
				
					return oC.obj;
			   }
			}
			
			return null;
			
		}

		/// <summary>
		/// Listet alle aufgetauchten virtuellen Maschinen in form von
		/// </summary>
		/// <returns></returns>
		public  object GetAllVMObjects()
		{
			// Traversal graph starting at the root folder. traverseChild follows
			// Folder.childEntity into itself, into the skipped Datacenter.vmFolder hop that leads
			// back to traverseChild, and into ComputeResource.host. Only VirtualMachine objects
			// are reported, each with its name.
			TraversalSpec tSpec;
			TraversalSpec vmFolderTS = new TraversalSpec();
			vmFolderTS.type = "Datacenter";
			vmFolderTS.path = "vmFolder";
			vmFolderTS.skip = true;
			// This SelectionSpec refers to hostTS by the name traverseChild. The server resolves
			// such names within the whole filter, so the order of definition does not matter.
			vmFolderTS.selectSet = new SelectionSpec[]{new SelectionSpec()}; 
			vmFolderTS.selectSet[0].name = "traverseChild";
			tSpec = new TraversalSpec();
			tSpec.type = "ComputeResource";
			tSpec.path = "host";
			TraversalSpec hostTS = new TraversalSpec();
			hostTS.type = "Folder";
			hostTS.name = "traverseChild";
			hostTS.path = "childEntity";
			hostTS.selectSet = new SelectionSpec[]{new SelectionSpec(),vmFolderTS,tSpec}; 
			hostTS.selectSet[0].name = hostTS.name;
			ObjectContent[] ret;
		
			ObjectSpec oSpec = new ObjectSpec();
			oSpec.obj = _sic.rootFolder;
		    oSpec.selectSet = new SelectionSpec[]{hostTS};
		
	    	PropertySpec pSpec = new PropertySpec();
	    	pSpec.type = "VirtualMachine";
	    	pSpec.all = false;
	    	pSpec.pathSet = new string[]{"name"};
	    
	    
	    
			PropertyFilterSpec fSpec = new PropertyFilterSpec();
		    fSpec.propSet = new PropertySpec[]{pSpec};
		    fSpec.objectSet = new ObjectSpec[]{oSpec};
		    
		    ret = _service.RetrieveProperties(_sic.propertyCollector,new PropertyFilterSpec[]{fSpec});
		    
		    return ret;
		}
	
	/// <summary>
	/// Listet alle aufgetauchten Datacenter in form von Objectconten[]
	/// </summary>
	/// <returns></returns>
	public  object GetAllDatacenterObjects()
		{
			// Same traversal as GetAllVMObjects, but it reports Datacenter objects with name and
			// parent. Datacenters nested in folders below the root are found as well.
			TraversalSpec tSpec;
			TraversalSpec vmFolderTS = new TraversalSpec();
			vmFolderTS.type = "Datacenter";
			vmFolderTS.path = "vmFolder";
			vmFolderTS.skip = true;
			vmFolderTS.selectSet = new SelectionSpec[]{new SelectionSpec()}; 
			vmFolderTS.selectSet[0].name = "traverseChild";
			tSpec = new TraversalSpec();
			tSpec.type = "ComputeResource";
			tSpec.path = "host";
			TraversalSpec hostTS = new TraversalSpec();
			hostTS.type = "Folder";
			hostTS.name = "traverseChild";
			hostTS.path = "childEntity";
			hostTS.selectSet = new SelectionSpec[]{new SelectionSpec(),vmFolderTS,tSpec}; 
			hostTS.selectSet[0].name = hostTS.name;
			ObjectContent[] ret;
		
			ObjectSpec oSpec = new ObjectSpec();
			oSpec.obj = _sic.rootFolder;
		    oSpec.selectSet = new SelectionSpec[]{hostTS};
		
	    	PropertySpec pSpec = new PropertySpec();
	    	pSpec.type = "Datacenter";
	    	pSpec.all = false;
	    	pSpec.pathSet = new string[]{"name","parent"};
	    
	    
	    
			PropertyFilterSpec fSpec = new PropertyFilterSpec();
		    fSpec.propSet = new PropertySpec[]{pSpec};
		    fSpec.objectSet = new ObjectSpec[]{oSpec};
		    
		    ret = _service.RetrieveProperties(_sic.propertyCollector,new PropertyFilterSpec[]{fSpec});
		    
		    return ret;
		}


	/// <summary>
	/// Listet alle aufgetauchten Folder und ComputeResourcen in form von Objectconten[]
	/// </summary>
	/// <returns></returns>
	public  object GetAllResourceFolder()
		{
			// Wider traversal graph in which the specs refer to each other by name, such as
			// traverseFolder, rp2rp and rp2vm, so it recurses through folders, datacenters,
			// compute resources, nested resource pools and hosts.
			TraversalSpec tSpecCCR2Host;
			TraversalSpec tSpecCR2Host;
			TraversalSpec tSpecCR2Rp;
			TraversalSpec tSpecDC2Host;
			TraversalSpec tSpecDC2Vm;
			TraversalSpec tSpecHs2Vm;
			TraversalSpec tSpecRp2Rp;
			TraversalSpec tSpecRp2Vm;
			TraversalSpec tSpecVisitFolders;

			TraversalSpec vmFolderTS = new TraversalSpec();

			vmFolderTS.type = "Datacenter";
			vmFolderTS.path = "vmFolder";
			vmFolderTS.skip = false;
			vmFolderTS.name = "dc2Vm";
			vmFolderTS.selectSet = new SelectionSpec[]
			{
				new SelectionSpec()
			}
			;
			vmFolderTS.selectSet[0].name = "traverseFolder";

			tSpecDC2Host = new TraversalSpec();
			tSpecDC2Host.type = "Datacenter";
			tSpecDC2Host.path = "hostFolder";
			tSpecDC2Host.name = "dc2Host";
			tSpecDC2Host.selectSet = new SelectionSpec[]
			{
				new SelectionSpec()
			}
			;
			tSpecDC2Host.selectSet[0].name = "traverseFolder";
			tSpecCR2Host = new TraversalSpec();
			tSpecCR2Host.type = "ComputeResource";
			tSpecCR2Host.path = "host";
			tSpecCR2Host.name = "cr2Host";
			tSpecCR2Rp = new TraversalSpec();
			tSpecCR2Rp.type = "ComputeResource";
			tSpecCR2Rp.path = "resourcePool";
			tSpecCR2Rp.name = "cr2Rp";
			tSpecCR2Rp.selectSet = new SelectionSpec[]{new SelectionSpec(), new SelectionSpec()};
			tSpecCR2Rp.selectSet[0].name = "rp2rp";
			tSpecCR2Rp.selectSet[1].name = "rp2vm";

			tSpecCCR2Host = new TraversalSpec();
			tSpecCCR2Host.type = "ClusterComputeResource";
			tSpecCCR2Host.path = "host";
			tSpecCCR2Host.name = "ccr2Host";
			tSpecRp2Rp = new TraversalSpec();
			tSpecRp2Rp.type = "ResourcePool";
			tSpecRp2Rp.path = "resourcePool";
			tSpecRp2Rp.name = "rp2rp";
			tSpecRp2Rp.selectSet = new SelectionSpec[]{new SelectionSpec(), new SelectionSpec()};
			tSpecRp2Rp.selectSet[0].name = "rp2rp";
			tSpecRp2Rp.selectSet[1].name = "rp2vm";

			tSpecHs2Vm = new TraversalSpec();
			tSpecHs2Vm.type = "HostSystem";
			tSpecHs2Vm.path = "vm";
			tSpecHs2Vm.name = "hs2vm";

			tSpecRp2Vm = new TraversalSpec();
			tSpecRp2Vm.type = "ResourcePool";
			tSpecRp2Vm.path = "vm";
			tSpecRp2Vm.name = "rp2vm";
			tSpecVisitFolders = new TraversalSpec();
			tSpecVisitFolders.name = "traverseFolder";
			tSpecVisitFolders.type = "Folder";
			tSpecVisitFolders.path = "childEntity";
			tSpecVisitFolders.skip = false;
			// The first entry points traverseFolder back at itself, which is what lets the walk go
			// down folder trees of any depth.
			tSpecVisitFolders.selectSet = new SelectionSpec[]{new SelectionSpec(), vmFolderTS, tSpecDC2Host, tSpecCR2Rp, tSpecRp2Rp, tSpecRp2Vm, tSpecCR2Host, tSpecCCR2Host, tSpecHs2Vm};
			tSpecVisitFolders.selectSet[0].name = tSpecVisitFolders.name;


			PropertySpec folderspec = new PropertySpec();
			folderspec.type = "Folder";
			// With all set to true, the server returns every property of each reported object, not
			// only the name listed in pathSet.
			folderspec.all = true;
			folderspec.pathSet = new string[]{"name"};
			PropertySpec clusterRpSpec = new PropertySpec();
			clusterRpSpec.type = "ClusterComputeResource";
			clusterRpSpec.all = true;
			clusterRpSpec.pathSet = new string[]{"name"};
			PropertySpec computeResSpec = new PropertySpec();
			computeResSpec.type = "ComputeResource";
			computeResSpec.all = true;
			computeResSpec.pathSet = new string[]{"name"};

			ObjectSpec oSpec = new ObjectSpec();
			oSpec.obj = _sic.rootFolder;
			oSpec.selectSet = new SelectionSpec[]{tSpecVisitFolders};

			PropertyFilterSpec fSpec = new PropertyFilterSpec();
			fSpec.propSet = new PropertySpec[]{folderspec, clusterRpSpec, computeResSpec};
			fSpec.objectSet = new ObjectSpec[]{oSpec};

			ObjectContent[] ret;
			ret = _service.RetrieveProperties(_sic.propertyCollector, new PropertyFilterSpec[]{fSpec});
 
            return ret;
		}	
	
	

	
	
	/// <summary>
	/// Holt alle Datacenter
	/// </summary>
	/// <returns></returns>
		public object ListAllDatacenter()
		{
		    // Prints each datacenter's name and inventory path to the console and returns null.
		    object objResult;
			objResult = GetAllDatacenterObjects();
			Console.Out.WriteLine("Folgende Datacenters sind verfügbar:");
			foreach (ObjectContent oC in (object[])objResult)
			{
			    Console.Out.Write(oC.propSet[0].val.ToString());
			    string InvPath = this.DisplayMgtObjPath(oC.obj);
			    // For a datacenter named DC1 directly under the root, the parent walk yields "/"
			    // and the line reads "  Pfad: /DC1".
			    Console.Out.WriteLine("  Pfad: " + InvPath + oC.propSet[0].val.ToString());
			}
			    
			return null;
		}

		/// <summary>
		/// Reads the datacenter's vmFolder property and returns the DynamicProperty array of the
		/// first returned object.
		/// </summary>
		public object GetAllFolderfromDatacenter(ManagedObjectReference Datacenter,string What)
		{
			
			PropertySpec pSpec;
			ObjectSpec oSpec;
			PropertyFilterSpec fSpec;
			ObjectContent[] objContent;
			
			pSpec = new PropertySpec();
			pSpec.type="Datacenter";
			pSpec.all = false;
		    pSpec.pathSet=new string[]{"vmFolder"};
		    
		   
		    
		    oSpec = new ObjectSpec();
		    oSpec.obj=Datacenter;
		    
		    
		    
		    fSpec = new PropertyFilterSpec();
		    fSpec.propSet= new PropertySpec[]{pSpec};
		    fSpec.objectSet = new ObjectSpec[]{oSpec};
		    
		    objContent = _service.RetrieveProperties(_sic.propertyCollector,new PropertyFilterSpec[]{fSpec});
			return objContent[0].propSet;
		}
		


		public string DisplayMgtObjPath(ManagedObjectReference @ref)
		{
			// The walk starts at the object's parent. The path has one segment per ancestor below
			// the root folder.
			ManagedObjectReference parent = (ManagedObjectReference)GetObjectProperty(@ref,"parent");
			string fullpath = "";
			string fullenteringpath = "";
			
			// Walks up the parent chain until the root folder is reached and builds names in
			// top-down order, for example Root/DC1/vm gives "/DC1/vm/". The caller's own object
			// name is not included. A chain that never reaches _rootFolder hits a null parent and
			// throws.
			while (String.CompareOrdinal(parent.Value,_rootFolder.Value) != 0 )
			{
				ManagedObjectReference tmpmor = (ManagedObjectReference)GetObjectProperty(parent,"parent");
				string objname = Conversions.ToString(GetObjectProperty(parent,"name"));
			    string objRef = tmpmor.Value.ToString();
				fullpath = objRef.ToString() + "/" + fullpath;
				fullenteringpath = objname + "/" + fullenteringpath;
				parent = tmpmor;			
			}
			fullenteringpath = "/" + fullenteringpath;
			return fullenteringpath;
		}

		/// <summary>
		/// Informationen bzw PropertySpecs zu allen zurückgegebenen Objekten in einem ArrayObject
		/// </summary>
		/// <param name="folderRef"></param>
		/// <returns></returns>
		public  static PropertyFilterSpec[] createPFSForVMs(ManagedObjectReference folderRef)
		{
		    TraversalSpec resultantfolder;
		    TraversalSpec recursefolder;
		    ObjectSpec resultanteobject;
		    PropertyFilterSpec resultantpropfilterspec;
		    PropertySpec recursefolderspec = new PropertySpec();
		    
		    recursefolderspec.all = true;
		    recursefolderspec.type = "VirtualMachine";
		    //only name and config.template is used in RetrieveProperties[]
		    recursefolderspec.pathSet = new string[]{"name","config.template"};
		    resultanteobject = new ObjectSpec();
		    resultanteobject.obj = folderRef;
		    resultanteobject.skip=false;
		    recursefolder = new TraversalSpec();
		    string recurseFoldersTS = "recurseFolders";
		    recursefolder.name = recurseFoldersTS;
		    recursefolder.type = "Folder";
		    recursefolder.path = "childEntity";
		    recursefolder.skip=false;
		    SelectionSpec so = new SelectionSpec();
		    // This named reference is used both for the folder recursion and for returning to it
		    // from the datacenter hop.
		    so.name = recurseFoldersTS;
		    
		    resultantfolder = new TraversalSpec();
		    resultantfolder.type = "Datacenter";
		    resultantfolder.path = "vmFolder";
		    resultantfolder.skip=true;
		    resultantfolder.selectSet = new SelectionSpec[]{so};
		    
		    recursefolder.selectSet = new SelectionSpec[]{so,resultantfolder};
		    resultanteobject.selectSet = new SelectionSpec[]{recursefolder};
		    
		    resultantpropfilterspec = new PropertyFilterSpec();
		    
		    resultantpropfilterspec.propSet = new PropertySpec[]{recursefolderspec};
		    resultantpropfilterspec.objectSet = new ObjectSpec[]{resultanteobject};
		    
		    PropertyFilterSpec[] result = {resultantpropfilterspec};
		    
		    return result;
		}

	}
	
}
