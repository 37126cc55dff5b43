/*
 * Orders UploadInfo items by their CachedDateTime text, which is parsed by hand into a DateTime.
 */
using System;
using System.Collections.Generic;

namespace TorraNix
{
	public class UploadInfoComparer : IComparer<UploadInfo>
	{
		public int Compare(UploadInfo x, UploadInfo y)
		{
			DateTime dtX = StringToDateTime(x.CachedDateTime);
			DateTime dtY = StringToDateTime(y.CachedDateTime);

			return DateTime.Compare(dtX, dtY);
		}

        /// <summary>
        /// Expects three space-separated tokens, with the date as year-month-day and the time as
        /// hour:minute:second; the third token is ignored. Empty text or a wrong token or part
        /// count gives the default DateTime, so such items sort before any parsed time.
        /// </summary>
        private DateTime StringToDateTime(string inDate)
        {
            inDate = inDate.Trim();
            if (String.IsNullOrEmpty(inDate))
                return new DateTime();
			
			string[] tokens = inDate.Split(new char[] { ' ' });
			if (tokens.Length != 3)
				return new DateTime();

            string strDate = tokens[0];
            string strTime = tokens[1];

            string[] dDate = strDate.Split(new char[] { '-' });
            if (dDate.Length != 3)
                return new DateTime();

            string[] dTime = strTime.Split(new char[] { ':' });
            if (dTime.Length != 3)
                return new DateTime();

            try
            {
                // Convert.ToInt32 throws on non-numeric parts and the DateTime constructor throws
                // on an out-of-range field; both cases fall into the catch and yield the default
                // DateTime.
                DateTime dateTimeCached = new DateTime(Convert.ToInt32(dDate[0]), Convert.ToInt32(dDate[1]), Convert.ToInt32(dDate[2]),
                    Convert.ToInt32(dTime[0]), Convert.ToInt32(dTime[1]), Convert.ToInt32(dTime[2]));

                return dateTimeCached;
            }
            catch (Exception )
            {
                return new DateTime();
            }
        }
	}
}
