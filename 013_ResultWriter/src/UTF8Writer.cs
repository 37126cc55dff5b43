/*
 * Wraps a stream, such as standard output in XmlResultSet.print, in a writer reporting UTF-8 as
 * its encoding.
 */
using System.IO;
using System.Text;

namespace ResultWriter
{
	internal class UTF8Writer : StreamWriter
	{
		public override Encoding Encoding
		{
			get
			{
				return Encoding.UTF8;
			}
		}

		public UTF8Writer(Stream stream) : base(stream)
		{
		}
	}
}
