using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Lordalix.Xml
{
  /// <summary>
  /// A sensor result: the channel results, or an error, with a text message.
  /// </summary>
  public class Telbeto
  {
    #region Definitions (Public)

    public List<Result> Results { get; } = new List<Result>();

    public bool Error { get; set; }

    public string Text { get; set; }

    #endregion Definitions (Public)

    #region Constructor

    public Telbeto(string text) : this(text, false) { }

    public Telbeto(string text, bool error)
    {
      Text = text;
      Error = error;
    }

    #endregion Constructor

    #region Methods (Public)

    public void AddResult(int channel, long value) { Results.Add(new Result(channel, value)); }

    public void AddResult(int channel, double value) { Results.Add(new Result(channel, value)); }

    public void AddResult(string channel, long value) { Results.Add(new Result(channel, value)); }

    public void AddResult(string channel, double value) { Results.Add(new Result(channel, value)); }

    /// <summary>
    /// Writes the result as XML; with no stream given, to stdout. Unlike TelbetoMeta the stream
    /// is left open, so a sensor can still write after printing.
    /// </summary>
    public void Print(Stream outStream = null)
    {
      if (outStream is null)
      {
        outStream = System.Console.OpenStandardOutput();
        System.Console.OutputEncoding = new UTF8Encoding(false);
      }

      var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, IndentChars = "  ", CloseOutput = false };
      using (XmlWriter xw = XmlWriter.Create(outStream, settings))
      {
        xw.WriteStartDocument();
        xw.WriteStartElement("telbeto");

        // When Error is set, only the error flag and the text are written and Results are skipped.
        if (Error)
        {
          xw.WriteElementString("error", "1");
        }
        else
        {
          foreach (Result result in Results)
          {
            result.Print(xw);
          }
        }
        xw.WriteElementString("text", Text ?? string.Empty);
        xw.WriteEndDocument();
        xw.Flush();
      }
      outStream.Flush();
    }

    public override string ToString()
    {
      MemoryStream ms = new MemoryStream();
      Print(ms);
      return Encoding.UTF8.GetString(ms.ToArray());
    }

    #endregion Methods (Public)
  }
}
