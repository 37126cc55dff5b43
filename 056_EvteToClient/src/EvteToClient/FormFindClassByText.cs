/*
 * Searches the text of every node in a given tree view for a string on a background thread, and
 * lists each match as a backslash-joined path from its root. The constructor counts the nodes once
 * to size the progress bar. Start copies the search text and the match-case choice into fields,
 * then launches TreeSearchingThread, which walks the roots and recurses through FindNode, stepping
 * the bar once per visit. Every UI change from the worker goes through a ...Thread wrapper that
 * calls Invoke when off the UI thread, so each control is changed only on the thread that owns it.
 * The worker builds the results string privately and hands it to the results box only at the end.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace EvteToClient
{
    public class FormFindClassByText : Form
    {
        /// <summary>
        /// Signatures that Invoke uses to run the matching UI setter on the form's thread; each
        /// wraps one setter below.
        /// </summary>
        private delegate void EnableStartButtonDelegate(Boolean enb);
        private delegate void VisibleProgressBarDelegate(Boolean enb);
        private delegate void UpdateProgressBarDelegate();
        private delegate void UpdateSearchResultsDelegate();
        
        /// <summary>
        /// Taken once in the constructor; roots are counted twice, matching the two progress steps
        /// each root gets during a search.
        /// </summary>
        private int totalNodeNumber;
        private TreeViewComponent.RTreeView treeView;
        private Thread searchThread;
        /// <summary>
        /// Filled by the worker thread with entries joined by CRLF, and copied to the results box
        /// only after the search ends.
        /// </summary>
        private String results = "";
        /// <summary>
        /// Copied from the controls on the UI thread before each search, so the worker reads these
        /// fields instead of the controls.
        /// </summary>
        private Boolean caseSensitive;
        private String searchText;
        


        public FormFindClassByText(TreeViewComponent.RTreeView _treeView)
        {
            InitializeComponent();
            treeView = _treeView;
            GetTotalNodeNumber();
            // The count is taken only here, so nodes added to the tree later are not reflected in
            // Maximum.
            progressBarTreeReading.Maximum = totalNodeNumber;
        }

        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            if (searchThread != null && searchThread.IsAlive)
            {
                // A running search is aborted before the form closes; with no search, or a
                // finished one, the form just closes.
                searchThread.Abort();
            }
            Close();
        }

        private void textBoxSearchText_TextChanged(Object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Whitespace-only text counts as empty; Start also stays off while a search thread is
            // alive, and the worker turns it back on when done.
            Boolean enb = tb.Text.Trim().Length > 0;

            buttonStart.Enabled = enb && (searchThread == null || !searchThread.IsAlive);
        }
        
        private void buttonStart_Click(Object sender, EventArgs e) 
        {
            progressBarTreeReading.Value = 0;
            textBoxSearchResults.Text = "";
            caseSensitive = checkBoxMatchCase.Checked;
            searchText = textBoxSearchText.Text;
            // A new thread is made per click; the worker disables Start as one of its first steps.
            searchThread = new Thread(new ThreadStart(TreeSearchingThread));
            searchThread.Start();            
        }

        private void TreeSearchingThread()
        {
            if (totalNodeNumber > 0)
            {
                // The bar is shown only when the tree had nodes at construction.
                VisibleProgressBarThread(true);
            }

            EnableStartButtonThread(false);
            results = "";

            // Each root is stepped here and again inside FindNode, so one root with two children
            // gives 4 steps, matching totalNodeNumber = 1 + 3.
            foreach(TreeNode node in treeView.Nodes)
            {
                UpdateProgressBarThread();
                FindNode(node, searchText);
            }
            
            // Results reach the text box only after the bar is hidden and Start is enabled again;
            // nothing is shown while the search runs.
            VisibleProgressBarThread(false);
            EnableStartButtonThread(true);
            UpdateSearchResultsThread();
        }

        private void VisibleProgressBarThread(Boolean enb)
        {
            // We're still in another thread!  Don't touch the treeview, just call Invoke
            if (progressBarTreeReading.InvokeRequired)
            {
                VisibleProgressBarDelegate d = new VisibleProgressBarDelegate(VisibleProgressBar);
                // Invoke blocks the worker until the UI thread has run the setter, so UI changes
                // happen in the order they are called.
                this.Invoke(d, enb);
            }
            else
            {
                VisibleProgressBar(enb);
            }
        }

        private void VisibleProgressBar(Boolean enb)
        {
            //In a WinForm, you can only manipulate the UI from the thread that owns it;
            progressBarTreeReading.Visible = enb;
        }

        /// <summary>
        /// Checks the progress bar's InvokeRequired rather than the button's; both are created in
        /// the same InitializeComponent call and share an owning thread.
        /// </summary>
        private void EnableStartButtonThread(Boolean enb)
        {
            // We're still in another thread!  Don't touch the treeview, just call Invoke
            if (progressBarTreeReading.InvokeRequired)
            {
                EnableStartButtonDelegate d = new EnableStartButtonDelegate(EnableStartButton);
                this.Invoke(d, enb);
            }
            else
            {
                EnableStartButton(enb);
            }
        }

        private void EnableStartButton(Boolean enb)
        {
            //In a WinForm, you can only manipulate the UI from the thread that owns it;
            buttonStart.Enabled = enb;
        }

        private void UpdateProgressBarThread()
        {
            // We're still in another thread!  Don't touch the treeview, just call Invoke
            if (progressBarTreeReading.InvokeRequired)
            {
                UpdateProgressBarDelegate d = new UpdateProgressBarDelegate(UpdateProgressBar);
                this.Invoke(d);
            }
            else
            {
                UpdateProgressBar();
            }
        }

        /// <summary>
        /// Advances by Step, set to 1 in InitializeComponent; PerformStep does not go past Maximum.
        /// </summary>
        private void UpdateProgressBar()
        {
            //In a WinForm, you can only manipulate the UI from the thread that owns it;
            progressBarTreeReading.PerformStep();
        }

        private void UpdateSearchResultsThread()
        {
            // We're still in another thread! 
            if (textBoxSearchResults.InvokeRequired)
            {
                UpdateSearchResultsDelegate d = new UpdateSearchResultsDelegate(UpdateSearchResults);
                this.Invoke(d);
            }
            else
            {
                UpdateSearchResults();
            }
        }

        private void UpdateSearchResults()
        {
            //In a WinForm, you can only manipulate the UI from the thread that owns it;
            textBoxSearchResults.Text = results;
        }

        /// <summary>
        /// Visits node and all its descendants depth-first, stepping the bar once per node and
        /// appending the node's root path when its text contains searchText. Without match case
        /// both sides are upper-cased, and the upper-cased searchText is passed down, so repeating
        /// ToUpper in children changes nothing. Example: root "A" with child " b " and search "B"
        /// adds "A\b".
        /// </summary>
        private void FindNode(TreeNode node, String searchText)
        {
            UpdateProgressBarThread();

            String nodeText = node.Text;
            if (!caseSensitive)
            {
                nodeText = nodeText.ToUpper();
                searchText = searchText.ToUpper();                
            }

            if (nodeText.Contains(searchText))
            {
                // CRLF goes only between entries, never before the first.
                if (results.Length > 0)
                {
                    results += "\r\n";
                }
                String tmp = node.Text.Trim();
                // Walks up to the root, prefixing each ancestor's trimmed text and a backslash.
                for (TreeNode nd = node.Parent; nd != null; nd = nd.Parent)
                {
                    tmp = nd.Text.Trim() + "\\" + tmp;
                }
                results += tmp;  
            }

            foreach (TreeNode subnode in node.Nodes)
            {
                FindNode(subnode, searchText);
            }
        }

        /// <summary>
        /// Counting overload: adds one for node and one for each descendant.
        /// </summary>
        private void FindNode(TreeNode node)
        {
            totalNodeNumber++;
            
            foreach (TreeNode subnode in node.Nodes)
            {
                FindNode(subnode);
            }
        }

        /// <summary>
        /// Each root gets one count here and one inside FindNode, so a single root with no children
        /// yields 2.
        /// </summary>
        private void GetTotalNodeNumber()
        {
            totalNodeNumber = 0;
            foreach (TreeNode node in treeView.Nodes)
            {
                totalNodeNumber++;
                FindNode(node);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearchText = new System.Windows.Forms.TextBox();
            this.checkBoxMatchCase = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.progressBarTreeReading = new System.Windows.Forms.ProgressBar();
            this.textBoxSearchResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Text: ";
            // 
            // textBoxSearchText
            // 
            this.textBoxSearchText.Location = new System.Drawing.Point(53, 20);
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.Size = new System.Drawing.Size(554, 20);
            this.textBoxSearchText.TabIndex = 1;
            this.textBoxSearchText.TextChanged += new System.EventHandler(this.textBoxSearchText_TextChanged);
            // 
            // checkBoxMatchCase
            // 
            this.checkBoxMatchCase.AutoSize = true;
            this.checkBoxMatchCase.Location = new System.Drawing.Point(15, 68);
            this.checkBoxMatchCase.Name = "checkBoxMatchCase";
            this.checkBoxMatchCase.Size = new System.Drawing.Size(83, 17);
            this.checkBoxMatchCase.TabIndex = 2;
            this.checkBoxMatchCase.Text = "Match Case";
            this.checkBoxMatchCase.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(521, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(15, 324);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // progressBarTreeReading
            // 
            this.progressBarTreeReading.Location = new System.Drawing.Point(15, 92);
            this.progressBarTreeReading.Name = "progressBarTreeReading";
            this.progressBarTreeReading.Size = new System.Drawing.Size(592, 23);
            this.progressBarTreeReading.Step = 1;
            this.progressBarTreeReading.TabIndex = 5;
            this.progressBarTreeReading.Visible = false;
            // 
            // textBoxSearchResults
            // 
            this.textBoxSearchResults.Location = new System.Drawing.Point(15, 132);
            this.textBoxSearchResults.Multiline = true;
            this.textBoxSearchResults.Name = "textBoxSearchResults";
            this.textBoxSearchResults.ReadOnly = true;
            this.textBoxSearchResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxSearchResults.Size = new System.Drawing.Size(581, 172);
            this.textBoxSearchResults.TabIndex = 6;
            // 
            // FormFindClassByText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 387);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxSearchResults);
            this.Controls.Add(this.progressBarTreeReading);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxMatchCase);
            this.Controls.Add(this.textBoxSearchText);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormFindClassByText";
            this.Text = "Find Class by Text";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSearchText;
        private System.Windows.Forms.CheckBox checkBoxMatchCase;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.ProgressBar progressBarTreeReading;
        private System.Windows.Forms.TextBox textBoxSearchResults;
    }
}
