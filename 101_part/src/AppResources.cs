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

    public static Icon hu()
    {
        return SystemIcons.Application;
    }

    public static string fw() { return Get("fw"); }
    public static string fx() { return Get("fx"); }
    public static string fy() { return Get("fy"); }
    public static string fz() { return Get("fz"); }
    public static string ga() { return Get("ga"); }
    public static string gb() { return Get("gb"); }
    public static string gc() { return Get("gc"); }
    public static string ge() { return Get("ge"); }
    public static string gf() { return Get("gf"); }
    public static string gg() { return Get("gg"); }
    public static string gh() { return Get("gh"); }
    public static string gi() { return Get("gi"); }
    public static string gj() { return Get("gj"); }
    public static string gk() { return Get("gk"); }
    public static string gm() { return Get("gm"); }
    public static string gn() { return Get("gn"); }
    public static string go() { return Get("go"); }
    public static string gp() { return Get("gp"); }
    public static string gq() { return Get("gq"); }
    public static string gr() { return Get("gr"); }
    public static string gs() { return Get("gs"); }
    public static string gt() { return Get("gt"); }
    public static string gu() { return Get("gu"); }
    public static string gv() { return Get("gv"); }
    public static string gz() { return Get("gz"); }
    public static string hh() { return Get("hh"); }
    public static string hi() { return Get("hi"); }
    public static string hj() { return Get("hj"); }
    public static string hk() { return Get("hk"); }
    public static string hl() { return Get("hl"); }
    public static string hm() { return Get("hm"); }
    public static string hr() { return Get("hr"); }
    public static string ht() { return Get("ht"); }
    public static string DefaultSubject() { return Get("DefaultSubject"); }
    public static string DefaultTemplatePath() { return Get("DefaultTemplatePath"); }
    public static string EmailSendingFailed() { return Get("EmailSendingFailed"); }
}
