// The job's command line (own code of this part, missing from the tree): each argument is
// name=value for the ScanOptions field of that name (case does not matter); list fields take
// their items separated by ListSeparator. ToCommandLine writes the options in the same form, as the parameters stored
// with the scheduled task, and ApplyCommandLine reads them back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

internal static class ArgumentChecker
{
    public static string ListSeparator = ",";

    /// <summary>The options as one command line.</summary>
    public static string ToCommandLine(ScanOptions options)
    {
        StringBuilder line = new StringBuilder();
        foreach (FieldInfo field in typeof(ScanOptions).GetFields())
        {
            object value = field.GetValue(options);
            if (value == null)
                continue;
            string text = value is ArrayList ? string.Join(ListSeparator, (string[])((ArrayList)value).ToArray(typeof(string))) : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (line.Length > 0)
                line.Append(' ');
            line.Append('"').Append(field.Name).Append('=').Append(text.Replace("\"", "")).Append('"');
        }
        return line.ToString();
    }

    /// <summary>Applies a command line as ToCommandLine writes it; an empty one changes nothing.</summary>
    public static void ApplyCommandLine(string commandLine, ScanOptions options)
    {
        List<string> args = new List<string>();
        StringBuilder current = new StringBuilder();
        bool quoted = false;
        foreach (char c in commandLine ?? string.Empty)
        {
            if (c == '"')
                quoted = !quoted;
            else if (c == ' ' && !quoted)
            {
                if (current.Length > 0)
                    args.Add(current.ToString());
                current.Length = 0;
            }
            else
                current.Append(c);
        }
        if (current.Length > 0)
            args.Add(current.ToString());
        ApplyArguments(args.ToArray(), options);
    }

    /// <summary>Applies the arguments; false when there are none, or one names no option or holds a value of the wrong kind.</summary>
    public static bool ApplyArguments(string[] args, ScanOptions options)
    {
        bool valid = args.Length > 0;
        foreach (string arg in args)
        {
            int eq = arg.IndexOf('=');
            FieldInfo field = eq > 0 ? typeof(ScanOptions).GetField(arg.Substring(0, eq).TrimStart('-', '/'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
            if (field == null)
            {
                valid = false;
                continue;
            }
            string text = arg.Substring(eq + 1);
            try
            {
                if (field.FieldType == typeof(ArrayList))
                    field.SetValue(options, new ArrayList(text.Split(new string[] { ListSeparator }, StringSplitOptions.RemoveEmptyEntries)));
                else
                    field.SetValue(options, Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
            }
            catch (FormatException)
            {
                valid = false;
            }
        }
        return valid;
    }
}
