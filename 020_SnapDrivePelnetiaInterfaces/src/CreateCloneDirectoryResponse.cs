/*
 * Pairs the outcome message of a directory clone with the clone's details and formats both as up
 * to two CRLF-terminated lines. Either part may be null, depending on the constructor used, and
 * ToString writes only the parts that are present.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneDirectoryResponse
    {
        public SDMessage Result { get; set; }
        public CreateCloneDirectoryResult CloneResult { get; set; }

        public CreateCloneDirectoryResponse()
        {
            Result = new SDMessage();
            CloneResult = new CreateCloneDirectoryResult();
        }

        /// <summary>
        /// Leaves CloneResult null, so ToString prints only the Details line.
        /// </summary>
        public CreateCloneDirectoryResponse(SDMessage result)
        {
            Result = result;
        }
        

        public CreateCloneDirectoryResponse(CreateCloneDirectoryResult result, SDMessage message)
        {
            CloneResult = result;
            Result = message;
        }

        /// <summary>
        /// CloneResult.ToString begins with a space when a volume is set, so the first line reads
        /// like "Clone Directory Result on  Volume: vol1, ..." with two spaces.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            if (CloneResult != null)
            {
                // Formatted once, so braces in the clone paths are kept as plain text.
                sb.Append(string.Format("Clone Directory Result on {0}\r\n", CloneResult.ToString()));
            }
            if (Result != null)
            {
                sb.AppendFormat("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n", Result.ID.ToString(), Result.LogLevel.ToString(), Result.SDError.ToString(), Result.Message);
            }
            return sb.ToString();
        }
    }
}
