using System;
using System.Globalization;
using System.Xml;

namespace Lordalix.Xml
{
  public class Result
  {
    #region Definitions (Public)

    /// <summary>
    /// Channel number; used when no channel name was given.
    /// </summary>
    public int ChannelId { get; private set; }

    public string Channel { get; private set; }

    public double Value { get; private set; }

    public bool Float { get; private set; }

    public UnitType Unit { get; set; }

    public string CustomUnit { get; set; }

    public ModeType Mode { get; set; }

    public DecimalModeType DecimalMode { get; set; }

    public SizeType VolumeSize { get; set; }

    public string ValueLookup { get; set; }

    public bool LimitMode { get; set; }

    public double? LimitMinWarning { get; set; }

    public double? LimitMinError { get; set; }

    public DateTime? Time { get; set; }

    #endregion Definitions (Public)

    #region Constructor

    public Result(int channel, long value) : this(null, value, false) { ChannelId = channel; longValue = value; }

    public Result(int channel, double value) : this(null, value, true) { ChannelId = channel; }

    public Result(string channel, long value) : this(channel, value, false) { longValue = value; }

    public Result(string channel, double value) : this(channel, value, true) { }

    // kept exact: a double holds integers only up to 2^53
    private readonly long longValue;

    private Result(string channel, double value, bool isFloat)
    {
      Channel = channel;
      Value = value;
      Float = isFloat;
    }

    #endregion Constructor

    #region Methods (Public)

    /// <summary>
    /// Writes one result element. Options left at Undefined, null or false are not written.
    /// </summary>
    public void Print(XmlWriter xw)
    {
      xw.WriteStartElement("result");
      if (Channel is null)
      {
        xw.WriteElementString("channelid", ChannelId.ToString(CultureInfo.InvariantCulture));
      }
      else
      {
        xw.WriteElementString("channel", Channel);
      }
      xw.WriteElementString("value", Float ? Value.ToString("R", CultureInfo.InvariantCulture) : longValue.ToString(CultureInfo.InvariantCulture));
      xw.WriteElementString("float", Float ? "1" : "0");
      if (Unit != UnitType.Undefined) { xw.WriteElementString("unit", Unit.ToString()); }
      if (CustomUnit != null) { xw.WriteElementString("customunit", CustomUnit); }
      if (Mode != ModeType.Undefined) { xw.WriteElementString("mode", Mode.ToString()); }
      if (DecimalMode != DecimalModeType.Undefined) { xw.WriteElementString("decimalmode", DecimalMode.ToString()); }
      if (VolumeSize != SizeType.Undefined) { xw.WriteElementString("volumesize", VolumeSize.ToString()); }
      if (ValueLookup != null) { xw.WriteElementString("valuelookup", ValueLookup); }
      if (LimitMode) { xw.WriteElementString("limitmode", "1"); }
      if (LimitMinWarning.HasValue) { xw.WriteElementString("limitminwarning", LimitMinWarning.Value.ToString(CultureInfo.InvariantCulture)); }
      if (LimitMinError.HasValue) { xw.WriteElementString("limitminerror", LimitMinError.Value.ToString(CultureInfo.InvariantCulture)); }
      if (Time.HasValue) { xw.WriteElementString("time", Time.Value.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture)); }
      xw.WriteEndElement();
    }

    #endregion Methods (Public)
  }
}
