#pragma warning disable 0618
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

using System.Diagnostics;

internal sealed class PageWriter
{
    public string LastError = string.Empty;

    #region Constructor

    public PageWriter()
    {
        //empty constructor
    }

    #endregion
                    #region Email Sender

    public bool SendSorted(ScanOptions settings, List<ExportEntry> reports)
    {
        string path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
        path = path.Remove(path.LastIndexOf(StringResolver.ResolveString(1312776448)));

        reports.Sort(new EntryComparer());

        foreach (string mailReciever in settings.accountList)
        {
            ReportNameBuilder reportInfo = new ReportNameBuilder(
                path + StringResolver.ResolveString(1312776472),
                Program.tracingReady);
            MailMessage sendMessage = new MailMessage();
            ExportFormatter formatter = new ExportFormatter();
            sendMessage.IsBodyHtml = true;
            CreateEmailSubject(reportInfo, sendMessage);
            sendMessage.Body += formatter.FormatEntries(settings, reports, reportInfo.GetPreamble(), reportInfo.GetNotes(), reportInfo.GetSources(), reportInfo.GetEntries(), reportInfo.GetTrailer());

            LastError = string.Empty;
            sendMessage.To.Clear();
            try
            {
                sendMessage.To.Add(mailReciever);
                SendReport(settings, sendMessage);
            }
            catch (System.Runtime.InteropServices.COMException exCom)
            {
                LastError = exCom.Message + exCom.InnerException;
                NetWrixLib.CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780806), string.Format(AppResources.EmailSendingFailed(), mailReciever, LastError));
            }
            catch (Exception ex)
            {
                LastError = ex.Message + ex.InnerException;
                NetWrixLib.CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780806), string.Format(AppResources.EmailSendingFailed(), mailReciever, LastError));
            }
        }

        return true;
    }

    public bool SendText(ScanOptions settings, string text)
    {
        string path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
        path = path.Remove(path.LastIndexOf(StringResolver.ResolveString(1312776448)));

        foreach (string mailReciever in settings.accountList)
        {
            ReportNameBuilder reportInfo;
            if (Program.tracingReady)
                reportInfo = new ReportNameBuilder(path + StringResolver.ResolveString(1312776472), Program.tracingReady);
            else
                reportInfo = new ReportNameBuilder(AppResources.DefaultTemplatePath(), Program.tracingReady);

            MailMessage sendMessage = new MailMessage();
            ExportFormatter formatter = new ExportFormatter();
            sendMessage.IsBodyHtml = true;
            CreateEmailSubject(reportInfo, sendMessage);
            sendMessage.Body += formatter.FormatText(settings, text, reportInfo.GetPreamble(), reportInfo.GetNotes());

            LastError = string.Empty;
            sendMessage.To.Clear();
            try
            {
                sendMessage.To.Add(mailReciever);
                SendReport(settings, sendMessage);
            }
            catch (System.Runtime.InteropServices.COMException exCom)
            {
                LastError = exCom.Message + exCom.InnerException;
                NetWrixLib.CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780806), string.Format(AppResources.EmailSendingFailed(), mailReciever, LastError));
            }
            catch (Exception ex)
            {
                LastError = ex.Message + ex.InnerException;
                NetWrixLib.CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780806), string.Format(AppResources.EmailSendingFailed(), mailReciever, LastError));
            }
        }

        return true;
    }
    #endregion

    private void SendReport(ScanOptions settings, MailMessage message)
    {
        SmtpClient smtp = new SmtpClient();
        smtp.Host = settings.normalizedName;
        smtp.Port = settings.retryLimit;
        NetworkCredential credentials = new NetworkCredential();
        smtp.Credentials = credentials;
        message.SubjectEncoding = Encoding.UTF8;
        message.BodyEncoding = Encoding.UTF8;

        try
        {
                if (settings.accountName.Contains(StringResolver.ResolveString(1312780082)))
                {
                    message.From = new MailAddress(settings.accountName);
                }
                else
                {
                    message.From = new MailAddress(settings.accountName + StringResolver.ResolveString(1312780082) + settings.environmentName);
                }

            smtp.Send(message);

            Trace.TraceInformation(StringResolver.ResolveString(1312780816) + message.To[0].Address);
        }
        catch (System.Runtime.InteropServices.COMException ex)
        {
            LastError = ex.ToString() + ex.InnerException;
            System.Diagnostics.Trace.TraceError(LastError);

            throw new InvalidOperationException(ex.Message);
        }
        catch (Exception ex)
        {
            LastError = ex.ToString() + ex.InnerException;
            System.Diagnostics.Trace.TraceError(LastError);

            throw new InvalidOperationException(ex.Message);
        }

        message.Dispose();
    }

    #region Private static methods work with reports

    private static void CreateEmailSubject(ReportNameBuilder jobInfo, MailMessage message)
    {
        if (jobInfo.GetVersion() != string.Empty)
            message.Subject = jobInfo.GetVersion();
        else
            message.Subject = AppResources.DefaultSubject();
    }
    #endregion
}
