namespace SnapDrive.Pelnetia.Interfaces
{
  using System.Diagnostics;
  using System.Xml.Serialization;
  using System.ServiceModel;
  using System.CodeDom.Compiler;

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupVersionIterEndResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    #endregion

    public SDDatasetBackupVersionIterEndResponse()
    {
    }

    /// <summary>Initializes SDDatasetBackupVersionIterEndResponse</summary>
/// <param name="Message">Message</param>
    public SDDatasetBackupVersionIterEndResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message)
    {
      this.Message = Message;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterNext", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupVersionIterNextRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string Tag;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int Maximum;
    #endregion

    public SDDatasetBackupVersionIterNextRequest()
    {
    }

    /// <summary>Initializes SDDatasetBackupVersionIterNextRequest</summary>
    /// <param name="Tag">Tag</param>
    /// <param name="Maximum">Maximum</param>
    public SDDatasetBackupVersionIterNextRequest(string Tag, int Maximum)
    {
      this.Tag = Tag;
      this.Maximum = Maximum;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterNextResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupVersionIterNextResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.BackupVersionInfo[] BackupVersions;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public int Records;
    #endregion

    public SDDatasetBackupVersionIterNextResponse()
    {
    }

    /// <summary>Initializes SDDatasetBackupVersionIterNextResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="BackupVersions">BackupVersions</param>
    /// <param name="Records">Records</param>
    public SDDatasetBackupVersionIterNextResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.BackupVersionInfo[] BackupVersions, int Records)
    {
      this.Message = Message;
      this.BackupVersions = BackupVersions;
      this.Records = Records;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupVersionIterStartRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int BackupVersion;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public int BackupId;
    #endregion

    public SDDatasetBackupVersionIterStartRequest()
    {
    }

    /// <summary>Initializes SDDatasetBackupVersionIterStartRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="BackupVersion">BackupVersion</param>
    /// <param name="BackupId">BackupId</param>
    public SDDatasetBackupVersionIterStartRequest(string DatasetName, int BackupVersion, int BackupId)
    {
      this.DatasetName = DatasetName;
      this.BackupVersion = BackupVersion;
      this.BackupId = BackupId;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupVersionIterStartResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int MemberCount;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    [XmlElementAttribute(IsNullable=true)]
    public string Tag;
    #endregion

    public SDDatasetBackupVersionIterStartResponse()
    {
    }

    /// <summary>Initializes SDDatasetBackupVersionIterStartResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="MemberCount">MemberCount</param>
    /// <param name="Tag">Tag</param>
    public SDDatasetBackupVersionIterStartResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, int MemberCount, string Tag)
    {
      this.Message = Message;
      this.MemberCount = MemberCount;
      this.Tag = Tag;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterEndRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string Tag;
    #endregion

    public SDDatasetMemberIterEndRequest()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterEndRequest</summary>
    /// <param name="Tag">Tag</param>
    public SDDatasetMemberIterEndRequest(string Tag)
    {
      this.Tag = Tag;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterEndResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    #endregion

    public SDDatasetMemberIterEndResponse()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterEndResponse</summary>
/// <param name="Message">Message</param>
    public SDDatasetMemberIterEndResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message)
    {
      this.Message = Message;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterNext", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterNextRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string Tag;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int Maximum;
    #endregion

    public SDDatasetMemberIterNextRequest()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterNextRequest</summary>
    /// <param name="Tag">Tag</param>
    /// <param name="Maximum">Maximum</param>
    public SDDatasetMemberIterNextRequest(string Tag, int Maximum)
    {
      this.Tag = Tag;
      this.Maximum = Maximum;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterNextResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterNextResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.DatasetMemberInfo[] MemberInfo;
    #endregion

    public SDDatasetMemberIterNextResponse()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterNextResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="MemberInfo">MemberInfo</param>
    public SDDatasetMemberIterNextResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.DatasetMemberInfo[] MemberInfo)
    {
      this.Message = Message;
      this.MemberInfo = MemberInfo;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterStartRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    #endregion

    public SDDatasetMemberIterStartRequest()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterStartRequest</summary>
/// <param name="DatasetName">DatasetName</param>
    public SDDatasetMemberIterStartRequest(string DatasetName)
    {
      this.DatasetName = DatasetName;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberIterStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberIterStartResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int MemberCount;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    [XmlElementAttribute(IsNullable=true)]
    public string Tag;
    #endregion

    public SDDatasetMemberIterStartResponse()
    {
    }

    /// <summary>Initializes SDDatasetMemberIterStartResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="MemberCount">MemberCount</param>
    /// <param name="Tag">Tag</param>
    public SDDatasetMemberIterStartResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, int MemberCount, string Tag)
    {
      this.Message = Message;
      this.MemberCount = MemberCount;
      this.Tag = Tag;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupConnectRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int BackupVersion;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public int BackupId;
    [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SnapshotLocator[] PrimarySnapshots;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
    [XmlArrayAttribute(IsNullable=true)]
    [XmlArrayItemAttribute(IsNullable=false)]
    public SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] StorageResourceMappings;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=5)]
    [XmlElementAttribute(IsNullable=true)]
    public string PrefixForVolumeCloneName;
    #endregion

    public SDDatasetBackupConnectRequest()
    {
    }

    /// <summary>Initializes SDDatasetBackupConnectRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="BackupVersion">BackupVersion</param>
    /// <param name="BackupId">BackupId</param>
    /// <param name="PrimarySnapshots">PrimarySnapshots</param>
    /// <param name="StorageResourceMappings">StorageResourceMappings</param>
    /// <param name="PrefixForVolumeCloneName">PrefixForVolumeCloneName</param>
    public SDDatasetBackupConnectRequest(string DatasetName, int BackupVersion, int BackupId, SnapDrive.Pelnetia.Interfaces.SnapshotLocator[] PrimarySnapshots, SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] StorageResourceMappings, string PrefixForVolumeCloneName)
    {
      this.DatasetName = DatasetName;
      this.BackupVersion = BackupVersion;
      this.BackupId = BackupId;
      this.PrimarySnapshots = PrimarySnapshots;
      this.StorageResourceMappings = StorageResourceMappings;
      this.PrefixForVolumeCloneName = PrefixForVolumeCloneName;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetBackupConnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetBackupConnectResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [XmlArrayAttribute(IsNullable=true)]
    [XmlArrayItemAttribute(IsNullable=false)]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] ConnectedStorageResources;
    #endregion

    public SDDatasetBackupConnectResponse()
    {
    }

    /// <summary>Initializes SDDatasetBackupConnectResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="ConnectedStorageResources">ConnectedStorageResources</param>
    public SDDatasetBackupConnectResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] ConnectedStorageResources)
    {
      this.Message = Message;
      this.ConnectedStorageResources = ConnectedStorageResources;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetVSSBackupPrepare", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetVSSBackupPrepareRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int BackupVersion;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public string NodeNameOrId;
    [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] AccessPointList;
    #endregion

    public SDDatasetVSSBackupPrepareRequest()
    {
    }

    /// <summary>Initializes SDDatasetVSSBackupPrepareRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="BackupVersion">BackupVersion</param>
    /// <param name="NodeNameOrId">NodeNameOrId</param>
    /// <param name="AccessPointList">AccessPointList</param>
    public SDDatasetVSSBackupPrepareRequest(string DatasetName, int BackupVersion, string NodeNameOrId, SnapDrive.Pelnetia.Interfaces.SDStorageResource[] AccessPointList)
    {
      this.DatasetName = DatasetName;
      this.BackupVersion = BackupVersion;
      this.NodeNameOrId = NodeNameOrId;
      this.AccessPointList = AccessPointList;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetVSSBackupPrepareResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetVSSBackupPrepareResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    #endregion

    public SDDatasetVSSBackupPrepareResponse()
    {
    }

    /// <summary>Initializes SDDatasetVSSBackupPrepareResponse</summary>
/// <param name="Message">Message</param>
    public SDDatasetVSSBackupPrepareResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message)
    {
      this.Message = Message;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetProtect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetProtectRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public bool Protect;
    #endregion

    public SDDatasetProtectRequest()
    {
    }

    /// <summary>Initializes SDDatasetProtectRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="Protect">Protect</param>
    public SDDatasetProtectRequest(string DatasetName, bool Protect)
    {
      this.DatasetName = DatasetName;
      this.Protect = Protect;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetProtectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetProtectResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    #endregion

    public SDDatasetProtectResponse()
    {
    }

    /// <summary>Initializes SDDatasetProtectResponse</summary>
/// <param name="Message">Message</param>
    public SDDatasetProtectResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message)
    {
      this.Message = Message;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberRemove", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberRemoveRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] DatasetAccessPoints;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.FileSystemType? FileSystemType;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
    [XmlElementAttribute(IsNullable=true)]
    public string VolumeManagerType;
    #endregion

    public SDDatasetMemberRemoveRequest()
    {
    }

    /// <summary>Initializes SDDatasetMemberRemoveRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="DatasetAccessPoints">DatasetAccessPoints</param>
    /// <param name="FileSystemType">FileSystemType</param>
    /// <param name="VolumeManagerType">VolumeManagerType</param>
    public SDDatasetMemberRemoveRequest(string DatasetName, SnapDrive.Pelnetia.Interfaces.SDStorageResource[] DatasetAccessPoints, SnapDrive.Pelnetia.Interfaces.FileSystemType? FileSystemType, string VolumeManagerType)
    {
      this.DatasetName = DatasetName;
      this.DatasetAccessPoints = DatasetAccessPoints;
      this.FileSystemType = FileSystemType;
      this.VolumeManagerType = VolumeManagerType;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetMemberRemoveResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetMemberRemoveResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    #endregion

    public SDDatasetMemberRemoveResponse()
    {
    }

    /// <summary>Initializes SDDatasetMemberRemoveResponse</summary>
/// <param name="Message">Message</param>
    public SDDatasetMemberRemoveResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message)
    {
      this.Message = Message;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetRestore", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetRestoreRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int BackupVersion;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public int BackupId;
    [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SnapshotLocator[] PrimarySnapshots;
    [XmlArrayAttribute(IsNullable=true)]
    [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0", IsNullable=false)]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
    public SnapDrive.Pelnetia.Interfaces.AccessPointSpecification[] AccessPoints;
    #endregion

    public SDDatasetRestoreRequest()
    {
    }

    /// <summary>Initializes SDDatasetRestoreRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="BackupVersion">BackupVersion</param>
    /// <param name="BackupId">BackupId</param>
    /// <param name="PrimarySnapshots">PrimarySnapshots</param>
    /// <param name="AccessPoints">AccessPoints</param>
    public SDDatasetRestoreRequest(string DatasetName, int BackupVersion, int BackupId, SnapDrive.Pelnetia.Interfaces.SnapshotLocator[] PrimarySnapshots, SnapDrive.Pelnetia.Interfaces.AccessPointSpecification[] AccessPoints)
    {
      this.DatasetName = DatasetName;
      this.BackupVersion = BackupVersion;
      this.BackupId = BackupId;
      this.PrimarySnapshots = PrimarySnapshots;
      this.AccessPoints = AccessPoints;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetRestoreResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetRestoreResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlElementAttribute(IsNullable=true)]
    public string JobId;
    #endregion

    public SDDatasetRestoreResponse()
    {
    }

    /// <summary>Initializes SDDatasetRestoreResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="JobId">JobId</param>
    public SDDatasetRestoreResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, string JobId)
    {
      this.Message = Message;
      this.JobId = JobId;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetRestoreNewPath", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetRestoreNewPathRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string DatasetName;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    public int BackupVersion;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
    public int BackupId;
    [XmlArrayItemAttribute(IsNullable=false)]
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
    [XmlArrayAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.RestoreNewPathParam[] RestoreNewPathParams;
    #endregion

    public SDDatasetRestoreNewPathRequest()
    {
    }

    /// <summary>Initializes SDDatasetRestoreNewPathRequest</summary>
    /// <param name="DatasetName">DatasetName</param>
    /// <param name="BackupVersion">BackupVersion</param>
    /// <param name="BackupId">BackupId</param>
    /// <param name="RestoreNewPathParams">RestoreNewPathParams</param>
    public SDDatasetRestoreNewPathRequest(string DatasetName, int BackupVersion, int BackupId, SnapDrive.Pelnetia.Interfaces.RestoreNewPathParam[] RestoreNewPathParams)
    {
      this.DatasetName = DatasetName;
      this.BackupVersion = BackupVersion;
      this.BackupId = BackupId;
      this.RestoreNewPathParams = RestoreNewPathParams;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetRestoreNewPathResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetRestoreNewPathResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlElementAttribute(IsNullable=true)]
    public string JobId;
    #endregion

    public SDDatasetRestoreNewPathResponse()
    {
    }

    /// <summary>Initializes SDDatasetRestoreNewPathResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="JobId">JobId</param>
    public SDDatasetRestoreNewPathResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, string JobId)
    {
      this.Message = Message;
      this.JobId = JobId;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetJobResult", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetJobResultRequest
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public string JobId;
    #endregion

    public SDDatasetJobResultRequest()
    {
    }

    /// <summary>Initializes SDDatasetJobResultRequest</summary>
/// <param name="JobId">JobId</param>
    public SDDatasetJobResultRequest(string JobId)
    {
      this.JobId = JobId;
    }
  }

  ///<summary>This class is part of the service contract between the SnapDrive service and its remote consumers.</summary>
  [MessageContractAttribute(WrapperName="SDDatasetJobResultResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
  [DebuggerStepThroughAttribute()]
  [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class SDDatasetJobResultResponse
  {
    #region Message body members
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
    [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
    [XmlElementAttribute(IsNullable=true)]
    public SnapDrive.Pelnetia.Interfaces.JobResult ResultData;
    #endregion

    public SDDatasetJobResultResponse()
    {
    }

    /// <summary>Initializes SDDatasetJobResultResponse</summary>
    /// <param name="Message">Message</param>
    /// <param name="ResultData">ResultData</param>
    public SDDatasetJobResultResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.JobResult ResultData)
    {
      this.Message = Message;
      this.ResultData = ResultData;
    }
  }
}
