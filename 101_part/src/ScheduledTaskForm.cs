/*
 * A settings dialog edits a ScanOptions object that it receives in its constructor and loads into
 * its controls. The "Scheduled task" checkbox drives which fields are enabled, and each report
 * checkbox further gates its own pair of numeric fields. Apply validates the fields, writes them
 * back into taskOptions, asks for credentials and saves a scheduled task through
 * CScheduledTaskMaster. The export button writes a subset of the fields into the same taskOptions
 * and runs ExportJob on a progress-bar host through ExportTask. It then writes the formatted
 * result to a file the user picks. Other buttons send a test mail to each recipient or show the
 * task's pages.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Text;
using NetWrixLib;
using NetWrixLib.TaskScheduler;
using System.DirectoryServices;
	
/// <summary>
/// A fixed-size dialog whose button names do not match their captions: ctrlRun is Apply, ctrlBtnOk
/// is Cancel, ctrlCancel opens the task pages, button1 sends a test mail and ctrlOpenlink runs the
/// export.
/// </summary>
sealed public class ScheduledTaskForm : System.Windows.Forms.Form
{
	#region Controls
	private System.Windows.Forms.Button ctrlRun;
	private System.Windows.Forms.Button ctrlBtnOk;
	private System.Windows.Forms.Button ctrlCancel;
	private System.Windows.Forms.CheckBox ctrlSchedule;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.TextBox ctrlRecipientMail;
	private System.Windows.Forms.TextBox ctrlSMTP;
	private System.Windows.Forms.TextBox ctrlDisplayName;
	private System.Windows.Forms.MaskedTextBox ctrlSenderMail;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private NumericTextBox ctrlPort;
	private NetWrixLib.HLine hLine1;
	private NetWrixLib.HLine hLine2;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.PictureBox pictureLogo;
	private System.Windows.Forms.CheckBox chkSAndDL;
	private LinkLabel lblOptionTitle;
	private LinkLabel lblNetWrix;
	private Button ctrlOpenlink;
	private System.Windows.Forms.CheckBox chkAdReplication;
	private System.Windows.Forms.CheckBox chkOtherGPO;
	private NumericTextBox ctrlChangedDays;
	private NumericTextBox ctrlReplicationDays;
	private NumericTextBox ctrlDateOtherGPO;
	private Label label11;
	private Label label12;
	private Label label13;
	private Label label14;
	private Label label15;
	private Button button1;
	private ComboBox ctrlReportType;
	private Label label17;
	private NumericTextBox ctrlDateReplication;
	private Label label18;
	private NumericTextBox ctrlIgnoreList;
	private Label label19;
	#endregion

	/// <summary>
	/// This is the options object that the constructor reads and that Apply and export write back
	/// into before using it.
	/// </summary>
	private ScanOptions taskOptions;
	
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// When true, SetControlsEnabled calls DisableAllFields instead of enabling the report
	/// checkboxes and their fields.
	/// </summary>
	private bool lfDesignMode = false;

	/// <summary>
	/// The controls are loaded first and the enable state is set afterwards; setting the checkboxes
	/// fires their CheckedChanged handlers, which already read ctrlSchedule because it is set
	/// first.
	/// </summary>
	public ScheduledTaskForm(ScanOptions format)
	{
		InitializeComponent();
		
		NetWrixLib.About.AppendSystemMenu(this.Handle.ToInt32());
		taskOptions = format;
		ctrlSchedule.Checked = taskOptions.isEnabled;
		ctrlDisplayName.Text = taskOptions.environmentName;
		ctrlSMTP.Text = taskOptions.normalizedName;
		ctrlSenderMail.Text = taskOptions.accountName;
		// The recipients are joined with RecipientSeparator so that SplitPull, which splits on the
		// same characters, turns the text back into the same list on Apply.
		ctrlRecipientMail.Text = String.Join(RecipientSeparator, (string[])taskOptions.accountList.ToArray(typeof (string)));
		ctrlPort.Text = taskOptions.retryLimit.ToString();
		chkAdReplication.Checked = taskOptions.isCompleted;
		chkSAndDL.Checked = taskOptions.isVerbose;
		chkOtherGPO.Checked = taskOptions.isLocked;
		ctrlChangedDays.Text = taskOptions.warningThreshold.ToString();
		// The combo box has three items, so errorCount must be -1, 0, 1 or 2, or setting
		// SelectedIndex throws.
		ctrlReportType.SelectedIndex = taskOptions.errorCount;
		ctrlReplicationDays.Text = taskOptions.lowWaterMark.ToString();
		ctrlDateOtherGPO.Text = taskOptions.highWaterMark.ToString();
		ctrlDateReplication.Text = taskOptions.criticalThreshold.ToString();
		ctrlIgnoreList.Text = taskOptions.cleanupDays.ToString();

			// All six detail fields start disabled; SetControlsEnabled below re-enables only the
			// pairs whose report checkbox is checked.
			ctrlReportType.Enabled = false;
			ctrlChangedDays.Enabled = false;
			ctrlReplicationDays.Enabled = false;
			ctrlIgnoreList.Enabled = false;
			ctrlDateReplication.Enabled = false;
			ctrlDateOtherGPO.Enabled = false;
		
		SetControlsEnabled(ctrlSchedule.Checked);
		
		hLine1.TabStop = false;
		hLine2.TabStop = false;
		
		// This overrides the TopMost = true set in InitializeComponent.
		TopMost = format.runAsTask;
		
		pictureLogo.Image = AppResources.ApplicationIcon().ToBitmap();
		// Enter triggers Apply; Escape triggers the Cancel button, whose DialogResult is Cancel
		// and which also calls Close.
		AcceptButton = ctrlRun;
		CancelButton = ctrlBtnOk;
	}

#region Windows Form Designer generated code

	/// <summary>
	/// Besides layout, this wires inline handlers. The test-mail handler checks recipients, sender,
	/// host and port in that order, showing one message for the first failure. For example, port
	/// text "abc" fails parsing, 0 or 70000 is out of range, and 25 goes ahead. It then sends a
	/// separate message to each recipient. An exception on the second recipient ends the loop after
	/// the first was sent, shows the error, and skips the success box.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ScheduledTaskForm));
		this.ctrlRun = new System.Windows.Forms.Button();
		this.ctrlBtnOk = new System.Windows.Forms.Button();
		this.ctrlCancel = new System.Windows.Forms.Button();
		this.ctrlSchedule = new System.Windows.Forms.CheckBox();
		this.label5 = new System.Windows.Forms.Label();
		this.ctrlRecipientMail = new System.Windows.Forms.TextBox();
		this.ctrlSMTP = new System.Windows.Forms.TextBox();
		this.ctrlDisplayName = new System.Windows.Forms.TextBox();
		this.ctrlSenderMail = new System.Windows.Forms.MaskedTextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.pictureLogo = new System.Windows.Forms.PictureBox();
		this.chkAdReplication = new System.Windows.Forms.CheckBox();
		this.lblOptionTitle = new System.Windows.Forms.LinkLabel();
		this.lblNetWrix = new System.Windows.Forms.LinkLabel();
		this.ctrlOpenlink = new System.Windows.Forms.Button();
		this.chkOtherGPO = new System.Windows.Forms.CheckBox();
		this.chkSAndDL = new System.Windows.Forms.CheckBox();
		this.label11 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.ctrlReportType = new System.Windows.Forms.ComboBox();
		this.hLine2 = new NetWrixLib.HLine();
		this.hLine1 = new NetWrixLib.HLine();
		this.label17 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.label19 = new System.Windows.Forms.Label();
		this.ctrlDateOtherGPO = new NumericTextBox();
		this.ctrlIgnoreList = new NumericTextBox();
		this.ctrlDateReplication = new NumericTextBox();
		this.ctrlReplicationDays = new NumericTextBox();
		this.ctrlChangedDays = new NumericTextBox();
		this.ctrlPort = new NumericTextBox();
		((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// ctrlRun
		// 
		this.ctrlRun.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.ctrlRun.Location = new System.Drawing.Point(96, 376);
		this.ctrlRun.Name = "ctrlRun";
		this.ctrlRun.Size = new System.Drawing.Size(75, 23);
		this.ctrlRun.TabIndex = 17;
		this.ctrlRun.Text = "Apply";
		this.ctrlRun.UseVisualStyleBackColor = true;
		this.ctrlRun.Click += new System.EventHandler(this.ctrlRun_Click);
		// 
		// ctrlBtnOk
		// 
		this.ctrlBtnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.ctrlBtnOk.Location = new System.Drawing.Point(177, 376);
		this.ctrlBtnOk.Name = "ctrlBtnOk";
		this.ctrlBtnOk.Size = new System.Drawing.Size(75, 23);
		this.ctrlBtnOk.TabIndex = 18;
		this.ctrlBtnOk.Text = "Cancel";
		this.ctrlBtnOk.UseVisualStyleBackColor = true;
		this.ctrlBtnOk.Click += new System.EventHandler(delegate
				{
					Close();
				});
		// 
		// ctrlCancel
		// 
		this.ctrlCancel.Location = new System.Drawing.Point(270, 269);
		this.ctrlCancel.Name = "ctrlCancel";
		this.ctrlCancel.Size = new System.Drawing.Size(75, 23);
		this.ctrlCancel.TabIndex = 13;
		this.ctrlCancel.Text = "Cancel...";
		this.ctrlCancel.UseVisualStyleBackColor = true;
		this.ctrlCancel.Click += new System.EventHandler(delegate
				{                    
					bool bResult = CScheduledTaskMaster.ShowPages();
					if (!bResult)
					{
						MessageBox.Show(AppResources.TaskPagesNotShown(), AppResources.InformationCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
					}

				});
		// 
		// ctrlSchedule
		// 
		this.ctrlSchedule.AutoSize = true;
		this.ctrlSchedule.Location = new System.Drawing.Point(12, 68);
		this.ctrlSchedule.Name = "ctrlSchedule";
		this.ctrlSchedule.Size = new System.Drawing.Size(244, 17);
		this.ctrlSchedule.TabIndex = 0;
		this.ctrlSchedule.Text = "Create a Scheduled Task for the Data Collector";
		this.ctrlSchedule.UseVisualStyleBackColor = true;
		this.ctrlSchedule.CheckedChanged += new System.EventHandler(this.ctrlSchedule_CheckedChanged);
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(20, 353);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(73, 13);
		this.label5.TabIndex = 30;
		this.label5.Text = "Sender E-mail:";
		// 
		// ctrlRecipientMail
		// 
		this.ctrlRecipientMail.Location = new System.Drawing.Point(99, 244);
		this.ctrlRecipientMail.Name = "ctrlRecipientMail";
		this.ctrlRecipientMail.Size = new System.Drawing.Size(161, 20);
		this.ctrlRecipientMail.TabIndex = 11;
		// 
		// ctrlSMTP
		// 
		this.ctrlSMTP.Location = new System.Drawing.Point(63, 324);
		this.ctrlSMTP.Name = "ctrlSMTP";
		this.ctrlSMTP.Size = new System.Drawing.Size(144, 20);
		this.ctrlSMTP.TabIndex = 14;
		// 
		// ctrlDisplayName
		// 
		this.ctrlDisplayName.Location = new System.Drawing.Point(152, 88);
		this.ctrlDisplayName.Name = "ctrlDisplayName";
		this.ctrlDisplayName.Size = new System.Drawing.Size(197, 20);
		this.ctrlDisplayName.TabIndex = 1;
		// 
		// ctrlSenderMail
		// 
		this.ctrlSenderMail.Location = new System.Drawing.Point(99, 350);
		this.ctrlSenderMail.Name = "ctrlSenderMail";
		this.ctrlSenderMail.Size = new System.Drawing.Size(246, 20);
		this.ctrlSenderMail.TabIndex = 16;
		// 
		// label8
		// 
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(20, 327);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(41, 13);
		this.label8.TabIndex = 26;
		this.label8.Text = "SMTP:";
		// 
		// label9
		// 
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(229, 327);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(29, 13);
		this.label9.TabIndex = 28;
		this.label9.Text = "Port:";
		// 
		// label10
		// 
		this.label10.AutoSize = true;
		this.label10.Location = new System.Drawing.Point(11, 303);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(76, 13);
		this.label10.TabIndex = 14;
		this.label10.Text = "E-mail settings";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(9, 91);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(137, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = "Scheduled task display name:";
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(9, 222);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(99, 13);
		this.label6.TabIndex = 8;
		this.label6.Text = "Multiple addresses:";
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(19, 274);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(161, 13);
		this.label7.TabIndex = 5;
		this.label7.Text = "Recipient E-mail";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(50, 9);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(302, 53);
		this.label3.TabIndex = 26;
		this.label3.Text = "Please select the activities that you wish to audit, choose the way you would lik" +
		    "e to receive your reports, and click Apply.";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(9, 406);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(192, 13);
		this.label4.TabIndex = 28;
		this.label4.Text = "Enterprise Version: Please use Display name and Credentials you have entered durin" +
		    "g the product installation.";
		// 
		// pictureLogo
		// 
		this.pictureLogo.BackColor = System.Drawing.SystemColors.Control;
		this.pictureLogo.Location = new System.Drawing.Point(12, 12);
		this.pictureLogo.Name = "pictureLogo";
		this.pictureLogo.Size = new System.Drawing.Size(32, 32);
		this.pictureLogo.TabIndex = 31;
		this.pictureLogo.TabStop = false;
		// 
		// chkAdReplication
		// 
		this.chkAdReplication.AutoSize = true;
		this.chkAdReplication.Location = new System.Drawing.Point(12, 191);
		this.chkAdReplication.Name = "chkAdReplication";
		this.chkAdReplication.Size = new System.Drawing.Size(184, 17);
		this.chkAdReplication.TabIndex = 8;
		this.chkAdReplication.Text = "Poorly replicated Group Policies";
		this.chkAdReplication.UseVisualStyleBackColor = true;
		this.chkAdReplication.CheckedChanged += new System.EventHandler(this.chkReplication_CheckedChanged);
		// 
		// lblOptionTitle
		// 
		this.lblOptionTitle.AutoSize = true;
		this.lblOptionTitle.Location = new System.Drawing.Point(48, 486);
		this.lblOptionTitle.Name = "lblOptionTitle";
		this.lblOptionTitle.Size = new System.Drawing.Size(0, 13);
		this.lblOptionTitle.TabIndex = 32;
		// 
		// lblNetWrix
		// 
		this.lblNetWrix.AutoSize = true;
		this.lblNetWrix.Location = new System.Drawing.Point(9, 424);
		this.lblNetWrix.Name = "lblNetWrix";
		this.lblNetWrix.Size = new System.Drawing.Size(194, 13);
		this.lblNetWrix.TabIndex = 34;
		this.lblNetWrix.TabStop = true;
		this.lblNetWrix.Text = "Visit the Vendorworks Website for advanced solutions";
		this.lblNetWrix.Click += new System.EventHandler(delegate
				{      
		    		try {
				        System.Diagnostics.Process.Start("http://www.vendorworks.example");
			        }
			        catch (Exception) {
			        	
			        }
				});
		// 
		// ctrlOpenlink
		// 
		this.ctrlOpenlink.Location = new System.Drawing.Point(258, 376);
		this.ctrlOpenlink.Name = "ctrlOpenlink";
		this.ctrlOpenlink.Size = new System.Drawing.Size(87, 23);
		this.ctrlOpenlink.TabIndex = 19;
		this.ctrlOpenlink.Text = "Browse...";
		this.ctrlOpenlink.UseVisualStyleBackColor = true;
		this.ctrlOpenlink.Click += new System.EventHandler(this.ctrlOpen_Click);
		// 
		// chkOtherGPO
		// 
		this.chkOtherGPO.AutoSize = true;
		this.chkOtherGPO.Location = new System.Drawing.Point(12, 165);
		this.chkOtherGPO.Name = "chkOtherGPO";
		this.chkOtherGPO.Size = new System.Drawing.Size(165, 17);
		this.chkOtherGPO.TabIndex = 5;
		this.chkOtherGPO.Text = "Other Group Policies anomalies";
		this.chkOtherGPO.UseVisualStyleBackColor = true;
		this.chkOtherGPO.CheckedChanged += new System.EventHandler(this.chkOtherGPO_CheckedChanged);
		// 
		// chkSAndDL
		// 
		this.chkSAndDL.AutoSize = true;
		this.chkSAndDL.Location = new System.Drawing.Point(12, 140);
		this.chkSAndDL.Name = "chkSAndDL";
		this.chkSAndDL.Size = new System.Drawing.Size(61, 17);
		this.chkSAndDL.TabIndex = 2;
		this.chkSAndDL.Text = "Security";
		this.chkSAndDL.UseVisualStyleBackColor = true;
		this.chkSAndDL.CheckedChanged += new System.EventHandler(this.chkSAndDL_CheckedChanged);
		// 
		// label11
		// 
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(316, 141);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(29, 13);
		this.label11.TabIndex = 49;
		this.label11.Text = "days.";
		// 
		// label12
		// 
		this.label12.AutoSize = true;
		this.label12.Location = new System.Drawing.Point(222, 167);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(47, 13);
		this.label12.TabIndex = 50;
		this.label12.Text = "days for ";
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(229, 192);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(47, 13);
		this.label13.TabIndex = 51;
		this.label13.Text = "days for ";
		// 
		// label14
		// 
		this.label14.AutoSize = true;
		this.label14.Location = new System.Drawing.Point(20, 247);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(77, 13);
		this.label14.TabIndex = 22;
		this.label14.Text = "Settings file to";
		// 
		// label15
		// 
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(9, 117);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(342, 13);
		this.label15.TabIndex = 58;
		this.label15.Text = "Report optionsThrow out the objects that were not changed (GPO \"properties\") in ";
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(270, 242);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(75, 23);
		this.button1.TabIndex = 12;
		this.button1.Text = "&Browse";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(delegate(object a, EventArgs b)
		{
			bool sendingResult = true;
			string checkedMailList = String.Empty;

			if (String.IsNullOrEmpty(ctrlRecipientMail.Text))
			{
				MessageBox.Show(AppResources.TestMailRecipientMissing());
				return;
			}

			ArrayList itemList = SplitPull(ctrlRecipientMail.Text);
			string senderMail = ctrlSenderMail.Text;

			if (String.IsNullOrEmpty(senderMail))
			{
				MessageBox.Show(AppResources.TestMailSenderMissing());
				return;
			}

			string smtpHost = ctrlSMTP.Text;
			if (String.IsNullOrEmpty(smtpHost))
			{
				MessageBox.Show(AppResources.TestMailSmtpHostMissing());
			} else
			{
				int portNumber = 25; // Default value;
				if (int.TryParse(ctrlPort.Text, out portNumber) == false)
				{
					MessageBox.Show(AppResources.PortNotANumber(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					// Check if the obtained value is between 1 and 0xFFFF
					if (portNumber < 1 || portNumber > 0xFFFF)
					{
						MessageBox.Show(AppResources.PortOutOfRange(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						Cursor curs = Cursor.Current;
						Cursor.Current = Cursors.WaitCursor;
						try
						{
							MailMessage mailMsg = new MailMessage();
							mailMsg.Subject = AppResources.TestMailSubject();
							mailMsg.IsBodyHtml = false;
							mailMsg.Body = AppResources.TestMailBody();

							mailMsg.SubjectEncoding = System.Text.Encoding.UTF8;
							mailMsg.BodyEncoding = System.Text.Encoding.UTF8;

							mailMsg.From = new MailAddress(senderMail);
							SmtpClient smtp = new SmtpClient();
							smtp.Host = smtpHost;
							smtp.Port = portNumber;

							foreach (string item in itemList)
							{
								mailMsg.To.Clear();
								mailMsg.To.Add(item);
								smtp.Send(mailMsg);
								checkedMailList = checkedMailList + item + ", ";
							}

						} catch (Exception ex)
						{
							sendingResult = false;
							string message = ex.Message;
							if (ex.InnerException != null)
							{
								message = message + Environment.NewLine + ex.InnerException.Message;
							}
							MessageBox.Show(
								"Following error occured while making test e-mail send: " +
								message +
								"\nCheck SENDER'S and RECIPIENT'S e-mail and SMTP settings.", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error
								);
						}
						if (sendingResult)
						{
							MessageBox.Show(
										"Test letter sent successfully to: " + checkedMailList,
										"Error",
										MessageBoxButtons.OK,
										MessageBoxIcon.Information);
						}


						Cursor.Current = curs;
					} // valid range
				} // valid number
			} // SMTP not empty
		});
		// 
		// ctrlReportType
		// 
		this.ctrlReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.ctrlReportType.FormattingEnabled = true;
		this.ctrlReportType.Items.AddRange(new object[] {
									"Compare with survey",
									"Allocated permissions",
									"Logon events"});
		this.ctrlReportType.Location = new System.Drawing.Point(73, 137);
		this.ctrlReportType.Name = "ctrlReportType";
		this.ctrlReportType.Size = new System.Drawing.Size(128, 21);
		this.ctrlReportType.TabIndex = 3;
		// 
		// hLine2
		// 
		this.hLine2.Location = new System.Drawing.Point(90, 311);
		this.hLine2.Name = "hLine2";
		this.hLine2.Size = new System.Drawing.Size(251, 2);
		this.hLine2.TabIndex = 15;
		this.hLine2.Tag = string.Empty;
		// 
		// hLine1
		// 
		this.hLine1.Location = new System.Drawing.Point(112, 228);
		this.hLine1.Name = "hLine1";
		this.hLine1.Size = new System.Drawing.Size(229, 2);
		this.hLine1.TabIndex = 8;
		// 
		// label17
		// 
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(320, 165);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(29, 13);
		this.label17.TabIndex = 65;
		this.label17.Text = "days.";
		// 
		// label18
		// 
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(321, 190);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(29, 13);
		this.label18.TabIndex = 67;
		this.label18.Text = "days.";
		// 
		// label19
		// 
		this.label19.AutoSize = true;
		this.label19.Location = new System.Drawing.Point(210, 141);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(56, 13);
		this.label19.TabIndex = 68;
		this.label19.Text = "options for:";
		// 
		// ctrlDateOtherGPO
		// 
		this.ctrlDateOtherGPO.Location = new System.Drawing.Point(190, 189);
		this.ctrlDateOtherGPO.Name = "ctrlDateOtherGPO";
		this.ctrlDateOtherGPO.Size = new System.Drawing.Size(38, 20);
		this.ctrlDateOtherGPO.TabIndex = 9;
		// 
		// ctrlIgnoreList
		// 
		this.ctrlIgnoreList.Location = new System.Drawing.Point(276, 189);
		this.ctrlIgnoreList.Name = "ctrlIgnoreList";
		this.ctrlIgnoreList.Size = new System.Drawing.Size(38, 20);
		this.ctrlIgnoreList.TabIndex = 10;
		// 
		// ctrlChangedDays
		// 
		this.ctrlChangedDays.Location = new System.Drawing.Point(276, 138);
		this.ctrlChangedDays.Name = "ctrlChangedDays";
		this.ctrlChangedDays.Size = new System.Drawing.Size(38, 20);
		this.ctrlChangedDays.TabIndex = 4;
		// 
		// ctrlReplicationDays
		// 
		this.ctrlReplicationDays.Location = new System.Drawing.Point(178, 164);
		this.ctrlReplicationDays.Name = "ctrlReplicationDays";
		this.ctrlReplicationDays.Size = new System.Drawing.Size(38, 20);
		this.ctrlReplicationDays.TabIndex = 6;
		// 
		// ctrlDateReplication
		// 
		this.ctrlDateReplication.Location = new System.Drawing.Point(276, 164);
		this.ctrlDateReplication.Name = "ctrlDateReplication";
		this.ctrlDateReplication.Size = new System.Drawing.Size(38, 20);
		this.ctrlDateReplication.TabIndex = 7;
		// 
		// ctrlPort
		// 
		this.ctrlPort.Location = new System.Drawing.Point(276, 324);
		this.ctrlPort.Name = "ctrlPort";
		this.ctrlPort.Size = new System.Drawing.Size(69, 20);
		this.ctrlPort.TabIndex = 15;
		// 
		// ScheduledTaskForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(359, 445);
		this.Controls.Add(this.ctrlDateOtherGPO);
		this.Controls.Add(this.label19);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.ctrlIgnoreList);
		this.Controls.Add(this.label17);
		this.Controls.Add(this.ctrlDateReplication);
		this.Controls.Add(this.ctrlReportType);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.label14);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.label12);
		this.Controls.Add(this.label11);
		this.Controls.Add(this.ctrlReplicationDays);
		this.Controls.Add(this.ctrlChangedDays);
		this.Controls.Add(this.chkSAndDL);
		this.Controls.Add(this.chkOtherGPO);
		this.Controls.Add(this.ctrlOpenlink);
		this.Controls.Add(this.lblNetWrix);
		this.Controls.Add(this.lblOptionTitle);
		this.Controls.Add(this.chkAdReplication);
		this.Controls.Add(this.pictureLogo);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.ctrlDisplayName);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.ctrlSchedule);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.ctrlRun);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.ctrlBtnOk);
		this.Controls.Add(this.hLine2);
		this.Controls.Add(this.hLine1);
		this.Controls.Add(this.ctrlCancel);
		this.Controls.Add(this.ctrlPort);
		this.Controls.Add(this.ctrlSenderMail);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.ctrlRecipientMail);
		this.Controls.Add(this.ctrlSMTP);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = "ScheduledTaskForm";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "VMST Data Collector Settings";
		this.TopMost = true;
		this.Shown += new System.EventHandler(this.Form1_Shown);
		((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
#endregion

	/// <summary>
	/// The components are disposed only on an explicit dispose; the base then releases the form's
	/// controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}


	#region Private Members

	/// <summary>
	/// The general controls follow isEnable directly, while each detail pair is touched only when
	/// its checkbox is checked. For example, with isEnable true, Security checked and the other two
	/// unchecked, only ctrlChangedDays and ctrlReportType become enabled. Unchecked pairs keep
	/// their earlier state, which is disabled because the constructor and the Update methods
	/// disable them.
	/// </summary>
	protected void SetControlsEnabled(bool isEnable)
	{
		label2.Enabled = isEnable;
		ctrlDisplayName.Enabled = isEnable;
		label10.Enabled = isEnable;
		label5.Enabled = isEnable;
		ctrlRecipientMail.Enabled = isEnable;
		label6.Enabled = isEnable;
		label8.Enabled = isEnable;
		label7.Enabled = isEnable;
		ctrlSMTP.Enabled = isEnable;
		label9.Enabled = isEnable;
		ctrlPort.Enabled = isEnable;
		ctrlSenderMail.Enabled = isEnable;
		label14.Enabled = isEnable;
		this.ctrlCancel.Enabled = isEnable;		
		button1.Enabled = isEnable;
		label17.Enabled = isEnable;
		label19.Enabled = isEnable;
		label18.Enabled = isEnable;
		label15.Enabled = isEnable;
		ctrlOpenlink.Enabled = isEnable;
		
		if (lfDesignMode)
		{
			DisableAllFields();
		} else
		{
			chkSAndDL.Enabled = isEnable;
			chkOtherGPO.Enabled = isEnable;
			chkAdReplication.Enabled = isEnable;
			
			if (chkSAndDL.Checked)
			{
				ctrlChangedDays.Enabled = isEnable;
				ctrlReportType.Enabled = isEnable;
			}
			if (chkOtherGPO.Checked)
			{
				ctrlReplicationDays.Enabled = isEnable;
				ctrlDateReplication.Enabled = isEnable;
			}
			if (chkAdReplication.Checked)
			{
				ctrlDateOtherGPO.Enabled = isEnable;
				ctrlIgnoreList.Enabled = isEnable;
			}
			
			label11.Enabled = isEnable;
			label12.Enabled = isEnable;
			label13.Enabled = isEnable;

		}
	}


	private void ctrlSchedule_CheckedChanged(object sender, System.EventArgs e)
	{
		SetControlsEnabled(ctrlSchedule.Checked);
	}

	/// <summary>
	/// The split treats every character of RecipientSeparator as a separator and drops empty
	/// pieces. So "a\r\nb" gives two items, a and b, even though CR and LF are split separately.
	/// </summary>
	private static ArrayList SplitPull(string recieversMailBox)
    {
		string[] itemArrayList = recieversMailBox.Split(RecipientSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		return new ArrayList(itemArrayList);
    }
	
	/// <summary>
	/// Joining uses this whole string, but SplitPull splits on each of its characters on its own.
	/// </summary>
	public static string RecipientSeparator = string.Concat(ArgumentChecker.ListSeparator, Environment.NewLine);

    // Save changes and build scheduled task entry
    private void ctrlRun_Click(object sender, System.EventArgs e)
	{
		// Any exception below, including from int.Parse, is shown through ShowError and leaves the
		// dialog open.
		try
		{
			// Validation runs only when scheduling is on. With it off, an empty or non-numeric
			// port still reaches int.Parse and throws a FormatException into the catch.
			if (ctrlSchedule.Checked && !CheckFields())
				return;

			taskOptions.isEnabled = ctrlSchedule.Checked;
			taskOptions.accountList = SplitPull(ctrlRecipientMail.Text);
			taskOptions.environmentName = ctrlDisplayName.Text;
			taskOptions.normalizedName = ctrlSMTP.Text;
			taskOptions.retryLimit = int.Parse(ctrlPort.Text);
			taskOptions.accountName = ctrlSenderMail.Text;
			taskOptions.isLocked = chkOtherGPO.Checked;
			taskOptions.isCompleted = chkAdReplication.Checked;
			taskOptions.isVerbose = chkSAndDL.Checked;

			// An empty or unparsable numeric box yields null here, which GetValueOrDefault turns
			// into 0.
			taskOptions.warningThreshold = ctrlChangedDays.ParseInteger().GetValueOrDefault();
			taskOptions.criticalThreshold = ctrlDateReplication.ParseInteger().GetValueOrDefault();
			taskOptions.cleanupDays = ctrlIgnoreList.ParseInteger().GetValueOrDefault();
			
			taskOptions.errorCount = ctrlReportType.SelectedIndex;

			taskOptions.lowWaterMark = ctrlReplicationDays.ParseDecimal().GetValueOrDefault();
			taskOptions.highWaterMark = ctrlDateOtherGPO.ParseDecimal().GetValueOrDefault();
				        	
            // taskOptions is already updated at this point; if the credential prompt is not
            // confirmed with OK, nothing is saved and the form stays open.
            CredentialForm promptForm = new CredentialForm(AppResources.CredentialCaption(), AppResources.CredentialPrompt());
            promptForm.BtmLabel = false;
            DialogResult cfd = promptForm.ShowDialog(this);
	        if (cfd == DialogResult.OK)
	        {
	        	bool ok = false;
		        string error_msg = string.Empty;        
		        
		        // The task's command line comes from the options. error_msg is filled by
		        // reference, and a non-empty message with ok true is shown as a warning rather
		        // than a failure.
		        ok = CScheduledTaskMaster.SetScheduledTaskInfo(ArgumentChecker.ToCommandLine(taskOptions), taskOptions.isEnabled,
	    				promptForm.ctrlUserName.Text,
	        			promptForm.ctrlPasswd.Text, ref error_msg);

	        	if (ok)
	        	{
	        		string strAdd = string.Empty;
	        		if (error_msg.Length > 0)
	        		{
	        			strAdd = string.Format(AppResources.TaskSavedWithWarningFormat(), error_msg);

						MessageBox.Show(strAdd, AppResources.WarningCaption(), 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);        			
	        		}
	        		
	        	}
	        	else
	        	{
	        		string strAdd = string.Format(AppResources.TaskNotSavedFormat(), error_msg);
					Message(strAdd);
				}

		        // The form is hidden, shows whether the task is on or off, and closes whether
		        // saving succeeded or not.
		        Visible = false;
		        
		        if (taskOptions.isEnabled)
		        	MessageBox.Show(AppResources.TaskEnabled(), AppResources.InformationCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		        else
	        		MessageBox.Show(AppResources.TaskDisabled(), AppResources.InformationCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		        
		        Close();
	        }
		}
		catch (Exception ex)
		{
			ShowError(ex, string.Empty);
		}

	}

	/// <summary>
	/// The message and stack trace are sent to the trace log; the user sees sAddMessage followed by
	/// the exception message.
	/// </summary>
	private void ShowError(Exception ex, string sAddMessage)
	{
		string sMessage = "Form1.ShowError(";
		string sInner = ". Stack Trace: \n";

		Trace.TraceError(sMessage + ex.Message + sInner + ex.StackTrace);
		
		MessageBox.Show(this, sAddMessage + ex.Message, Program.jobName, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
	
	private void chkReplication_CheckedChanged(object sender, System.EventArgs e)
	{
		UpdateReplicationOptions();
	}

	private void chkOtherGPO_CheckedChanged(object sender, System.EventArgs e)
	{
		UpdateOtherGpoOptions();
	}

	private void chkSAndDL_CheckedChanged(object sender, System.EventArgs e)
	{
		UpdateReportOptions();
	}

	/// <summary>
	/// Each detail pair is enabled only when scheduling and its own checkbox are both checked.
	/// Security controls ctrlChangedDays and ctrlReportType.
	/// </summary>
	private void UpdateReportOptions()
	{
		if (ctrlSchedule.Checked && chkSAndDL.Checked)
		{
			ctrlChangedDays.Enabled = true;
			ctrlReportType.Enabled = true;
		}
		else
		{
			ctrlChangedDays.Enabled = false;
			ctrlReportType.Enabled = false;
		}
	}

	/// <summary>
	/// chkOtherGPO controls ctrlReplicationDays and ctrlDateReplication.
	/// </summary>
	private void UpdateOtherGpoOptions()
	{
		if (ctrlSchedule.Checked && chkOtherGPO.Checked)
		{
			ctrlReplicationDays.Enabled = true;
			ctrlDateReplication.Enabled = true;
		}
		else
		{
			ctrlReplicationDays.Enabled = false;
			ctrlDateReplication.Enabled = false;
		}
	}

	/// <summary>
	/// chkAdReplication controls ctrlDateOtherGPO and ctrlIgnoreList.
	/// </summary>
	private void UpdateReplicationOptions()
	{
		if (ctrlSchedule.Checked && chkAdReplication.Checked)
		{
			ctrlDateOtherGPO.Enabled = true;
			ctrlIgnoreList.Enabled = true;
		}
		else
		{
			ctrlDateOtherGPO.Enabled = false;
			ctrlIgnoreList.Enabled = false;
		}
	}

	/// <summary>
	/// Activate brings the form to the foreground once it is first shown.
	/// </summary>
	private void Form1_Shown(object sender, EventArgs e)
	{
		this.Activate();
	}

	/// <summary>
	/// The message is handled by the base first. A WM_SYSCOMMAND (274) carrying WParam 775 opens
	/// the About window. Exceptions from either step are discarded.
	/// </summary>
	protected override void WndProc(ref System.Windows.Forms.Message m)
	{
		try
		{
			base.WndProc(ref m);
			if ((m.Msg  == 274) && (m.WParam.ToInt32() == 775))
			{
				NetWrixLib.About.Show();
			}
		}
		catch (Exception )
		{
			
		}
	}
	
	/// <summary>
	/// The checks run in order, and only the first failure is reported. For example, with the
	/// display name set but the port empty, only the SMTP message shows. It returns true only when
	/// name, SMTP host and port, recipients and at least one report are all present.
	/// </summary>
	private bool CheckFields()
	{
		if (ctrlDisplayName.Text.Length == 0)
		{
			Message(AppResources.DisplayNameMissing());
		} 
		else
		{
			if (ctrlSMTP.Text.Length == 0 || ctrlPort.Text.Length == 0 )
			{
				Message(AppResources.SmtpSettingsMissing());
			} 
			else
			{
				if (ctrlRecipientMail.Text.Length == 0)
				{
					Message(AppResources.RecipientsMissing());
				}
				else
				{
					if (chkOtherGPO.Checked == false && chkAdReplication.Checked == false &&
					    chkSAndDL.Checked == false)
					{
						Message(AppResources.NoReportSelected());
					}
					else
						return true;
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// This is the export's lighter check: it needs only a display name and at least one selected
	/// report, not mail settings.
	/// </summary>
	private bool CheckReportFields()
	{
		if (ctrlDisplayName.Text.Length == 0)
		{
			Message(AppResources.DisplayNameMissing());
		} 
		else
		{
			if (chkOtherGPO.Checked == false && chkAdReplication.Checked == false &&
		    	chkSAndDL.Checked == false)
			{
				Message(AppResources.NoReportSelected());
			}
			else
				return true;
			
		}
		
		return false;
	}
	
	/// <summary>
	/// This shows an error box captioned with the error caption; the result is not used.
	/// </summary>
	private void Message(string sMessage)
	{
		System.Windows.Forms.DialogResult dr = MessageBox.Show(sMessage, AppResources.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
		return;			
	}

#region AD Lookup feature support

/// <summary>
/// It sets lfDesignMode, so later SetControlsEnabled calls keep taking this path.
/// </summary>
private void DisableAllFields()
{
	lfDesignMode = true;
	chkSAndDL.Enabled = false;
	chkOtherGPO.Enabled = false;
	chkAdReplication.Enabled = false;
		
	ctrlDateOtherGPO.Enabled = false;
	ctrlChangedDays.Enabled = false;
	ctrlReplicationDays.Enabled = false;
	
	label11.Enabled = false;
	label12.Enabled = false;
	label13.Enabled = false;
}
#endregion

	/// <summary>
	/// This ILongTask is run by ProgressBarF.Do. RunTask does the collection and completes the bar,
	/// and CancelTask asks the job to stop.
	/// </summary>
	public sealed class ExportTask : NetWrixLib.ILongTask 
	{
		public bool GetResult() { return bRunning; }
		
		public ExportTask(NetWrixLib.ProgressBarF f_pbf, ExportJob job, ScanOptions format_lcl, ArrayList arlData)
		{
			m_format = format_lcl;
			l_arlData = arlData;

			m_vmst = job;
			// With a null bar, m_pbp stays null and RunTask skips completing it.
			if (f_pbf != null)
				m_pbp = f_pbf;
			
		}

		private bool bRunning = false;
		private NetWrixLib.ProgressBarF m_pbp;
		
		private ExportJob m_vmst;
		private ScanOptions m_format;
		private ArrayList l_arlData;

		public void RunTask()
		{
			// bRunning holds the result of CollectPerformance, not a running state; GetResult returns it after Do
			// has run the task.
			bRunning = m_vmst.CollectPerformance(m_format, l_arlData);

			// The reference is cleared after Complete, so a second RunTask call does not complete
			// the bar again.
			if (m_pbp != null)
			{
				m_pbp.Complete();
				m_pbp = null;
			}
		}

		/// <summary>
		/// This only sets the job's cancel flag; ctrlOpen_Click reads it back through
		/// IsCancelRequested.
		/// </summary>
		public void CancelTask()
		{
			m_vmst.SetCancelRequested(true);
		}
	}

#region Generate config and sample report functions	
	/// <summary>
	/// Unlike Apply, only the report-related fields and the display name are copied into
	/// taskOptions; mail settings are left as they were.
	/// </summary>
	private void ctrlOpen_Click(object sender, System.EventArgs e)
	{
		if (ctrlSchedule.Checked && !CheckReportFields())
			return;

        taskOptions.isEnabled = ctrlSchedule.Checked;
        taskOptions.environmentName = ctrlDisplayName.Text;
        taskOptions.isActive = false;
        taskOptions.isPaused = false;// important before schedule checking
        
        taskOptions.warningThreshold = ctrlChangedDays.ParseInteger().GetValueOrDefault();
        taskOptions.criticalThreshold = ctrlDateReplication.ParseInteger().GetValueOrDefault();
        taskOptions.cleanupDays = ctrlIgnoreList.ParseInteger().GetValueOrDefault();
        taskOptions.errorCount = ctrlReportType.SelectedIndex;
				    
        taskOptions.isVerbose = chkSAndDL.Checked;
        taskOptions.isLocked = chkOtherGPO.Checked;
        taskOptions.isCompleted = chkAdReplication.Checked;

        taskOptions.lowWaterMark = ctrlReplicationDays.ParseDecimal().GetValueOrDefault();
        taskOptions.highWaterMark = ctrlDateOtherGPO.ParseDecimal().GetValueOrDefault();
        
        // This static switch is set before the formatter is created and used below.
        ExportFormatter.WholeDocument = true;
	    OpenFileDialog sfd = new OpenFileDialog();
	    sfd.Filter = AppResources.ReportFileFilter();
	    sfd.FileName = AppResources.ReportFileName();
	    sfd.CheckFileExists = false;
	    sfd.CheckPathExists = true;
	    sfd.Title = AppResources.ReportFileDialogTitle();
	    if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
	    {
	        string fn = sfd.FileName;
	        
	        Cursor curs = System.Windows.Forms.Cursor.Current;
	        Cursor.Current = Cursors.WaitCursor;
	        
	        ExportJob vc = new ExportJob();
	        ArrayList arlData = new ArrayList();
	        
	        ExportFormatter vcexport = new ExportFormatter();
	        // The writer is opened before the export runs, so the chosen file is created or
	        // truncated even when the export is then cancelled.
	        StreamWriter stream = new StreamWriter(fn);
	        bool parseCompletion = RunExport(vc, taskOptions, arlData);
	        
	        // When vc.IsCancelRequested() is true, only an information message is shown, nothing is written, and
	        // the file is not opened.
	        if (vc.IsCancelRequested())
	        {
	        	Cursor.Current = curs;
	        	MessageBox.Show(AppResources.ExportCancelled(), AppResources.InformationCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
	        else
	        {
				// When RunExport returns false, the vc.ErrorLog text is written through FormatText; when it
				// returns true, the sorted vc.Entities go through FormatEntries with values from
				// config.xml.
				if (parseCompletion == false) 
				{
					stream.Write(vcexport.FormatText(taskOptions, vc.ErrorLog, string.Empty, string.Empty));
				}
				else
				{
					// The entries are sorted before formatting, so the report lists them in
					// EntryComparer order.
					vc.Entities.Sort(new EntryComparer());

					ReportNameBuilder vcconfig = null;
					
					// This takes the directory of the running executable by cutting at the last
					// backslash. For example, C:\App\tool.exe becomes C:\App, and the config path
					// becomes C:\App\config.xml.
					string path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
					path = path.Remove(path.LastIndexOf("\\"));

					vcconfig = new ReportNameBuilder(path + "\\config.xml", Program.tracingReady);

					stream.Write(vcexport.FormatEntries(taskOptions, vc.Entities,
						vcconfig.GetVersion() + vcconfig.GetPreamble(),
						vcconfig.GetNotes(),
						vcconfig.GetSources(),
						vcconfig.GetEntries(),
						vcconfig.GetTrailer()));
				}
			}

	        // The stream is closed before the file is opened, so its content is flushed first.
	        stream.Close();
	        
			try 
			{
				// The file is opened with its associated program; any failure to start it is
				// ignored.
				if (!vc.IsCancelRequested()) 
			        System.Diagnostics.Process.Start(fn);
	        }
	        catch (Exception) 
	        {
	        }
	        
	        System.Windows.Forms.Cursor.Current = curs;
	    }
	}

/// <summary>
/// Runs the export on the progress-bar host and returns what ExportJob.CollectPerformance reported. It passes the
/// form's taskOptions rather than format_lcl.
/// </summary>
public bool RunExport(ExportJob vchash, ScanOptions format_lcl, ArrayList l_arlData)
{
	// The bar style is a static setting on ProgressBarF, so it applies to this instance. The job
	// gets the bar so it can report progress.
	NetWrixLib.ProgressBarF.pbs = ProgressBarStyle.Blocks;
	ProgressBarF pbfInstance = new ProgressBarF();

	pbfInstance.syncShowProgress = true;
	vchash.ProgressBar = pbfInstance;

	ExportTask runner = new ExportTask(pbfInstance, vchash, taskOptions, l_arlData);
	pbfInstance.Do(runner);

	bool result = runner.GetResult();
	return result;
}
#endregion

	#endregion
}
