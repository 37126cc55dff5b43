using System;
using System.Collections.Generic;
using TorraNix;
using System.Xml.Linq;

namespace TorraNix
{
    /// <summary>
    /// Compares Updates
    /// </summary>
    public class UpdateXElementComparer : IEqualityComparer<XElement>
    {
        private AgentLog _log;

        /// <summary>
        /// Constructor for Class
        /// </summary>
        /// <param name="log"></param>
        public UpdateXElementComparer(AgentLog log)
        {
            _log = log;
        }

        /// <summary>
        /// Compares 2 XML Elements if they are equal
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(XElement x, XElement y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            //Check whether the Uuid attributes are equal.
            XElement xUuid = x.Element("Uuid"), yUuid = y.Element("Uuid");
            if (xUuid != null && yUuid != null && xUuid.Value == yUuid.Value)
            {
                // Two elements match when their Uuid child values match; all other content is
                // ignored, so Distinct keeps the first of each Uuid.
                _log.DebugFormat("Found Duplicates for UUID:{0}", x.Element("Uuid").Value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the hash code of the element's Uuid
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public int GetHashCode(XElement x)
        {
            //Check whether the object is null
            if (Object.ReferenceEquals(x, null)) return 0;

            // A missing Uuid hashes to 0 here; Equals treats an element without a Uuid as distinct
            // from any other element.
            int hashUuid = x.Element("Uuid") == null ? 0 : x.Element("Uuid").Value.GetHashCode();

            // The hash uses only the Uuid value, which keeps equal elements in the same bucket as
            // Equals requires.
            return hashUuid;

        }
    }
}
