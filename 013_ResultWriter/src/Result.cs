using System.Xml;
using System;
using System.Globalization;

namespace ResultWriter
{
    /// <summary>
    /// Represents a single result channel with its type, state, value and output.
    /// </summary>
    public class Result
    {

        /// <summary>
        /// Fixed culture so decimal values always print with a period separator, whatever the
        /// machine's locale is.
        /// </summary>
        private static CultureInfo cult = new CultureInfo("en-US");

        /// <summary>
        /// Gets the channel identifier.
        /// </summary>
        public int ChannelId { get; private set; }

        /// <summary>
        /// Gets the name of the channel.
        /// </summary>
        public string ChannelName { get; private set; }

        /// <summary>
        /// Gets or sets the state of the channel.
        /// </summary>
        public ResultState State { get; set; }

        /// <summary>
        /// Gets or sets the type of the channel.
        /// </summary>
        public ResultType Type { get; set; }

        /// <summary>
        /// Gets or sets the value of an integer based channel.
        /// </summary>
        public int ValueI { get; set; }

        /// <summary>
        /// Gets or sets the value of a float based channel.
        /// </summary>
        public double ValueF { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ResultWriter.Result"/> has changed.
        /// </summary>
        /// <value><c>true</c> if has changed; otherwise, <c>false</c>.</value>
        public bool HasChanged { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResultWriter.Result"/> class.
        /// </summary>
        public Result()
        {
            HasChanged = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResultWriter.Result"/> class.
        /// If this initializer is used, no id has to be provided on the sensor.
        /// </summary>
        /// <param name="channelName">The name of the channel</param>
        public Result(String channelName) : this()
        {
            ChannelName = channelName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResultWriter.Result"/> class.
        /// </summary>
        /// <param name="channelId">The id of the channel</param>
        public Result(int channelId) : this()
        {
            ChannelId = channelId;
        }


        /// <summary>
        /// Appends the result as XML to the provided document root element.
        /// </summary>
        /// <param name="root">The root element of the result set.</param>
        internal void appendTo(XmlElement root)
        {
            var r = root.OwnerDocument.CreateElement("result");
            root.AppendChild(r);

            // A non-empty name takes precedence: ChannelId is written only when no name was given,
            // so a name-constructed result never emits an id.
            if (string.IsNullOrEmpty(this.ChannelName))
            {
                var id = root.OwnerDocument.CreateElement("ChannelId");
                r.AppendChild(id);
                id.InnerText = ChannelId.ToString();
            }
            else
            {
                var c = root.OwnerDocument.CreateElement("Channel");
                r.AppendChild(c);
                c.InnerText = ChannelName;
            }

            // Only Warning adds a flag here; Error is handled at set level, where it suppresses
            // all result elements.
            if (this.State == ResultState.Warning)
            {
                var w = root.OwnerDocument.CreateElement("warning");
                r.AppendChild(w);
                w.InnerText = "1";
            }

            // Value is appended before float and mode so element order stays fixed, and its text
            // is filled in at the end once the type is known.
            var val = root.OwnerDocument.CreateElement("Value");
            r.AppendChild(val);

            var flt = root.OwnerDocument.CreateElement("float");
            r.AppendChild(flt);
            // Counter is not Float, so a counter reports "0" here and its value is filled in as an
            // integer below.
            flt.InnerText = this.Type == ResultType.Float ? "1" : "0";

            var mode = root.OwnerDocument.CreateElement("mode");
            r.AppendChild(mode);
            // Counter channels report the difference between readings; Integer and Float report
            // the absolute reading.
            mode.InnerText = this.Type == ResultType.Counter ? "Difference" : "Absolute";

            if (this.HasChanged)
            {
                var chng = root.OwnerDocument.CreateElement("notifyChanged");
                r.AppendChild(chng);
                chng.InnerText = "true";
            }

            // Integer and Counter return early; ToString uses the current culture, which does not
            // matter for whole numbers without group separators.
            if (this.Type == ResultType.Integer || this.Type == ResultType.Counter)
            {
                val.InnerText = ValueI.ToString();
                return;
            }

            // Float values use the fixed culture so the separator is always a period.
            if (this.Type == ResultType.Float)
            {
            	val.InnerText = ValueF.ToString(cult);
            }
        }

    }
}
