/*
 * Code-behind for a fixed modal dialog: the constructor builds its read-only fields and buttons,
 * and each button handler passes the user's choice back to the caller through DialogResult before
 * closing.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;

namespace IxdeLix
{
	public partial class dlgDetail : System.Windows.Forms.Form
	{
			
		[System.Diagnostics.DebuggerNonUserCode()]
		public dlgDetail()
		{
			
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			
		}
		
		private void OK_Button_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// DialogResult is set before Close so that ShowDialog returns OK to the caller.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		
		private void Cancel_Button_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

        private void cbSync_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbNoSync_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbSync_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
