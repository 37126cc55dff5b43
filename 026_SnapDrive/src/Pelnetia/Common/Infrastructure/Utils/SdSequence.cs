namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    /// <summary>
    /// A process-wide counter used to suffix generated mount folder names.
    /// </summary>
    public static class SdSequence
    {
        /// <summary>
        /// Holds the highest value of the sequence.
        /// The sequence runs from 0 up to and including this value, then starts again from 0.
        /// </summary>
        private static int max = 99;

        /// <summary>
        /// Indicated the current index
        /// </summary>
        private static int value = -1;

        private static readonly object sequenceLock = new object();

        ///  <summary>
        /// Generate the next sequence number.
        /// </summary>
        /// <returns>Returns next avaible number in the sequence.</returns>
        public static int Next
        {
            get
            {
                lock (sequenceLock)
                {
                    // Wraps after max, so calls return 0, 1, ..., 99, 0, ...
                    if (value == max)
                    {
                        value = -1;
                    }

                    return ++value;
                }
            }
        }
    }
}
