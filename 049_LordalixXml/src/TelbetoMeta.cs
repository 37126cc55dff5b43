/*
 * Builds an indented UTF-8 XML document rooted at "telbeto" and writes it to a given stream,
 * standard output, or a string. Each MetaItem writes its name-value pairs as child elements of one
 * "item" element. TelbetoMeta writes every item, or, when Error is set, only an error flag and
 * message. ToString runs Print on a memory stream.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Lordalix.Xml
{
  public class MetaItem
  {
    /// <summary>
    /// Keys become element names and values their text, and elements appear in the dictionary's
    /// enumeration order.
    /// </summary>
    public IDictionary<string, string> Properties { get; private set; }

    public MetaItem()
    {
      Properties = new Dictionary<string, string>();
    }

    /// <summary>
    /// Writes into the caller's writer and leaves it open, so closing it stays with the caller.
    /// </summary>
    public void Print(XmlWriter xw)
    {
      xw.WriteStartElement("item");

      foreach (KeyValuePair<string, string> item in Properties)
      {
        xw.WriteStartElement(item.Key);
        xw.WriteString(item.Value);
        xw.WriteEndElement();
      }

      xw.WriteEndElement();
    }
  }

  public class TelbetoMeta
  {
    #region Definitions (Public)

    public IList<MetaItem> Items { get; private set; }

    public bool Error { get; set; }

    public string Msg { get; set; }

    #endregion Definitions (Public)

    #region Constructor

    public TelbetoMeta()
    {
      Items = new List<MetaItem>();
      Error = false;
      Msg = string.Empty;
    }

    #endregion Constructor

    #region Methods (Public)

    public void Print(Stream outStream = null)
    {
      if (outStream is null)
      {
        outStream = System.Console.OpenStandardOutput();
        System.Console.OutputEncoding = System.Text.Encoding.UTF8;
      }

      XmlTextWriter xw = new XmlTextWriter(outStream, System.Text.Encoding.UTF8);

      // format output
      xw.Formatting = Formatting.Indented;
      xw.Indentation = 2;
      xw.IndentChar = ' ';

      // Disposing the writer also closes outStream, including a stream the caller passed in.
      using (XmlWriter xmlWriter = xw)
      {
        xmlWriter.WriteStartDocument();
        xmlWriter.WriteStartElement("telbeto");

        // On error, Items are not written at all.
        if (Error)
        {
          xmlWriter.WriteStartElement("error");
          xmlWriter.WriteString("1");
          xmlWriter.WriteEndElement();
          xmlWriter.WriteStartElement("text");
          xmlWriter.WriteString(Msg);
          xmlWriter.WriteEndElement();
        }
        else
        {
          foreach (MetaItem item in Items)
          {
            item.Print(xmlWriter);
          }
        }
        xmlWriter.WriteEndDocument();
        xmlWriter.Flush();
      }
    }

    public override string ToString()
    {
      MemoryStream ms = new MemoryStream();
      Print(ms);
      // The UTF-8 encoder writes a byte order mark that decodes as U+FEFF and is trimmed here;
      // ToArray still works after Print closed the stream.
      return System.Text.Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
    }

    #endregion Methods (Public)
  }
}
