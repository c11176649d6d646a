using System.IO;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// An object held in the content-addressable store, known by the checksum of its content.
    /// </summary>
    public interface IStoredObject
    {
        string Checksum { get; }

        /// <summary>
        /// Opens the uncompressed content for reading.
        /// </summary>
        Stream OpenRead();

        /// <summary>
        /// Writes the uncompressed content to a file.
        /// </summary>
        void Write(string path);
    }
}
