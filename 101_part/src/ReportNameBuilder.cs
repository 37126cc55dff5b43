/*
 * Parses a command's help text into a description, two blocks of text and three string arrays,
 * which the public getters then return. The constructor either reads an existing file or first
 * writes the given text to a temporary file beside the running assembly; both paths parse the file
 * in three passes over the same lines. Lines are classified by markers obtained from
 * StringResolver.ResolveString. Any failure while building leaves empty strings, empty arrays and
 * UsedDefaults set to true, so the getters return no null after construction.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
 
/// <summary>
/// This class is to read the detailed information (Remediate, Report, General Information etc.) about a particular command from InfoFile (like Help of the command)
/// </summary>
public sealed class ReportNameBuilder
{
    # region Global Variables Declaration

             /// <summary>
             /// Built from Module_Requirement by Get_String_Array; returned by GetResolved.
             /// </summary>
             private string[] Related_Cmds;
             /// <summary>
             /// Parsed from the line holding the marker resolved from 1312779677; returned by
             /// GetSources.
             /// </summary>
             private string[] Platforms_Software;
             /// <summary>
             /// Parsed from the line holding the marker resolved from 1312779746; returned by
             /// GetEntries.
             /// </summary>
             private string[] Module_Requirement;
			
             /// <summary>
             /// Set to true whenever the input was empty, a list could not be parsed, or an
             /// exception reached the constructor.
             /// </summary>
             public bool UsedDefaults = false;
             /// <summary>
             /// Records the IsInfo flag passed to the constructor; nothing else in this class reads
             /// it.
             /// </summary>
             public bool UseAssemblyLocation = false;
             /// <summary>
             /// Collects the lines before the platform and module lines, joined by the separator
             /// resolved from 1312780031.
             /// </summary>
             private string General_Info = string.Empty;
             private string Remediation_Info = string.Empty;
             private string Reporting_Info = string.Empty;
             private string Description = string.Empty;
    # endregion
   
    
    /// <summary>
    /// This constructor is used to read the detailed information from Info file
    /// </summary>
    /// <param name="Command_String">Path of the info file when IsInfo is true, otherwise the help text of the command</param>
    /// <param name="IsInfo">true when Command_String is the path of the info file, false when it holds the help text itself</param>
    public  ReportNameBuilder(String Command_String, bool IsInfo)
        {
            // Any exception from reading or parsing is swallowed here; the three texts are
            // cleared, the three lists emptied and UsedDefaults set.
            try
            {


                // Set before parsing, so it keeps its value even if the parse fails.
                this.UseAssemblyLocation = IsInfo;
                if (IsInfo)
                {
                    
                    // Parses the file at this path directly.
                    this.Extract_Command_Info(Command_String);
                }

                else
                {
                    // Writes the text to a temporary file and parses it the same way.
                    this.Extract_Command_Info_New(Command_String);
                    
                }
            }
            catch (Exception)
            {
                Description = string.Empty;
                General_Info = string.Empty;
                Remediation_Info = string.Empty;
                Related_Cmds = new string[0];
                Platforms_Software = new string[0];
                Module_Requirement = new string[0];
                UsedDefaults = true;
            }
        }

 
    
    # region Supporting Functions
     
    /// <summary>
    /// To get the Module requirement information of the command
    /// </summary>
    /// <returns>Array of required modules</returns>
    public string[] GetEntries()
        {
            // Module_Requirement, which is never null after construction.
            return Module_Requirement;
        }

    /// <summary>
    /// To get the platform and software requirement of the command
    /// </summary>
    /// <returns>Array of required platform and software</returns>
    public string[] GetSources()
        {
            // Platforms_Software, which is never null after construction.
            return Platforms_Software;
        }

   /// <summary>
   /// To get the related commands of the input command
   /// </summary>
   /// <returns>array os related commands</returns>
    public string[] GetResolved()
        {
            // Related_Cmds, which is never null after construction.
            return Related_Cmds;
        }
   
    /// <summary>
    /// To get the Description of the command
    /// </summary>
    /// <returns>Description</returns>
    public string GetVersion()
        {
            // Description: the first marked line, without its first 8 characters.
            return Description;
        }

    /// <summary>
    /// To get GeneralInfo of the command
    /// </summary>
    /// <returns>General Info</returns>
    public string GetPreamble()
        {
            // General_Info, which holds the lines gathered in the second pass.
            return General_Info;
        }


    /// <summary>
    /// To get RemediationInfo of the command
    /// </summary>
    /// <returns>cleantxt</returns>
    public string GetNotes()
        {
            // Remediation_Info, which holds every line after the module line.
            return Remediation_Info;
        }


    /// <summary>
    /// To get ReportingInfo of the command
    /// </summary>
    /// <returns>summarytxt</returns>
    public string GetTrailer()
    {
        return Reporting_Info;
    }
   
    # endregion
    
    # region Main Functions

    /// <summary>
    /// It extracts the Command Information from the given info file
    /// </summary>
    /// <param name="CommandString">path of the info file</param>
    private void Extract_Command_Info(string CommandString)
    {
        // Reset at the start so that only this parse decides whether defaults were used.
        this.UsedDefaults = false;
        System.IO.StreamReader objReader = null;
        string linessss;
        try
        {
        // A missing file throws here; the exception reaches the constructor's catch.
        objReader = System.IO.File.OpenText(CommandString);
        linessss = string.Empty;
       
        bool isFirstLine = true;
        bool bGeneral = false;
        
        // Set in the first pass when any line holds the marker resolved from 1312779696; the
        // second pass needs this before it sees the description line.
        bool bGeneralText=false;

        // True until the platform line is found in the third pass.
        bool bstring = true;
        // True between the platform line and the module line, while lines are skipped.
        bool isRemediationText = false;
        int iCounter = 0;
        // First pass: count the lines and look for the end marker of the general text.
        while ((linessss = objReader.ReadLine()) != null)
        {
            iCounter = iCounter + 1;
            if (linessss.Contains(StringResolver.ResolveString(1312779696)))
            {
                bGeneralText = true;
            }
        }
        objReader.Close();

        // An empty file skips both parsing passes and falls to the branch that empties every
        // field.
        if (iCounter == 0)
            this.UsedDefaults = true;

        if (this.UsedDefaults == false)
        {
            objReader = System.IO.File.OpenText(CommandString);
        // Second pass: fills Description and General_Info and stops at the first platform or
        // module line.
        while ((linessss = objReader.ReadLine()) != null)
        {

            // Every line holding the marker resolved from 1312779662 is kept out of General_Info,
            // but only the first one becomes Description.
            if (linessss.IndexOf(StringResolver.ResolveString(1312779662)) != -1)
            {

                if (isFirstLine)
                {
                    // A line shorter than 8 characters makes Substring throw, and the constructor
                    // then falls back to defaults.
                    this.Description = linessss.Substring(8);
                    isFirstLine = false;
                    // The general block is gathered only if the first pass found its end marker;
                    // otherwise the lines go through the break check below.
                    if (bGeneralText)
                    {
                        bGeneral = true;
                    }
                }
            }
            else
            {
                // While gathering the general block, platform and module markers do not stop the
                // pass; only the end marker does.
                if (bGeneral)
                {
                    if (linessss.Contains(StringResolver.ResolveString(1312779696)))
                    {
                        // Keeps the text on either side of the end marker and skips 7 characters
                        // from the marker's start. No separator is added for this line.
                        this.General_Info += linessss.Substring(0, linessss.IndexOf(StringResolver.ResolveString(1312779696)));
                        this.General_Info += linessss.Substring(linessss.IndexOf(StringResolver.ResolveString(1312779696)) + 7);
                        bGeneral = false;
                    }
                    else
                    {
                        // Each line of the general block is followed by the separator resolved
                        // from 1312780031.
                        this.General_Info = this.General_Info + linessss + StringResolver.ResolveString(1312780031);
                    }
                }
                else if (linessss.Contains(StringResolver.ResolveString(1312779677)) || linessss.Contains(StringResolver.ResolveString(1312779746)))
                {
                    // This stops the pass at the first platform or module line found outside the
                    // general block.
                    break;
                }
                else
                {
                    // Lines before the description line, and lines after a closed general block,
                    // are also added to General_Info.
                    General_Info = General_Info + linessss + StringResolver.ResolveString(1312780031);
                }
            }
        }
            objReader.Close();
        // Third pass: reopens the file to read the lists and the remediation text.
        objReader = System.IO.File.OpenText(CommandString);
        while ((linessss = objReader.ReadLine()) != null)
        {
            // Lines before the first platform line are ignored.
            if (bstring)
            {
                if (linessss.Contains(StringResolver.ResolveString(1312779677)))
                {
                    // The list text starts 14 characters after the marker begins; if the line is
                    // too short, Substring throws and defaults are used.
                    this.Platforms_Software = Extract_Each_Field(linessss.Substring(linessss.IndexOf(StringResolver.ResolveString(1312779677)) + 14));
                    bstring = false;
                    isRemediationText = true;
                }
            }
            else
            {
                // Lines between the platform line and the module line are ignored.
                if (isRemediationText)
                {
                    if (linessss.Contains(StringResolver.ResolveString(1312779746)))
                    {
                        // The list text starts 13 characters after the marker begins. If no module
                        // line follows, Remediation_Info stays empty.
                        this.Module_Requirement = Extract_Each_Field(linessss.Substring(linessss.IndexOf(StringResolver.ResolveString(1312779746)) + 13));
                        isRemediationText = false;
                    }
                }
                else
                {
                    // Every line after the module line, including any later marker line, is added
                    // to Remediation_Info.
                    this.Remediation_Info = this.Remediation_Info + linessss + StringResolver.ResolveString(1312780031);

                }
            }
        }
            objReader.Close();
            // Related_Cmds depends on Module_Requirement, so it is derived only after the third
            // pass.
            this.Related_Cmds = Get_String_Array(this.Module_Requirement);
            // A null from the parsers means the list was empty or could not be read. The empty
            // array keeps the getters from returning null, and UsedDefaults records the fallback.
            if (this.Related_Cmds == null)
            {
                this.Related_Cmds = new string[0];
                UsedDefaults = true;
            }
            if (this.Platforms_Software == null)
            {
                this.Platforms_Software = new string[0];
                UsedDefaults = true;
            }
            if (this.Module_Requirement == null)
            {
                this.Module_Requirement = new string[0];
                UsedDefaults = true;
            }
        }
        else
        {
            // Branch for an empty file: every field is cleared.
            this.Related_Cmds = new string[0];
            this.Platforms_Software = new string[0];
            this.Module_Requirement = new string[0];
            this.Description= string.Empty;
            this.General_Info = string.Empty;
            Remediation_Info = string.Empty;
            Reporting_Info = string.Empty;
        }
        }
        finally
        {
            // The reader is closed whether or not parsing succeeds.
            if (objReader != null)
                objReader.Close();
        }
    }

    /// <summary>
	 /// Writes the given command string to a temporary file beside the assembly, extracts the Command Information from it and deletes the file
	 /// </summary>
	 /// <param name="CommandString">help text of the command</param>
    private  void Extract_Command_Info_New(string CommandString)
        {
            // Path of the temporary file that holds CommandString during the parse.
            string Command_Info_String = string.Empty;

            // The entry assembly may be null, for example when the process was not started from a
            // managed executable. The fallbacks then pick the calling or executing assembly.
            Assembly Current_Assem = Assembly.GetEntryAssembly();
            if (Current_Assem == null)
            {
                Current_Assem = Assembly.GetCallingAssembly();
                if (Current_Assem == null)
                {
                    Current_Assem = Assembly.GetExecutingAssembly();
                }
            }
            string Assemb_Location = string.Empty;
            // Removes the module file name from the end of Location to get its directory,
            // including the trailing separator. If Location does not end with that name,
            // Assemb_Location stays empty and the file name is used relative to the current
            // directory.
            if (Current_Assem.Location.EndsWith(Current_Assem.ManifestModule.Name))
            {
                int indexOfAssemblyDll = Current_Assem.Location.LastIndexOf(Current_Assem.ManifestModule.Name);
                Assemb_Location = Current_Assem.Location.Remove(indexOfAssemblyDll, Current_Assem.ManifestModule.Name.Length);
            }
            // The temporary file name comes from StringResolver.ResolveString(1312779766).
            Command_Info_String = Path.Combine(Assemb_Location, StringResolver.ResolveString(1312779766));

            
            // Any existing file at this path is overwritten. A failure here happens before the
            // try, so the constructor's catch handles it and no delete is attempted.
            StreamWriter sw = File.CreateText(Command_Info_String);
            sw.Write(CommandString);
            sw.Close();
            // From here on the parse repeats Extract_Command_Info on the temporary file.
            this.UsedDefaults = false;
            System.IO.StreamReader objReader = null;
            string linessss;
            try
            {
            objReader = System.IO.File.OpenText(Command_Info_String);
            linessss = string.Empty;
           
            bool isFirstLine = true;
            bool bGeneral = false;
            bool bGeneralText = false;

            bool bstring = true;
            bool isRemediationText = false;
            int iCounter = 0;
            // First pass: count the lines and look for the end marker of the general text.
            while ((linessss = objReader.ReadLine()) != null)
            {
                iCounter = iCounter + 1;
                if (linessss.Contains(StringResolver.ResolveString(1312779696)))
                {
                    bGeneralText = true;
                }
              
            }
            objReader.Close();

            if (iCounter == 0)
                this.UsedDefaults = true;

            if (this.UsedDefaults == false)
            {
                objReader = System.IO.File.OpenText(Command_Info_String);
                // Second pass: fills Description and General_Info, as in Extract_Command_Info.
                while ((linessss = objReader.ReadLine()) != null)
                {

                    if (linessss.IndexOf(StringResolver.ResolveString(1312779662)) != -1)
                    {

                        if (isFirstLine)
                        {
                            // A marked line shorter than 8 characters throws, which leads to
                            // defaults.
                            this.Description = linessss.Substring(8);
                            isFirstLine = false;
                            if (bGeneralText)
                            {
                                bGeneral = true;
                            }
                        }
                    }
                    else
                    {
                        if (bGeneral)
                        {
                            if (linessss.Contains(StringResolver.ResolveString(1312779696)))
                            {
                                // Keeps the text around the end marker and skips 7 characters from
                                // its start.
                                General_Info += linessss.Substring(0, linessss.IndexOf(StringResolver.ResolveString(1312779696)));
                                General_Info += linessss.Substring(linessss.IndexOf(StringResolver.ResolveString(1312779696)) + 7);
                                bGeneral = false;
                            }
                            else
                            {
                                General_Info = General_Info + linessss + StringResolver.ResolveString(1312780031);
                            }
                        }
                        else if (linessss.Contains(StringResolver.ResolveString(1312779677)) ||
                            linessss.Contains(StringResolver.ResolveString(1312779746)))
                        {
                            // This stops at the first platform or module line outside the general
                            // block.
                            break;
                        }
                        else
                        {
                            General_Info = General_Info + linessss + StringResolver.ResolveString(1312780031);
                        }
                    }
                }
                objReader.Close();
                objReader = System.IO.File.OpenText(Command_Info_String);
                // Third pass: reads the two lists and the remediation text that follows the module
                // line.
                while ((linessss = objReader.ReadLine()) != null)
                {
                    if (bstring)
                    {
                        if (linessss.Contains(StringResolver.ResolveString(1312779677)))
                        {
                            this.Platforms_Software =
                                Extract_Each_Field(linessss.Substring(
                                    linessss.IndexOf(StringResolver.ResolveString(1312779677)) + 14));
                            bstring = false;
                            isRemediationText = true;
                        }
                    }
                    else
                    {
                        if (isRemediationText)
                        {
                            if (linessss.Contains(StringResolver.ResolveString(1312779746)))
                            {
                                this.Module_Requirement =
                                    Extract_Each_Field(
                                        linessss.Substring(linessss.IndexOf(StringResolver.ResolveString(1312779746)) + 13));
                                isRemediationText = false;
                            }
                        }
                        else
                        {
                            // Every line after the module line is added to Remediation_Info.
                            this.Remediation_Info = this.Remediation_Info + linessss + StringResolver.ResolveString(1312780031);
                        }
                    }
                }
                objReader.Close();
    
                // Related_Cmds is derived from the module list; nulls then become empty arrays.
                this.Related_Cmds = Get_String_Array(this.Module_Requirement);
                if (this.Related_Cmds == null)
                {
                    this.Related_Cmds = new string[0];
                    UsedDefaults = true;
                }
                if (this.Platforms_Software == null)
                {
                    this.Platforms_Software = new string[0];
                    UsedDefaults = true;
                }

                if (this.Module_Requirement == null)
                {
                    this.Module_Requirement = new string[0];
                    UsedDefaults = true;
                }
            }
            else
            {
                // Branch for empty text: every field is cleared.
                this.Related_Cmds = new string[0];
                this.Platforms_Software = new string[0];
                this.Module_Requirement = new string[0];
                this.Description = string.Empty;
                this.General_Info = string.Empty;
                Remediation_Info = string.Empty;
                Reporting_Info = string.Empty;

              
            }
          
            }
            finally
            {
			// The reader is closed and the file deleted whether or not parsing succeeds.
			if (objReader != null)
			    objReader.Close();
			// Deleting the file in finally removes it even when parsing throws.
			System.IO.File.Delete(Command_Info_String);
            }
			
        }

    # endregion
    
    # region Supporting Functions

    /// <summary>
    /// To extract the each field from the given col_Com
    /// </summary>
    /// <param name="col_Com">command collection</param>
    /// <returns>array of each field from col_Com</returns>
    private string[] Extract_Each_Field(string col_Com)
    {
        // Holds the field being built since the last unescaped comma.
        string TrimCmdSting = String.Empty;
        // Tracks a pending backslash; a space means no escape is pending.
        char PrevChar = ' ';
        // Counts the characters read since the last split, so it indexes into the shortened
        // col_Com.
        int Index = 0;
        ArrayList command_Collection = new ArrayList();
        // Null and empty input both return null, which the callers treat as a missing list.
        if (string.IsNullOrEmpty(col_Com))
            return null;
        // foreach reads the string as it was when the loop began, so the Remove calls below do not
        // change which characters are visited.
        foreach (char ch in col_Com)
        {
            Index++;
            switch (ch)
            {
                case ',':
                    // An escaped comma is kept as text instead of ending the field.
                    if (PrevChar == '\\')
                    {
                        TrimCmdSting += ch;
                        PrevChar = ' ';
                    }
                    else
                    {
                        // Fields are not trimmed: "x, y,z" gives "x", " y" and "z", and ",a" gives
                        // an empty first field.
                        command_Collection.Add(TrimCmdSting);
                        // The consumed part is removed so that the lookahead below indexes
                        // relative to this split.
                        col_Com = col_Com.Remove(0, Index);
                        TrimCmdSting = string.Empty;
                        PrevChar = ' ';
                        Index = 0;
                    }
                    break;

                case '\\':
                    // Two backslashes in a row put one backslash into the field.
                    if (PrevChar == '\\')
                    {
                        TrimCmdSting += ch;
                        PrevChar = ' ';
                    }
                    else
                    {
                        // A single backslash is not added to the field. The lookahead can clear
                        // the pending escape at once.
                        PrevChar = ch;
                        // Index is the position just after the current backslash in the shortened
                        // col_Com; k looks one position further.
                        int k = Index;
                        k++;
                        if (col_Com.Length > k)
                        {
                            if (col_Com[k] != '\\')
                            {
                                PrevChar = ' ';
                            }
                        }

                    }
                    break;

                default:
                        TrimCmdSting += ch;
                    break;
            }
           
        }
        // A trailing field is kept only if it is non-empty, so "a," gives just "a".
        if (TrimCmdSting != string.Empty)
            command_Collection.Add(TrimCmdSting);
        // Copies the ArrayList into a typed string array.
        if (command_Collection.Count != 0)
        {
            object[] Get_Object = command_Collection.ToArray();
            string[] Get_String=new string[Get_Object.Length];
            Index = 0;
            foreach (object Each_Com in Get_Object)
            {
                Get_String[Index] = (string)Each_Com;
                Index++;
            }
            return Get_String;
        }
        // Returns null when no field was found, for example for input made only of backslashes.
        return null;
    }

    /// <summary>
    /// Converts the String Array to Array of related commands by removing | and /
    /// </summary>
    /// <param name="Related_Commands"></param>
    /// <returns></returns>
    private string[] Get_String_Array(string[] Related_Commands)
    {
        // Any exception in the scan returns null, which the callers turn into an empty array with
        // UsedDefaults set.
        try
        {
            // A null module list gives a null result.
            if (Related_Commands == null)
                return null;
            string TempCmd = string.Empty;
            string Platform = string.Empty;
            ArrayList GetRelatedCmds = new ArrayList();
            // Each entry may hold several marked names; each one is cut out in turn.
            foreach (string each_cmd in Related_Commands)
            {
                TempCmd = each_cmd;
                // Each round removes text up to the separator, so the loop ends once the start
                // marker no longer appears or a separator is missing.
                while (true)
                {
                    if (TempCmd.Contains(StringResolver.ResolveString(1312776417)))
                    {
                        int filter_index = TempCmd.IndexOf(StringResolver.ResolveString(1312776417));
                        if (filter_index == -1)
                        {
                            break;
                        }
                        // The first separator in the remaining text closes the name. If that
                        // separator comes before the start marker, the length is negative,
                        // Substring throws and the method returns null.
                        int sep_ind = TempCmd.IndexOf(StringResolver.ResolveString(1312776441));
                        if (sep_ind == -1)
                        {
                            break;
                        }
                        // The name runs from one character after the start marker up to the
                        // separator, excluding both.
                        Platform = TempCmd.Substring(filter_index + 1, sep_ind - filter_index-1);
                        if (TempCmd.Length >= sep_ind + 1)
                        {
                            // Continues after the separator so the next marked name can be found.
                            TempCmd = TempCmd.Substring(sep_ind + 1);
                        }
                        else
                        {
                            TempCmd = string.Empty;
                        }
                        // Duplicate names are added only once, in the order they first appear.
                        if (!GetRelatedCmds.Contains(Platform))
                        {
                            GetRelatedCmds.Add(Platform);
                        }
                    }
                    else
                    {
                        // An entry without markers adds nothing, except that an empty entry adds
                        // the string resolved from 1312779275.
                        if (each_cmd == string.Empty)
                        {
                            GetRelatedCmds.Add(StringResolver.ResolveString(1312779275));
                        }
                        break;
                    }
                }
            }
            // Copies the collected names into a string array.
            if (GetRelatedCmds.Count != 0)
            {
                string[] Get_Related_String = new string[GetRelatedCmds.Count];
                int Index = 0;
                foreach (string Each_Com in GetRelatedCmds)
                {
                    Get_Related_String[Index] = Each_Com;
                    Index++;
                }
                return Get_Related_String;
            }
            // Null when no entry produced a name.
            return null;
        }
        catch (Exception )
        {
            // The exception is discarded; the caller sees only the null.
            return null;
        }

    }

    # endregion
}
