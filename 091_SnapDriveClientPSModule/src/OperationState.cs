using System;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Encapsulate the state info of a set of operation
    /// </summary>
    public class OperationState
    {
        /// <summary>
        /// Enum representing the current state of the operation
        /// </summary>
        public OpState State { get; set; }

        /// <summary>
        /// Text of details, if any, about the current state of the operation
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// State related info for SD Cmdlets. Allows for state and details (optional) to be passed in.
        /// Allows an Cmdlet to create internally consistent details messages for all ops.
        /// </summary>
        public OperationState()
        {
        }

        /// <summary>
        /// Details is optional; when set it overrides the default text for the state.
        /// </summary>
        public OperationState(OpState state, string details = null)
        {
            State = state;
            Details = details;
        }

        /// <summary>
        /// ToString() gives a human preformatted description of the current operation state
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Non-empty details win over the state, so a Failed state with a custom message never
            // shows the default failure text.
            if (!string.IsNullOrEmpty(Details))
                return Details;

            switch(State)
            {
                case OpState.InProgress:
                    return SDResources.OPERATIO_THEOPERATI_42; 
                case OpState.Failed:
                    return SDResources.OPERATIO_THEOPERATI_43; 
                case OpState.Partial:
                    return SDResources.OPERATIO_THEOPERATI_44; 
                default:
                    return SDResources.OPERATIO_THEOPERATI_45; 
            }
        }
    }
}
