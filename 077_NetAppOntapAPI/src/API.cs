/*
 * Builds NetApp ONTAP API request elements (NaElement trees) and flattens the response elements
 * into string dictionaries. Each static Get/List/Check method returns an unsent request: it names
 * the call, lists the fields wanted under desired-attributes, and usually adds a query whose value
 * narrows the result. The caller runs the request elsewhere and passes the reply to
 * convertToDictionary with the CounterClass that matches the request's shape. That CounterClass
 * decides which elements are read and how keys are formed. The methods keep no state, so they can
 * be called in any order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NetApp.Manage;
using NetAppUtils;

namespace NetAppOntapAPI
{
    public class API
    {
        /// <summary>
        /// Picks the branch of convertToDictionary that parses a reply. Each value expects a
        /// particular reply layout, such as Snapshot for a snapshot-get-iter reply built with the
        /// fields GetVolumeSnapshots asks for. List has no branch, so passing it returns an empty
        /// dictionary.
        /// </summary>
        public enum CounterClass
        {
            Version,
            Instance,
            API,
            Details,
            Aggregate,
            Nic,
            Volume,
            Lun,
            List,
            Snapshot,
            SpareDisks,
            NicInfo,
            NetInterfacesInfo,
            Generic
        }

        /// <summary>
        /// Picks the counter list and performance object name in GetPerfObj and the object name in
        /// ListPerfObj. System and IO both use the object "system:node" but ask for different
        /// counters.
        /// </summary>
        public enum NetAppObjects
        {
            System,
            IO,
            Aggregate,
            SVM,
            LUN,
            Disk,
            Nic,
            Volume,
            Lif
        }

        /// <summary>
        /// Request for the system version. Its reply fits the Version branch of
        /// convertToDictionary, which reads "version" and the version-tuple children.
        /// </summary>
        public static NaElement GetSystemVersion()
        {
            return new NaElement("system-get-version");
        }

        /// <summary>
        /// Request for the ONTAPI version. It has no children, and its reply's direct children fit
        /// the API branch of convertToDictionary.
        /// </summary>
        public static NaElement GetOntapiVersion()
        {
            return new NaElement("system-get-ontapi-version");
        }

        /// <summary>
        /// Builds a system-node-get-iter request. It asks for each node's health, environment and
        /// NVRAM fields and filters on node-uuid. With the default "*" the query matches every
        /// node. A specific uuid limits the reply to that node.
        /// </summary>
        public static NaElement GetSystemNode(string uuid = "*")
        {
            NaElement xi;
            NaElement xi_1;
            NaElement desired_attributes;
            NaElement node_details_info;

            xi = new NaElement("system-node-get-iter");
            desired_attributes = new NaElement("desired-attributes");
            xi.AddChildElement(desired_attributes);
            node_details_info = new NaElement("node-details-info");
            desired_attributes.AddChildElement(node_details_info);
            // Each text such as "<env-failed-fan-count>" is only element content. The element name
            // is what selects the field in desired-attributes.
            node_details_info.AddNewChild("env-failed-fan-count", "<env-failed-fan-count>");
            node_details_info.AddNewChild("env-failed-fan-message", "<env-failed-fan-message>");
            node_details_info.AddNewChild("env-failed-power-supply-count", "<env-failed-power-supply-count>");
            node_details_info.AddNewChild("env-failed-power-supply-message", "<env-failed-power-supply-message>");
            node_details_info.AddNewChild("env-over-temperature", "<env-over-temperature>");
            node_details_info.AddNewChild("is-node-healthy", "<is-node-healthy>");
            node_details_info.AddNewChild("nvram-battery-status", "<nvram-battery-status>");
            node_details_info.AddNewChild("node", "<node>");
            node_details_info.AddNewChild("node-storage-configuration", "<node-storage-configuration>");
            node_details_info.AddNewChild("node-uuid", "<node-uuid>");
            // The query repeats the node-details-info wrapper so that the node-uuid filter sits at
            // the same path as the returned records.
            xi_1 = new NaElement("query");
            xi.AddChildElement(xi_1);
            NaElement xi_2 = new NaElement("node-details-info");
            xi_1.AddChildElement(xi_2);
            xi_2.AddNewChild("node-uuid", uuid);
            return xi;
        }

        /// <summary>
        /// Builds a perf-object-get-instances request for one instance, given by uuid. The switch
        /// chooses a comma-separated counter list and the performance object name. Both go into the
        /// request together with an instance-uuids filter. The reply fits the Instance branch of
        /// convertToDictionary, which maps each counter name to its value.
        /// </summary>
        public static NaElement GetPerfObj(NetAppObjects objname, string uuid, string name="")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_6;

            xi = new NaElement("perf-object-get-instances");
            temp = new NaElement("counters") ;
            xi.AddChildElement(temp);
            string counter = "";
            // The counters are sent as a single "counter" element whose content is the whole
            // comma-separated list, not as one element per counter.
            temp_1 = new NaElement("counter");
            switch (objname)
            {
                case NetAppObjects.System:
                    counter = "total_processor_busy,memory,uptime,cpu_elapsed_time,num_processors";
                    temp_1.SetContent(counter);
                    // The "counters" element is fetched again by name. It is the same element held
                    // in temp, so the counter is added inside it.
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    xi.AddChildElement(new NaElement("objectname", "system:node"));
                    break;
                case NetAppObjects.Disk:
                    counter = "read_data,write_data,write_ops,read_ops,operation_latency,total_transfers";
                    temp_1.SetContent(counter);
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    xi.AddChildElement(new NaElement("objectname", "disk"));
                    break;
                case NetAppObjects.Aggregate:
                    counter = "total_transfers,write_data,read_data,latency,user_read_blocks,user_reads,user_write_blocks,user_writes";
                    temp_1.SetContent(counter);
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    xi.AddChildElement(new NaElement("objectname", "aggregate"));
                    break;
                case NetAppObjects.IO:
                    counter = "cifs_ops,nfs_ops,fcp_ops,fcp_data_recv,fcp_data_sent,iscsi_ops,iscsi_data_recv,iscsi_data_sent,partner_ops,partner_data_recv,partner_data_sent,http_ops,net_data_recv,net_data_sent,disk_data_read,disk_data_written,hdd_data_read,hdd_data_written,tape_data_read,tape_data_written,ssd_data_read,ssd_data_written";
                    temp_1.SetContent(counter);
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    // IO reads protocol and disk throughput counters from the same object as
                    // System, which asks for CPU, memory and uptime.
                    xi.AddChildElement(new NaElement("objectname", "system:node"));
                    break;
                case NetAppObjects.Nic:
                    counter = "rx_bytes,tx_bytes,total_bytes,rx_errors,tx_errors,link_current_state,link_up_to_downs";
                    temp_1.SetContent(counter);
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    xi.AddChildElement(new NaElement("objectname", "nic_common"));
                    break;
                case NetAppObjects.Lif:
                    counter = "sent_packet,sent_errors,sent_data,recv_packet,recv_errors,recv_data,current_port,instance_name";
                    temp_1.SetContent(counter);
                    xi.GetChildByName("counters").AddChildElement(temp_1);
                    xi.AddChildElement(new NaElement("objectname", "lif"));
                    break;
            }
            // Only one instance-uuid is added, so each request returns data for one instance.
            temp_6 = new NaElement("instance-uuids");
            temp_6.AddNewChild("instance-uuid", uuid);
            xi.AddChildElement(temp_6);    
            return xi;
        }

        /// <summary>
        /// Builds a perf-object-instance-list-info-iter request for the performance object behind
        /// obj. It asks for each instance's name and uuid. The Generic branch of
        /// convertToDictionary reads exactly those two fields to map name to uuid, and the uuid can
        /// then be passed to GetPerfObj.
        /// </summary>
        public static NaElement ListPerfObj(NetAppObjects obj)
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            xi = new NaElement("perf-object-instance-list-info-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("instance-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("name", "");
            temp_1.AddNewChild("uuid", "");
            switch(obj)
            {
                case NetAppObjects.System:
                    xi.AddChildElement(new NaElement("objectname", "system:node"));
                    break;
                case NetAppObjects.Disk:
                    xi.AddChildElement(new NaElement("objectname", "disk"));
                    break;
                case NetAppObjects.Aggregate:
                    xi.AddChildElement(new NaElement("objectname", "aggregate"));
                    break;
                case NetAppObjects.IO:
                    xi.AddChildElement(new NaElement("objectname", "system:node"));
                    break;
                case NetAppObjects.Nic:
                    xi.AddChildElement(new NaElement("objectname", "nic_common"));
                    break;
                case NetAppObjects.Volume:
                    xi.AddChildElement(new NaElement("objectname", "volume"));
                    break;
                case NetAppObjects.Lif:
                    xi.AddChildElement(new NaElement("objectname", "lif"));
                    break;
            }                    
            return xi;
        }

        /// <summary>
        /// Builds an aggr-get-iter request for one aggregate. It asks for inode, space and RAID
        /// groups under aggr-attributes and filters on aggregate-uuid. The Aggregate branch of
        /// convertToDictionary flattens the groups, so the keys it yields include files-total,
        /// files-used, size-available, size-total, size-used, state and disk-count.
        /// </summary>
        public static NaElement GetAggregate(string uuid)
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_10;
            NaElement temp_11;
            NaElement temp_12;
            NaElement temp_13;
            NaElement temp_14;
            NaElement temp_2;
            NaElement temp_3;
            NaElement temp_4;
            NaElement temp_5;
            NaElement temp_6;
            NaElement temp_7;
            NaElement temp_8;
            NaElement temp_9;
            xi = new NaElement("aggr-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("aggr-attributes");
            temp.AddChildElement(temp_1);
            temp_2 = new NaElement("aggr-inode-attributes");
            temp_1.AddChildElement(temp_2);
            temp_3 = new NaElement("files-total");
            temp_4 = new NaElement("files-used");
            temp_2.AddChildElement(temp_3);
            temp_2.AddChildElement(temp_4);
            temp_5 = new NaElement("aggr-space-attributes");
            temp_1.AddChildElement(temp_5);
            temp_6 = new NaElement("size-available");
            temp_7 = new NaElement("size-total");
            temp_8 = new NaElement("size-used");
            temp_5.AddChildElement(temp_6);
            temp_5.AddChildElement(temp_7);
            temp_5.AddChildElement(temp_8);
            // aggregate-uuid is a direct leaf of aggr-attributes, not inside a group. The
            // Aggregate branch reads only the children of groups, so this field does not appear in
            // its dictionary.
            temp_9 = new NaElement("aggregate-uuid");
              temp_1.AddChildElement(temp_9);
            temp_10 = new NaElement("aggr-raid-attributes");
            temp_1.AddChildElement(temp_10);
            temp_11 = new NaElement("state");
            temp_12 = new NaElement("disk-count");
            temp_10.AddChildElement(temp_11);
            temp_10.AddChildElement(temp_12);
            temp_13 = new NaElement("query");
            xi.AddChildElement(temp_13);
            temp_14 = new NaElement("aggr-attributes");
            temp_13.AddChildElement(temp_14);
            temp_14.AddNewChild("aggregate-uuid",uuid);
            return xi;
        }

        /// <summary>
        /// Builds an aggr-check-spare-low request for the node given by name. Only the node-name
        /// child is set.
        /// </summary>
        public static NaElement CheckSpareDisks(string name) {
            NaElement xi = new NaElement("aggr-check-spare-low");
            xi.AddNewChild("node-name", name);                                
            return xi;
        }

        /// <summary>
        /// Builds a volume-get-iter request filtered on instance-uuid, with "*" matching every
        /// volume. desired-attributes is left empty, so no field list is given. The Volume branch
        /// of convertToDictionary reads name, owning-vserver-name and instance-uuid from each
        /// record's volume-id-attributes.
        /// </summary>
        public static NaElement GetVolume(string uuid="*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            xi = new NaElement("volume-get-iter");
            xi.AddNewChild("desired-attributes", "");
            temp = new NaElement("query");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("volume-attributes");
            temp.AddChildElement(temp_1);
            temp_2 = new NaElement("volume-id-attributes");
            temp_1.AddChildElement(temp_2);
            temp_2.AddNewChild("instance-uuid",uuid);
            return xi;
        }

        /// <summary>
        /// Builds a lun-stats-get-iter request for block-size, operation counts, block counts and
        /// SCSI errors. It filters on the LUN path, and the default "*" matches every LUN.
        /// </summary>
        public static NaElement GetLunInfo(string path="*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_14;
            NaElement temp_2;
            xi = new NaElement("lun-stats-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("lun-stats-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("block-size", "<block-size>");
            temp_1.AddNewChild("other-ops", "<other-ops>");
            temp_1.AddNewChild("read-blocks", "<read-blocks>");
            temp_1.AddNewChild("read-ops", "<read-ops>");
            temp_1.AddNewChild("scsi-errors", "<scsi-errors>");
            temp_1.AddNewChild("write-blocks", "<write-blocks>");
            temp_1.AddNewChild("write-ops", "<write-ops>");
            temp_2 = new NaElement("query");
            xi.AddChildElement(temp_2);
            temp_14 = new NaElement("lun-stats-info");
            temp_2.AddChildElement(temp_14);
            temp_14.AddNewChild("path", path);
            return xi;
        }

        /// <summary>
        /// Builds a net-interface-get-iter request for the listed interface fields and filters on
        /// interface-name, which defaults to "*". The NetInterfacesInfo branch of
        /// convertToDictionary reads only the first net-interface-info in the reply.
        /// </summary>
        public static NaElement GetNetworkInterfaces(string interfaceName = "*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            NaElement temp_22;
            NaElement temp_3;
            xi = new NaElement("net-interface-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("net-interface-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("address", "<address>");
            temp_1.AddNewChild("address-family", "<address-family>");
            temp_1.AddNewChild("administrative-status", "<administrative-status>");
            temp_1.AddNewChild("comment", "<comment>");
            temp_1.AddNewChild("current-node", "<current-node>");
            temp_1.AddNewChild("current-port", "<current-port>");
            // data-protocols is a container whose child is data-protocol, so the field list nests
            // one level deeper here than for the other fields.
            temp_2 = new NaElement("data-protocols");
            temp_1.AddChildElement(temp_2);
            temp_2.AddNewChild("data-protocol", "<data-protocol>");
            temp_1.AddNewChild("dns-domain-name", "<dns-domain-name>");
            temp_1.AddNewChild("failover-group", "<failover-group>");                       
            temp_1.AddNewChild("failover-policy", "<failover-policy>");
            temp_1.AddNewChild("firewall-policy", "<firewall-policy>");
            temp_1.AddNewChild("force-subnet-association", "<force-subnet-association>");
            temp_1.AddNewChild("home-node", "<home-node>");
            temp_1.AddNewChild("home-port", "<home-port>");
            temp_1.AddNewChild("interface-name", "<interface-name>");
            temp_1.AddNewChild("is-auto-revert", "<is-auto-revert>");
            temp_1.AddNewChild("is-dns-update-enabled", "<is-dns-update-enabled>");
            temp_1.AddNewChild("is-home", "<is-home>");
            temp_1.AddNewChild("is-ipv4-link-local", "<is-ipv4-link-local>");
            temp_1.AddNewChild("lif-uuid", "<lif-uuid>");
            temp_1.AddNewChild("listen-for-dns-query", "<listen-for-dns-query>");
            temp_1.AddNewChild("netmask", "<netmask>");
            temp_1.AddNewChild("netmask-length", "<netmask-length>");
            temp_1.AddNewChild("operational-status", "<operational-status>");             
            temp_1.AddNewChild("role", "<role>");
            temp_1.AddNewChild("routing-group-name", "<routing-group-name>");                   
            temp_1.AddNewChild("subnet-name", "<subnet-name>");
            temp_1.AddNewChild("use-failover-group", "<use-failover-group>");             
            temp_1.AddNewChild("vserver", "<vserver>");
            temp_1.AddNewChild("wwpn", "<wwpn>");
            temp_3 = new NaElement("query");
            xi.AddChildElement(temp_3);
            temp_22 = new NaElement("net-interface-info");
            temp_3.AddChildElement(temp_22);
            temp_22.AddNewChild("interface-name", interfaceName);
            return xi;
        }

        /// <summary>
        /// Builds a lun-get-iter request for a broad set of LUN fields and filters on uuid, which
        /// defaults to "*". The Lun branch of convertToDictionary uses only path and uuid from each
        /// record. It maps each LUN path to its uuid.
        /// </summary>
        public static NaElement GetLuns(string uuid="*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            NaElement temp_46;
            xi = new NaElement("lun-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("lun-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("alignment", "<alignment>");
            temp_1.AddNewChild("backing-snapshot", "<backing-snapshot>");
            temp_1.AddNewChild("block-size", "<block-size>");
            temp_1.AddNewChild("class", "<class>");
            temp_1.AddNewChild("clone-backing-snapshot", "<clone-backing-snapshot>");
            temp_1.AddNewChild("comment", "<comment>");
            temp_1.AddNewChild("creation-timestamp", "<creation-timestamp>");
            temp_1.AddNewChild("device-binary-id", "<device-binary-id>");
            temp_1.AddNewChild("device-id", "<device-id>");
            temp_1.AddNewChild("device-text-id", "<device-text-id>");
            temp_1.AddNewChild("is-clone", "<is-clone>");
            temp_1.AddNewChild("is-clone-autodelete-enabled", "<is-clone-autodelete-enabled>");
            temp_1.AddNewChild("is-inconsistent-import", "<is-inconsistent-import>");
            temp_1.AddNewChild("is-restore-inaccessible", "<is-restore-inaccessible>");
            temp_1.AddNewChild("is-space-alloc-enabled", "<is-space-alloc-enabled>");
            temp_1.AddNewChild("is-space-reservation-enabled", "<is-space-reservation-enabled>");
            temp_1.AddNewChild("mapped", "<mapped>");
            temp_1.AddNewChild("multiprotocol-type", "<multiprotocol-type>");
            temp_1.AddNewChild("node", "<node>");
            temp_1.AddNewChild("online", "<online>");
            temp_1.AddNewChild("path", "<path>");
            temp_1.AddNewChild("prefix-size", "<prefix-size>");
            temp_1.AddNewChild("qos-policy-group", "<qos-policy-group>");
            temp_1.AddNewChild("qtree", "<qtree>");
            temp_1.AddNewChild("read-only", "<read-only>");
            temp_1.AddNewChild("serial-7-mode", "<serial-7-mode>");
            temp_1.AddNewChild("serial-number", "<serial-number>");
            temp_1.AddNewChild("share-state", "<share-state>");
            temp_1.AddNewChild("size", "<size>");
            temp_1.AddNewChild("size-used", "<size-used>");
            temp_1.AddNewChild("staging", "<staging>");
            temp_1.AddNewChild("state", "<state>");
            temp_1.AddNewChild("suffix-size", "<suffix-size>");
            temp_1.AddNewChild("uuid", "<uuid>");
            temp_1.AddNewChild("volume", "<volume>");
            temp_1.AddNewChild("vserver", "<vserver>");
            temp_2 = new NaElement("query");
            xi.AddChildElement(temp_2);
            temp_46 = new NaElement("lun-info");
            temp_2.AddChildElement(temp_46);
            temp_46.AddNewChild("uuid", uuid);
            return xi;
        }

        /// <summary>
        /// Builds a snapshot-get-iter request for a broad set of snapshot fields. The query puts
        /// the parameter value in the snapshot "name" field, so the value given as uuid is matched
        /// against snapshot names. The default "*" matches all snapshots.
        /// </summary>
        public static NaElement GetSnapshots(string uuid="*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            NaElement temp_3;
            xi = new NaElement("snapshot-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("snapshot-info");
            temp.AddChildElement(temp_1);
            
            temp_1.AddNewChild("access-time", "<access-time>");
            temp_1.AddNewChild("busy", "<busy>");
            temp_1.AddNewChild("contains-lun-clones", "<contains-lun-clones>");
            temp_1.AddNewChild("cumulative-percentage-of-total-blocks", "<cumulative-percentage-of-total-blocks>");
            temp_1.AddNewChild("cumulative-percentage-of-used-blocks", "<cumulative-percentage-of-used-blocks>");
            temp_1.AddNewChild("cumulative-total", "<cumulative-total>");
            temp_1.AddNewChild("dependency", "<dependency>");
            temp_1.AddNewChild("is-7-mode-snapshot", "<is-7-mode-snapshot>");
            temp_1.AddNewChild("name", "<name>");
            temp_1.AddNewChild("percentage-of-total-blocks", "<percentage-of-total-blocks>");
            temp_1.AddNewChild("percentage-of-used-blocks", "<percentage-of-used-blocks>");
            temp_1.AddNewChild("snapmirror-label", "<snapmirror-label>");
              temp_1.AddNewChild("snapshot-instance-uuid", "<snapshot-instance-uuid>");
            // Owners are asked for as snapshot-owners-list, then snapshot-owner, then owner. This
            // mirrors the nested layout of that field.
            temp_2 = new NaElement("snapshot-owners-list");
            temp_1.AddChildElement(temp_2);
            temp_3 = new NaElement("snapshot-owner");
            temp_2.AddChildElement(temp_3);
            temp_3.AddNewChild("owner", "<owner>");
            temp_1.AddNewChild("snapshot-version-uuid", "<snapshot-version-uuid>");
            temp_1.AddNewChild("state", "<state>");
            temp_1.AddNewChild("total", "<total>");
            temp_1.AddNewChild("volume", "<volume>");
            temp_1.AddNewChild("volume-provenance-uuid", "<volume-provenance-uuid>");
            temp_1.AddNewChild("vserver", "<vserver>");
            NaElement temp_4 = new NaElement("query");
            xi.AddChildElement(temp_4);
            NaElement temp_5 = new NaElement("snapshot-info");
            temp_4.AddChildElement(temp_5);
            temp_5.AddNewChild("name", uuid);
            return xi;
        }

        /// <summary>
        /// Builds a snapshot-get-iter request for the snapshots of one volume, matched on
        /// volume-provenance-uuid. It asks for access-time, busy and total, which are the three
        /// fields the Snapshot branch of convertToDictionary reads to compute counts, size and
        /// ages.
        /// </summary>
        public static NaElement GetVolumeSnapshots(string volumeUUID) {                
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            NaElement temp_29;           
            xi = new NaElement("snapshot-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("snapshot-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("access-time", "<access-time>");
            temp_1.AddNewChild("busy", "<busy>");
            temp_1.AddNewChild("total", "<total>");
            temp_1.AddNewChild("volume-provenance-uuid", "<volume-provenance-uuid>");
            temp_2 = new NaElement("query");
            xi.AddChildElement(temp_2);
            temp_29 = new NaElement("snapshot-info");
            temp_2.AddChildElement(temp_29);
            temp_29.AddNewChild("volume-provenance-uuid", volumeUUID);
            return xi;
        }

        /// <summary>
        /// Builds a snapmirror-get-iter request for relationship, transfer and health fields. An
        /// empty uniqueId adds no query, so all relationships are returned. Otherwise uniqueId is
        /// either a relationship-id or three "||"-separated parts: source location, destination
        /// location and relationship type.
        /// </summary>
        public static NaElement GetSnapMirror(string uniqueId="")
        {
            NaElement xi = new NaElement("snapmirror-get-iter");
            NaElement temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            NaElement temp_1 = new NaElement("snapmirror-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("source-location", "<source-location>");
            temp_1.AddNewChild("destination-location", "<destination-location>");
            temp_1.AddNewChild("relationship-type", "<relationship-type>");
            temp_1.AddNewChild("relationship-status", "<relationship-status>");
            temp_1.AddNewChild("is-healthy", "<is-healthy>");
            temp_1.AddNewChild("lag-time", "<lag-time>");
            temp_1.AddNewChild("last-transfer-duration", "<last-transfer-duration>");
            temp_1.AddNewChild("last-transfer-size", "<last-transfer-size>");
            temp_1.AddNewChild("last-transfer-error", "<last-transfer-error>");
            temp_1.AddNewChild("last-transfer-type", "<last-transfer-type>");
            temp_1.AddNewChild("last-transfer-end-timestamp", "<last-transfer-end-timestamp>");
            temp_1.AddNewChild("resync-failed-count", "<resync-failed-count>");
            temp_1.AddNewChild("update-failed-count", "<update-failed-count>");
            temp_1.AddNewChild("unhealthy-reason", "<unhealthy-reason>");
            temp_1.AddNewChild("mirror-state", "<mirror-state>");
            temp_1.AddNewChild("policy-type", "<policy-type>");
            if (uniqueId != "")
            {
                NaElement temp_2 = new NaElement("query");
                xi.AddChildElement(temp_2);
                NaElement temp_3 = new NaElement("snapmirror-info");
                temp_2.AddChildElement(temp_3);
                // For example, "a:v1||b:v1_dst||data_protection" splits into three parts and sets
                // source-location, destination-location and relationship-type. "abc" has no "||",
                // so it yields one part and is sent as relationship-id. Two parts, or four and
                // more, reach the exception.
                string[] uids = uniqueId.Split(new string[] { "||" }, StringSplitOptions.None);
                if (uids.Length == 3)
                {
                    temp_3.AddNewChild("source-location", uids[0]);
                    temp_3.AddNewChild("destination-location", uids[1]);
                    temp_3.AddNewChild("relationship-type", uids[2]);
                }
                else if (uids.Length == 1)
                {
                    temp_3.AddNewChild("relationship-id", uniqueId);
                }
                else
                {
                    // The query element has already been added to xi when this is thrown. The
                    // caller gets no request back, so the partly built element is not returned.
                    throw new ArgumentException("The following unique identifier could not be recognized: " + uniqueId);
                }
            }
            return xi;
        }

        /// <summary>
        /// Builds an aggr-spare-get-iter request for the size fields of spare disks and filters on
        /// original-owner, which defaults to "*". The SpareDisks branch of convertToDictionary sums
        /// four of these sizes and reads num-records.
        /// </summary>
        public static NaElement GetSpareDisks(string name="*")
        {
            NaElement xi;
            NaElement temp;
            NaElement temp_1;
            NaElement temp_2;
            NaElement temp_9;
            xi = new NaElement("aggr-spare-get-iter");
            temp = new NaElement("desired-attributes");
            xi.AddChildElement(temp);
            temp_1 = new NaElement("aggr-spare-disk-info");
            temp.AddChildElement(temp_1);
            temp_1.AddNewChild("total-size", "<total-size>");
            temp_1.AddNewChild("usable-size", "<usable-size>");
            temp_1.AddNewChild("local-usable-data-size", "<local-usable-data-size>");
            temp_1.AddNewChild("local-usable-data1-size", "<local-usable-data1-size>");
            temp_1.AddNewChild("local-usable-data2-size", "<local-usable-data2-size>");
            temp_1.AddNewChild("local-usable-root-size", "<local-usable-root-size>");
            temp_2 = new NaElement("query");
            xi.AddChildElement(temp_2);
            temp_9 = new NaElement("aggr-spare-disk-info");
            temp_2.AddChildElement(temp_9);
            temp_9.AddNewChild("original-owner", name);
            return xi;
        }

        public static NaElement GetNicInfo(string uuid="*")
        {
            // The id should contain three ':'-separated parts; with fewer, every port of the
            // node is matched. Only the first part (node) and the third part (port) are
            // used. For example, "n1:x:e0a" queries node n1, port e0a.
            string[] ids = uuid.Split(':');
            // desired-attributes is left empty, so no field list is given. The NicInfo branch of
            // convertToDictionary copies every field of the first net-port-info it finds.
            NaElement xi;
            NaElement temp_1;
            NaElement temp_3;
            xi = new NaElement("net-port-get-iter");
            xi.AddNewChild("desired-attributes", "");
            temp_1 = new NaElement("query");
            xi.AddChildElement(temp_1);
            temp_3 = new NaElement("net-port-info");
            temp_1.AddChildElement(temp_3);
            // ids[0] is always present, because Split returns at least one element. An id with no
            // ':' is therefore used whole as the node name.
            temp_3.AddNewChild("node", ids[0]);
            temp_3.AddNewChild("port", ids.Length > 2 ? ids[2] : "*");
            return xi;
        }


        /// <summary>
        /// Flattens a reply into string pairs, in the way selected by selector. Some branches copy
        /// element names and contents. Some build lookup maps from identifiers to uuids. The
        /// Snapshot and SpareDisks branches compute totals. Dictionary.Add throws ArgumentException
        /// on a repeated key, so only the branches that check ContainsKey first tolerate
        /// duplicates. In those branches the first value wins. The uuid parameter is not read.
        /// </summary>
        public static Dictionary<string, string> convertToDictionary(NaElement xml, CounterClass selector, string uuid = null)
        {
            NaElement aggregate;
            NaElement details;
            NaElement xi;
            NaElement xi_1;
            NaElement femalephysicalpack;
            NaElement lun;
            NaElement nic;
            NaElement nicinfo;
            NaElement version;
            NaElement xi_2;
            NaElement netinterfaceinfo;

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            switch (selector)
            {
                case CounterClass.Version:
                    // Adds the version string first. Each child of
                    // version-tuple/system-version-tuple is then added under its own element name.
                    dictionary.Add("version", xml.GetChildByName("version").GetContent());
                    version = xml.GetChildByName("version-tuple");
                    xi_2 = version.GetChildByName("system-version-tuple");
                    IEnumerator<NaElement> enumerator = xi_2.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        dictionary.Add(femalephysicalpack.GetName(), femalephysicalpack.GetContent());
                    }
                    break;
                case CounterClass.API:
                    // Copies every direct child of the reply as name and content. Nested children
                    // are stored as their container's content.
                    enumerator = xml.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        dictionary.Add(femalephysicalpack.GetName(), femalephysicalpack.GetContent());
                    }
                    break;
                case CounterClass.Instance:
                    // Reads only the instance-data child returned by GetChildByName. The reply is
                    // built for one instance-uuid, so there is normally only one. Each counter
                    // becomes a name and value pair. A counter name that repeats keeps its first
                    // value.
                    NaElement instances = xml.GetChildByName("instances");
                    NaElement instance_data = instances.GetChildByName("instance-data");
                    NaElement counters = instance_data.GetChildByName("counters");
                    enumerator = counters.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        if (!dictionary.ContainsKey(femalephysicalpack.GetChildContent("name")))
                        {
                            dictionary.Add(femalephysicalpack.GetChildContent("name"), femalephysicalpack.GetChildContent("value"));
                        }
                    }
                    break;
                case CounterClass.Generic:
                    // Maps each instance name to its uuid, reading the two fields that ListPerfObj
                    // asks for. When two instances share a name, the first uuid is kept.
                    NaElement list = xml.GetChildByName("attributes-list");
                    enumerator = list.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        if (list != null && !dictionary.ContainsKey(femalephysicalpack.GetChildContent("name")))
                        {
                            dictionary.Add(femalephysicalpack.GetChildContent("name"), femalephysicalpack.GetChildContent("uuid"));
                        }
                    }
                    break;
                case CounterClass.Nic:
                    // The key is the part of the uuid before the first ':' followed by ':' and the
                    // instance name. For example, uuid "n1:k:e0a" and name "e0a" give the key
                    // "n1:e0a" with the full uuid as its value.
                    nic = xml.GetChildByName("attributes-list");
                    enumerator = nic.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        if (!dictionary.ContainsKey(femalephysicalpack.GetChildContent("name")))
                        {
                            string uid = femalephysicalpack.GetChildContent("uuid");
                            dictionary.Add(uid.Split(':')[0] + ":" + femalephysicalpack.GetChildContent("name"), uid);
                        }
                    }
                    break;
                case CounterClass.NicInfo:
                    // Only the first net-port-info under attributes-list is read. With several
                    // matching ports, the others are ignored.
                    nicinfo = xml.GetChildByName("attributes-list");
                    xi = nicinfo.GetChildByName("net-port-info");
                    enumerator = xi.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        dictionary.Add(femalephysicalpack.GetName(), femalephysicalpack.GetContent());
                    }
                    break;
                case CounterClass.Details:
                    // Flattens each record to at most two levels. A leaf child is added under its
                    // name. For a child that has children, each grandchild is added under the
                    // grandchild's name, with deeper levels stored as content. A name that repeats
                    // within or across records keeps its first value, so with several records the
                    // first record dominates.
                    details = xml.GetChildByName("attributes-list");
                    enumerator = details.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        IEnumerator<NaElement> enumerator_1 = femalephysicalpack.GetChildren().GetEnumerator();
                        while (enumerator_1.MoveNext())
                        {
                            NaElement xi_3 = enumerator_1.Current;
                            if (xi_3.HasChildren())
                            {
                                IEnumerator<NaElement> enumerator_2 = xi_3.GetChildren().GetEnumerator();
                                while (enumerator_2.MoveNext())
                                {
                                    NaElement xi_4 = enumerator_2.Current;
                                    if (!dictionary.ContainsKey(xi_4.GetName()))
                                    {
                                        dictionary.Add(xi_4.GetName(), xi_4.GetContent());
                                    }
                                }
                            }
                            else
                            {
                                if (!dictionary.ContainsKey(xi_3.GetName()))
                                {
                                    dictionary.Add(xi_3.GetName(), xi_3.GetContent());
                                }
                            }
                        }
                    }
                    break;
                case CounterClass.Aggregate:
                    // Reads only the first aggr-attributes record. Each child group's children are
                    // added by name, without a duplicate check. The same leaf name in two groups
                    // would throw.
                    aggregate = xml.GetChildByName("attributes-list");
                    xi_1 = aggregate.GetChildByName("aggr-attributes");
                    IEnumerator<NaElement> enumerator_3 = xi_1.GetChildren().GetEnumerator();
                    while (enumerator_3.MoveNext())
                    {
                        femalephysicalpack = enumerator_3.Current;
                        IEnumerator<NaElement> enumerator_4 = femalephysicalpack.GetChildren().GetEnumerator();
                        while (enumerator_4.MoveNext())
                        {
                            NaElement xi_5 = enumerator_4.Current;
                            dictionary.Add(xi_5.GetName(), xi_5.GetContent());
                        }
                    }
                    break;
                case CounterClass.Volume:
                    // Maps "owning-vserver:volume-name" to the volume's instance-uuid. For
                    // example, vserver "svm1" and volume "data" give "svm1:data". Records with a
                    // null or empty uuid are skipped. A key that repeats keeps its first uuid.
                    NaElement volume = xml.GetChildByName("attributes-list");
                    enumerator = volume.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        string volumename = femalephysicalpack.GetChildByName("volume-id-attributes").GetChildContent("name");
                        string owningvserer = femalephysicalpack.GetChildByName("volume-id-attributes").GetChildContent("owning-vserver-name");
                        string uuidx = femalephysicalpack.GetChildByName("volume-id-attributes").GetChildContent("instance-uuid");
                        string key = owningvserer + ":" + volumename;
                        if (!dictionary.ContainsKey(key) && uuidx?.Length > 0)
                        {
                            dictionary.Add(key, uuidx);
                        }
                    }
                    break;
                case CounterClass.Lun:
                    // Maps each LUN path to its uuid. There is no duplicate check here, so a
                    // repeated path would throw.
                    lun = xml.GetChildByName("attributes-list");
                    enumerator = lun.GetChildren().GetEnumerator();
                    while(enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        string luname = femalephysicalpack.GetChildContent("path");
                        string speceial_uuid = femalephysicalpack.GetChildContent("uuid");
                        dictionary.Add(luname, speceial_uuid);
                    }                    
                    break;
                case CounterClass.Snapshot:
                    // Totals the snapshot sizes, counts snapshots whose busy field is exactly
                    // "true", and collects access times. The access times are read as Unix seconds
                    // and converted with Utils.FromUnixTime. count comes from the number of
                    // children, so it is 0 when attributes-list is missing.
                    ulong size = 0;
                    List<DateTime> times = new List<DateTime>();
                    int busy = 0;
                    NaElement snapshot = xml.GetChildByName("attributes-list");
                    int count = (snapshot != null) ? snapshot.GetChildren().Count : 0;
                    if (snapshot != null)
                    {
                        IEnumerator<NaElement> enumerator_33 = snapshot.GetChildren().GetEnumerator();
                        while (enumerator_33.MoveNext())
                        {
                            NaElement temp = enumerator_33.Current;
                            if (temp.GetChildContent("busy").Equals("true"))
                            {
                                busy++;
                            }
                            // Convert.ToUInt64 and Convert.ToInt64 throw FormatException on text
                            // that is not a number. total is summed into an unsigned 64-bit value.
                            size += Convert.ToUInt64(temp.GetChildContent("total"));
                            DateTime date = Utils.FromUnixTime(Convert.ToInt64(temp.GetChildContent("access-time")));
                            times.Add(date);
                        }
                    }
                    DateTime now = DateTime.Now.ToUniversalTime();
                    TimeSpan age = TimeSpan.Zero;
                    TimeSpan ageToday = TimeSpan.Zero;
                    // latest measures from the newest access time (Max) and oldest from the
                    // earliest (Min). Both stay zero when there are no snapshots, so an empty
                    // volume reports "0" for each.
                    if (times.Count > 0)
                    {
                        age = now.Subtract(times.Max());
                        ageToday = now.Subtract(times.Min());
                    }
                    // Whole hours are computed as Hours plus Days×24, and minutes are dropped. For
                    // example, an age of 2 days 5 hours 40 minutes gives 53.
                    dictionary.Add("oldest", (ageToday.Hours + ageToday.Days * 24).ToString());
                    dictionary.Add("latest", (age.Hours + age.Days * 24).ToString());
                    dictionary.Add("total_bytes", size.ToString());
                    dictionary.Add("busy", busy.ToString());
                    dictionary.Add("count_snapshots", count.ToString());
                    break;
                case CounterClass.SpareDisks:
                    ulong sizep = 0;
                    // num-records is parsed as the spare disk count. A null value parses to 0, so
                    // a reply without it takes the zero branch.
                    int count_p = Convert.ToInt32(xml.GetChildContent("num-records"));
                    if (count_p > 0)
                    {
                        // Each spare disk adds usable-size plus the three local-usable-data sizes
                        // to sizep. local-usable-root-size is requested but not summed. For
                        // example, one disk with 100, 40, 30 and 30 gives 200. A missing field
                        // adds 0.
                        IEnumerator<NaElement> enumerator_6 = xml.GetChildByName("attributes-list").GetChildren().GetEnumerator();
                        while (enumerator_6.MoveNext())
                        {
                            NaElement parts = enumerator_6.Current;
                            sizep += Convert.ToUInt64(parts.GetChildContent("usable-size"));
                            sizep += Convert.ToUInt64(parts.GetChildContent("local-usable-data-size"));
                            sizep += Convert.ToUInt64(parts.GetChildContent("local-usable-data1-size"));
                            sizep += Convert.ToUInt64(parts.GetChildContent("local-usable-data2-size"));
                        }
                        dictionary.Add("spare_size_useable", sizep.ToString());
                        // count_spare_disks is the reported num-records, not a count of the
                        // elements read.
                        dictionary.Add("count_spare_disks", count_p.ToString());
                    }
                    else
                    {
                        dictionary.Add("spare_size_useable", "0");
                        dictionary.Add("count_spare_disks", "0");
                    }
                    break;
                case CounterClass.NetInterfacesInfo:
                    // Copies every field of the first net-interface-info. For data-protocols, the
                    // container's content is stored under "data-protocols", not each data-protocol
                    // separately.
                    netinterfaceinfo = xml.GetChildByName("attributes-list").GetChildByName("net-interface-info");
                    enumerator = netinterfaceinfo.GetChildren().GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        femalephysicalpack = enumerator.Current;
                        dictionary.Add(femalephysicalpack.GetName(), femalephysicalpack.GetContent());
                    }
                    break;
            }
            return dictionary;
        }        
    }
}
