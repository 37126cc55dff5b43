namespace SensorRuntime
{
    /// <summary>
    /// The runtime's usage dialog: the shared runtime's usage form (051 CustomSensors.Usage) under
    /// the names HostChecks.ShowReportDialog calls.
    /// </summary>
    internal sealed class ReportDialog : global::CustomSensors.Usage
    {
        public delegate void CloseHandler();

        /// <summary>Calls the handler when the dialog closes.</summary>
        internal void SetFrmCallback(CloseHandler handler)
        {
            this.FormClosed += (sender, e) => handler();
        }

        internal void SetMessageTitle(string caption)
        {
            this.Caption = caption;
        }

        /// <summary>The usage form has no extra button to show.</summary>
        internal void SetClipboardText(bool showExtraButton)
        {
        }

        internal void SetMessageCaption(string explanation)
        {
            this.Explanation = explanation;
        }

        internal void SetHeaders(string parameters)
        {
            this.Parameters = parameters;
        }

        internal void SetValues(string texts)
        {
            this.ParametersExpl = texts;
        }

        internal void SetVersions(string details)
        {
            this.ReturnValue = details;
        }
    }
}
