using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace ResultWriter
{
    /// <summary>
    /// A collection of results.
    /// </summary>
    public class XmlResultSet
    {
        #region Private variables -----------------------------------------------------------------------

        /// <summary>
        /// A collection of results.
        /// </summary>
        private IList<Result> _results = new List<Result>();

        /// <summary>
        /// The message returned. Usually used to provide additional information
        /// for the reason of a warning or an error.
        /// </summary>
        private string _message = "Ok";

        #endregion Private variables --------------------------------------------------------------------

        /// <summary>
        /// The "normal" message.
        /// </summary>
        public const string OKMessage = "Ok";

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
            }
        }


        /// <summary>
        /// Gets the state of the result set. If any result has an error state, this error state is reflected. 
        /// Else if any result has a warning state, this warning state is reflected. 
        /// Othersie the state is Ok.
        /// </summary>
        public ResultState State
        {
            // Error wins immediately over any later warning; an empty set yields Ok. Example: Ok,
            // Warning, Error gives Error.
            get {
                var state = ResultState.Ok;
                foreach(Result r in _results) {
                    if(r.State == ResultState.Error) return ResultState.Error;
                    if(r.State == ResultState.Warning) state = ResultState.Warning;
                }
                return state;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance should trigger a monitoring change notification.
        /// </summary>
        /// <value><c>true</c> if trigger change; otherwise, <c>false</c>.</value>
        public bool TriggerChange { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has changed.
        /// </summary>
        /// <value><c>true</c> if this instance has changed; otherwise, <c>false</c>.</value>
        public bool HasChanged { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResultWriter.XmlResultSet"/> class.
        /// </summary>
        public XmlResultSet()
        {
            _message = OKMessage;
            HasChanged = false;
            TriggerChange = false;
        }

        /// <summary>
        /// Adds the result entity to the result set.
        /// </summary>
        /// <param name="item">The result entity to add.</param>
        public void Add(Result item) {
            _results.Add(item);
        }

        /// <summary>
        /// Prints this result set in XML format to the console.
        /// If any error occurs, no <C>&lt;result&gt;</C>-elements 
        /// are produced, but an <C>&lt;error&gt;</C>-element is produced.
        /// </summary>
        public void print() {
            // provide trigger attribute to first entry
            if (_results.Count > 0) {
                // The set-level change flag is copied onto the first result only, so at most one
                // notifyChanged element is written; an empty set writes none.
                _results[0].HasChanged = HasChanged;
            }

            /* prepare the document */
            var doc = new XmlDocument();
            // Declares UTF-8, matching the writer used when saving.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            var root = doc.CreateElement("telbeto");
            doc.AppendChild(root);

            /* check if there is an error */
            if (this.State == ResultState.Error) {
                // When any channel has an error, no result elements are written at all, only this
                // flag and the text message.
                var err = doc.CreateElement("error");
                err.InnerText = "1";
                root.AppendChild(err);
            }
            else {
                // create single result nodes
                foreach (Result r in _results) {
                    r.appendTo(root);
                }
            }

            /* append text message node */
            var txt = doc.CreateElement("text");
            // The message is written in every case, so it carries the reason for an error or
            // warning.
            txt.InnerText = Message;
            root.AppendChild(txt);

            // Writes to the raw standard output stream, bypassing Console encoding settings.
            doc.Save(new UTF8Writer(System.Console.OpenStandardOutput()));
        }
    }
}
