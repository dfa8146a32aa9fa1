/*
 * TaskInfo is a single protobuf-net contract of six required uint fields, tags 1 to 6, encoded as
 * plain varints. Because every field is required, each is written on serialization even when its
 * value is 0. A serialized TaskInfo therefore carries all six keys.
 */
using System;
using ProtoBuf;

namespace commonproto
{
  [global::System.Serializable, ProtoContract(Name = @"TaskInfo")]
  public class TaskInfo : IExtensible
  {
    public TaskInfo() {}
    
    private uint _taskid;
    [ProtoMember(1, IsRequired = true, Name = @"taskid", DataFormat = DataFormat.TwosComplement)]
    public uint taskid
    {
      get { return _taskid; }
      set { _taskid = value; }
    }
    /// <summary>
    /// TwosComplement on a uint writes the unsigned value as a plain varint: 1 fits in one byte,
    /// while 300 encodes as AC 02.
    /// </summary>
    private uint _tasktm;
    [ProtoMember(2, IsRequired = true, Name = @"tasktm", DataFormat = DataFormat.TwosComplement)]
    public uint tasktm
    {
      get { return _tasktm; }
      set { _tasktm = value; }
    }
    private uint _taskType;
    [ProtoMember(3, IsRequired = true, Name = @"taskType", DataFormat = DataFormat.TwosComplement)]
    public uint taskType
    {
      get { return _taskType; }
      set { _taskType = value; }
    }
    private uint _taskStep;
    [ProtoMember(4, IsRequired = true, Name = @"taskStep", DataFormat = DataFormat.TwosComplement)]
    public uint taskStep
    {
      get { return _taskStep; }
      set { _taskStep = value; }
    }
    private uint _taskStatus;
    [ProtoMember(5, IsRequired = true, Name = @"taskStatus", DataFormat = DataFormat.TwosComplement)]
    public uint taskStatus
    {
      get { return _taskStatus; }
      set { _taskStatus = value; }
    }
    private uint _stepCompleteTime;
    [ProtoMember(6, IsRequired = true, Name = @"stepCompleteTime", DataFormat = DataFormat.TwosComplement)]
    public uint stepCompleteTime
    {
      get { return _stepCompleteTime; }
      set { _stepCompleteTime = value; }
    }
    /// <summary>
    /// Created only when protobuf-net asks with createIfMissing true, such as when it meets a field
    /// number not declared above.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
