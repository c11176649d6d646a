namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Holds checksum information about a package.
    /// </summary>
    public class Checksum
    {
        /// <summary>
        /// Hexadecimal string checksum value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Hashing algorithm to be used for checksum, (Ex: md5, sha1 ... )
        /// </summary>
        public string HashingAlgorithm { get; set; }
    }
}
