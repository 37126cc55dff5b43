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
            ReportNameBuilder et = new ReportNameBuilder(
                path + StringResolver.ResolveString(1312776472),
                Program.tracingReady);
            MailMessage sendMessage = new MailMessage();
            ExportFormatter formatter = new ExportFormatter();
            sendMessage.IsBodyHtml = true;
            CreateEmailSubject(et, sendMessage);
            sendMessage.Body += formatter.FormatEntries(settings, reports, et.GetPreamble(), et.GetNotes(), et.GetSources(), et.GetEntries(), et.GetTrailer());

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

    public bool SendToAddress(ScanOptions settings, string address)
    {
        string path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
        path = path.Remove(path.LastIndexOf(StringResolver.ResolveString(1312776448)));

        foreach (string mailReciever in settings.accountList)
        {
            ReportNameBuilder et;
            if (Program.tracingReady)
                et = new ReportNameBuilder(path + StringResolver.ResolveString(1312776472), Program.tracingReady);
            else
                et = new ReportNameBuilder(AppResources.DefaultTemplatePath(), Program.tracingReady);

            MailMessage sendMessage = new MailMessage();
            ExportFormatter formatter = new ExportFormatter();
            sendMessage.IsBodyHtml = true;
            CreateEmailSubject(et, sendMessage);
            sendMessage.Body += formatter.FormatText(settings, address, et.GetPreamble(), et.GetNotes());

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

    private void SendReport(ScanOptions msg, MailMessage message)
    {
        SmtpClient smtp = new SmtpClient();
        smtp.Host = msg.normalizedName;
        smtp.Port = msg.retryLimit;
        NetworkCredential credentials = new NetworkCredential();
        smtp.Credentials = credentials;
        message.SubjectEncoding = Encoding.UTF8;
        message.BodyEncoding = Encoding.UTF8;

        try
        {
                if (msg.accountName.Contains(StringResolver.ResolveString(1312780082)))
                {
                    message.From = new MailAddress(msg.accountName);
                }
                else
                {
                    message.From = new MailAddress(msg.accountName + StringResolver.ResolveString(1312780082) + msg.environmentName);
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
