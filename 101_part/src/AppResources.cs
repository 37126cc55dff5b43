// The part's resource table (messages, captions, the deployed file's text): its data is not in
// the tree, so each string accessor returns null; the window icon is the system's application
// icon. Own code of this part.
using System.Drawing;
using System.Resources;

internal static class AppResources
{
    private static readonly ResourceManager manager =
        typeof(AppResources).Assembly.GetManifestResourceInfo("AppResources.resources") != null
            ? new ResourceManager("AppResources", typeof(AppResources).Assembly) : null;

    private static string Get(string name)
    {
        return manager == null ? null : manager.GetString(name);
    }

    public static Icon ApplicationIcon()
    {
        return SystemIcons.Application;
    }

    public static string DeployedFileText() { return Get("fw"); }
    public static string UnhandledErrorFormat() { return Get("fx"); }
    public static string CredentialPrompt() { return Get("fy"); }
    public static string CredentialCaption() { return Get("fz"); }
    public static string TestMailSenderMissing() { return Get("ga"); }
    public static string TestMailRecipientMissing() { return Get("gb"); }
    public static string TestMailSmtpHostMissing() { return Get("gc"); }
    public static string DisplayNameMissing() { return Get("ge"); }
    public static string NoReportSelected() { return Get("gf"); }
    public static string SmtpSettingsMissing() { return Get("gg"); }
    public static string ExportFailedFormat() { return Get("gh"); }
    public static string RecipientsMissing() { return Get("gi"); }
    public static string InvalidNumber() { return Get("gj"); }
    public static string InvalidArguments() { return Get("gk"); }
    public static string TaskNotSavedFormat() { return Get("gm"); }
    public static string TaskPagesNotShown() { return Get("gn"); }
    public static string ErrorCaption() { return Get("go"); }
    public static string ReportFileName() { return Get("gp"); }
    public static string ReportFileFilter() { return Get("gq"); }
    public static string JobFinished() { return Get("gr"); }
    public static string JobStarted() { return Get("gs"); }
    public static string PortNotANumber() { return Get("gt"); }
    public static string PortOutOfRange() { return Get("gu"); }
    public static string InformationCaption() { return Get("gv"); }
    public static string InvalidArgumentsReport() { return Get("gz"); }
    public static string ReportFileDialogTitle() { return Get("hh"); }
    public static string TaskDisabled() { return Get("hi"); }
    public static string TaskEnabled() { return Get("hj"); }
    public static string ExportCancelled() { return Get("hk"); }
    public static string TestMailBody() { return Get("hl"); }
    public static string TestMailSubject() { return Get("hm"); }
    public static string TaskSavedWithWarningFormat() { return Get("hr"); }
    public static string WarningCaption() { return Get("ht"); }
    public static string DefaultSubject() { return Get("DefaultSubject"); }
    public static string DefaultTemplatePath() { return Get("DefaultTemplatePath"); }
    public static string EmailSendingFailed() { return Get("EmailSendingFailed"); }
}
