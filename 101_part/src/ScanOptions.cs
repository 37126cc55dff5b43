/*
 * Holds the settings for one scan, with defaults filled in by the constructor; fields it does not
 * set keep null, false or zero, and Program sets runAsTask afterwards.
 */
using System;
using Microsoft.Win32;
using System.Collections;


public sealed class ScanOptions
{
	public ScanOptions()
	{
		this.runAsTask = false;
		this.accountList = new ArrayList();
		this.isEnabled = true;
		this.retryLimit = 25;
		this.environmentName = Environment.GetEnvironmentVariable(StringResolver.ResolveString(1312780078));
		if (!string.IsNullOrEmpty(this.environmentName))
		{
			this.environmentName = this.environmentName.ToLower();
		}
		// Keeps the lowercased variable value, null or empty when unset, since environmentName is
		// replaced by a fixed string below.
		this.normalizedName = this.environmentName;
		// With the variable set to "corp", this is the user name, a resolved separator and "corp";
		// without it, a fixed resolved name. The account list starts with this single entry.
		this.accountName = ((!string.IsNullOrEmpty(this.environmentName)) ? (Environment.UserName + StringResolver.ResolveString(1312780082) + this.environmentName) : StringResolver.ResolveString(1312780042));
		this.accountList.Add(this.accountName);
		this.environmentName = StringResolver.ResolveString(1312780050);
		this.warningThreshold = 30;
		this.criticalThreshold = 30;
		this.cleanupDays = 30;
		this.errorCount = 0;
		this.lowWaterMark = 0.5m;
		this.highWaterMark = 0.5m;
		this.isActive = false;
		this.isPaused = false;
	}

	public bool isEnabled;

	public string environmentName;

	public ArrayList accountList;

	public string normalizedName;

	public int retryLimit;

	public string accountName;

	public string reportTitle;

	public string reportFooter;

	public string reportSubject;

	public ArrayList excludedItems;

	public bool isActive;

	public bool isPaused;

	public bool isLocked;

	public bool isCompleted;

	public bool isVerbose;

	public int warningThreshold;

	public int criticalThreshold;

	public int cleanupDays;

	public int errorCount;

	public decimal lowWaterMark;

	public decimal highWaterMark;

	public bool runAsTask;
}
