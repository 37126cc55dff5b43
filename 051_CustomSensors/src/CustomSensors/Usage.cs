/*
 * Code-behind for a fixed, always-on-top dialog that describes a sensor's command line. The caller
 * sets the Caption, Explanation, Parameters, ParametersExpl and ReturnValue properties, then shows
 * the form. PositionLabels only runs from the Shown event, so all texts must be set before
 * showing. It then sizes the form and stacks the labels from their measured texts.
 */
namespace CustomSensors
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Usage
    {
        /// <summary>
        /// Layout waits for Shown, but InitializeComponent must still run before any text property
        /// is set, because those setters write to the labels it creates.
        /// </summary>
        public Usage()
        {
            this.Shown += new EventHandler(this.Usage_Shown);
            this._PostionLabelsCount = 0;
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void llPashHash_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://tools.example/wiki/PassHashTool");
        }

        private void PositionLabels()
        {
            // Form width is twice the left margin plus the span of the two parameter columns. With
            // the designer values (X 54 and 82, widths 22 and 55), that is 108 + 55 + 50 = 213.
            this.Width = (this.lblParameters.Location.X * 2) + this.lblParametersExplanation.Width + (this.lblParametersExplanation.Location.X - this.lblParameters.Location.X + this.lblParameters.Width);
            this.lblExplanation.Width = this.Width - (this.lblExplanation.Location.X * 2);
            Graphics graphics = null;
            int width = 0;
            // Line count of the label being sized; each label's height is multiplied by it.
            int lines = 1;
            graphics = Graphics.FromHwnd(this.lblExplanation.Handle);
            width = graphics.MeasureString(this.lblExplanation.Text, this.lblExplanation.Font).ToSize().Width;
            // The height grows in whole-line steps. Text measured at 500 px in a 105 px label
            // gives ceiling(4.76) = 5 lines. Empty text measures 0 and leaves a height of 0.
            lines = (int) Math.Round(Math.Ceiling((double) width / this.lblExplanation.Width));
            this.lblExplanation.Height *= lines;
            // A line feed in the return text marks a list of channels. The heading becomes
            // "Channels:" and pbXMLAdvanced stays visible. Single-line text hides that picture and
            // is measured like the explanation.
            if (this.lblReturnValue.Text.Contains(Conversions.ToString(Convert.ToChar(10))))
            {
                // Row count is the number of line-feed separated parts plus one, so "a\nb" gives
                // 3.
                lines = this.lblReturnValue.Text.Split(new char[] { Convert.ToChar(10) }).Length + 1;
                this.lblReturns.Text = "Channels:";
            }
            else
            {
                this.pbXMLAdvanced.Visible = false;
                graphics = Graphics.FromHwnd(this.lblReturnValue.Handle);
                width = graphics.MeasureString(this.lblReturnValue.Text, this.lblReturnValue.Font).ToSize().Width;
                lines = (int) Math.Round(Math.Ceiling((double) width / this.lblReturnValue.Width));
            }
            this.lblReturnValue.Height *= lines;
            // From here, controls are stacked downward with 20 px gaps. Each position is read from
            // the control placed before it, so the order of these assignments matters.
            this.lblParameters.Location = new Point(this.lblParameters.Location.X, (this.lblExplanation.Location.Y + this.lblExplanation.Height) + 20);
            this.lblParametersExplanation.Location = new Point(this.lblParameters.Location.X + this.lblParameters.Width, this.lblParameters.Location.Y);
            this.lblPassHash.Visible = this.lblParametersExplanation.Text.ToLower().Contains("passhash");
            this.lblPassHash2.Visible = this.lblParametersExplanation.Text.ToLower().Contains("passhash");
            this.llPassHash.Visible = this.lblParametersExplanation.Text.ToLower().Contains("passhash");
            if (this.lblPassHash.Visible)
            {
                this.lblPassHash.Location = new Point(this.lblReturns.Location.X, (this.lblParametersExplanation.Location.Y + this.lblParametersExplanation.Height) + 20);
                this.lblPassHash2.Location = new Point(this.lblReturns.Location.X, this.lblPassHash.Location.Y + this.lblPassHash.Height);
                this.llPassHash.Location = new Point(this.lblPassHash2.Location.X + this.lblPassHash2.Width, this.lblPassHash2.Location.Y);
                this.lblReturns.Location = new Point(this.lblReturns.Location.X, this.lblPassHash2.Location.Y + (this.lblPassHash2.Height + 20));
            }
            else
            {
                this.lblReturns.Location = new Point(this.lblReturns.Location.X, (this.lblParametersExplanation.Location.Y + this.lblParametersExplanation.Height) + 20);
            }
            this.lblReturnValue.Location = new Point(this.lblReturns.Location.X, this.lblReturns.Location.Y + (this.lblReturns.Height + 2));
            // An empty return text hides both the heading and the value. The height then ends at
            // the heading's position instead of below the value.
            this.lblReturns.Visible = Operators.CompareString(this.lblReturnValue.Text, "", false) != 0;
            this.lblReturnValue.Visible = Operators.CompareString(this.lblReturnValue.Text, "", false) != 0;
            if (Operators.CompareString(this.lblReturnValue.Text, "", false) != 0)
            {
                this.Height = (this.lblReturnValue.Location.Y + this.lblReturnValue.Height) + (this.pnlBottom.Height + 40);
            }
            else
            {
                this.Height = this.lblReturns.Location.Y + (this.pnlBottom.Height + 20);
            }
        }

        private void Usage_Shown(object sender, EventArgs e)
        {
            this.PositionLabels();
        }
    }
}
