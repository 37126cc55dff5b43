// The HTML of the performance report (own code of this part, missing from the tree): the
// report's texts around a table of the machines that the retention rules keep (FormatEntries),
// or one message (FormatText). With WholeDocument set the result is a whole HTML document (a file), else
// the body of a mail.
using System.Collections.Generic;
using System.Net;
using System.Text;

public sealed class ExportFormatter
{
    public static bool WholeDocument = false;

    public string FormatEntries(ScanOptions settings, List<ExportEntry> reports, string preamble, string notes, string[] sources, string[] entries, string trailer)
    {
        StringBuilder html = new StringBuilder();
        Paragraph(html, settings.reportTitle);
        Paragraph(html, preamble);
        html.Append("<table border=\"1\"><tr><th>Name</th><th>Type</th><th>Power state</th><th>Host</th><th>CPU %</th><th>Memory %</th><th>Disk</th></tr>\n");
        foreach (ExportEntry entry in reports)
        {
            if (entry.Excluded)
                continue;
            html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4:0.##}</td><td>{5:0.##}</td><td>{6:0.##}</td></tr>\n",
                WebUtility.HtmlEncode(entry.Name), WebUtility.HtmlEncode(entry.GetKind()), WebUtility.HtmlEncode(entry.PowerState),
                WebUtility.HtmlEncode(entry.HostName), entry.GetCpuUsage(), entry.MemoryUsage, entry.DiskUsage);
        }
        html.Append("</table>\n");
        Paragraph(html, notes);
        List(html, sources);
        List(html, entries);
        Paragraph(html, trailer);
        Paragraph(html, settings.reportFooter);
        return Document(html);
    }

    public string FormatText(ScanOptions settings, string text, string preamble, string notes)
    {
        StringBuilder html = new StringBuilder();
        Paragraph(html, settings.reportTitle);
        Paragraph(html, preamble);
        Paragraph(html, text);
        Paragraph(html, notes);
        Paragraph(html, settings.reportFooter);
        return Document(html);
    }

    private static void Paragraph(StringBuilder html, string text)
    {
        if (!string.IsNullOrEmpty(text))
            html.Append("<p>").Append(WebUtility.HtmlEncode(text)).Append("</p>\n");
    }

    private static void List(StringBuilder html, string[] items)
    {
        if (items == null || items.Length == 0)
            return;
        html.Append("<ul>");
        foreach (string item in items)
            html.Append("<li>").Append(WebUtility.HtmlEncode(item)).Append("</li>");
        html.Append("</ul>\n");
    }

    private static string Document(StringBuilder body)
    {
        return WholeDocument ? "<html><head><meta charset=\"utf-8\"></head><body>\n" + body + "</body></html>\n" : body.ToString();
    }
}
