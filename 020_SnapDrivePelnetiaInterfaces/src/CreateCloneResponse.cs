/*
 * Pairs the outcome message of a clone with its details and formats them as up to two
 * CRLF-terminated lines, skipping whichever part is null.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneResponse
    {
        public SDMessage Result { get; set; }
        public CreateCloneResult CloneResult { get; set; }

        public CreateCloneResponse()
        {
            Result = new SDMessage();
            CloneResult = new CreateCloneResult();
        }

        /// <summary>
        /// CloneResult stays null here, and ToString handles that by leaving out the clone line.
        /// </summary>
        public CreateCloneResponse(SDMessage result)
        {
            Result = result;
        }

        public CreateCloneResponse(CreateCloneResult result, SDMessage message)
        {
            CloneResult = result;
            Result = message;
        }
        /// <summary>
        /// The Details line prints Message as empty when it is null, because a null format argument
        /// renders as an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            if (CloneResult != null)
            {
                // Formatted once, so braces in clone values are kept as plain text.
                sb.Append(string.Format("Clone Result on {0}\r\n", CloneResult.ToString()));
            }
            if (Result != null)
            {
                sb.Append(string.Format("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n", Result.ID.ToString(), Result.LogLevel.ToString(),Result.SDError.ToString(), Result.Message));
            }
            return sb.ToString();
        }
    }
}
