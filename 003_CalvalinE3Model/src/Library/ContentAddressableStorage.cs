/*
 * Stores byte content on disk under its uppercase SHA-1 hex digest, gzip-compressed, in a
 * two-level layout: the first two hex characters name a subdirectory and the other 38 name the
 * file. Each store method first hashes the uncompressed content, then rewinds or re-reads the
 * source and hands it, with the derived paths, to StoreStream. StoreStream writes the file only if
 * none exists yet for that hash. Lookups rebuild the same paths from a hash string or byte array,
 * and StoredObject decompresses on read. CollectRubbish walks the same layout and deletes entries
 * that the caller's predicate rejects.
 */
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Calvalin.E3.Model.Library
{
	public class ContentAddressableStorage
	{
		/// <summary>
		/// Root of the store; the constructor creates it if it is absent.
		/// </summary>
		private readonly String _storagePath;

		/// <summary>
		/// Uppercase only, matching the "X2" digits that Pretty produces.
		/// </summary>
		private readonly Regex _subDirPattern = new Regex(@"^[0-9A-F]{2}$");
		/// <summary>
		/// The 2 directory characters plus these 38 give the 40 hex characters of a 20-byte SHA-1.
		/// </summary>
		private readonly Regex _subDirFilePattern = new Regex(@"^[0-9A-F]{38}$");


		public ContentAddressableStorage(String storagePath)
		{
			_storagePath = storagePath;

			if (!Directory.Exists(_storagePath))
				Directory.CreateDirectory(_storagePath);
		}


		private IStoredObject StoreBlob(Byte[] data)
		{
			using (var ms = new MemoryStream(data))
			{
				var paths = GetObjectPathsFromStream(ms);

				// Hashing reads the stream to its end, so without this rewind StoreStream would
				// copy nothing.
				ms.Seek(0, SeekOrigin.Begin);

				return StoreStream(paths, ms);
			}
		}

		public IStoredObject StoreBase64(String b64Data)
		{
			return StoreBlob(Convert.FromBase64String(b64Data));
		}

		/// <summary>
		/// Hashes and stores the decompressed content. GZipStream cannot seek, so the data is
		/// decompressed twice: once to hash and once to re-compress into the store.
		/// </summary>
		public IStoredObject StoreBase64GZip(String b64Data)
		{
			var data = Convert.FromBase64String(b64Data);

			ObjectPaths paths;
			using (var ms = new MemoryStream(data))
			using (var gzip = new GZipStream(ms, CompressionMode.Decompress))
				paths = GetObjectPathsFromStream(gzip);

			using (var ms = new MemoryStream(data))
			using (var gzip = new GZipStream(ms, CompressionMode.Decompress))
				return StoreStream(paths, gzip);
		}

		public IStoredObject StoreFile(String filePath)
		{
			using (var fs = File.OpenRead(filePath))
			{
				var paths = GetObjectPathsFromStream(fs);

				// Rewinds after hashing, for the same reason as in StoreBlob.
				fs.Seek(0, SeekOrigin.Begin);

				return StoreStream(paths, fs);
			}
		}

		private static IStoredObject StoreStream(ObjectPaths paths, Stream src)
		{
			if (!Directory.Exists(paths.Directory))
				Directory.CreateDirectory(paths.Directory);

			// An existing file for the hash is taken as identical content and is left untouched,
			// so storing the same data twice writes it once.
			if (!File.Exists(paths.FilePath))
			{
				using (var fs = File.OpenWrite(paths.FilePath))
				using (var gzip = new GZipStream(fs, CompressionMode.Compress))
					src.CopyTo(gzip);

				// Marks stored objects read-only; CollectRubbish clears this before deleting.
				File.SetAttributes(paths.FilePath, FileAttributes.ReadOnly);
			}

			return new StoredObject(paths.FilePath, paths.Hash);
		}

		public Boolean Contains(Byte[] hash)
		{
			// Pretty yields uppercase hex, the form the string overloads and the directory
			// patterns expect.
			return Contains(Pretty(hash));
		}

		public Boolean Contains(String hash)
		{
			// The hash must have at least 40 characters, or the Substring calls in ObjectPaths
			// throw.
			return File.Exists(new ObjectPaths(_storagePath, hash).FilePath);
		}

		/// <summary>
		/// Returns the gzip bytes exactly as stored, without decompressing them.
		/// </summary>
		public Byte[] GetCompressedObject(String hash)
		{
			var path = new ObjectPaths(_storagePath, hash).FilePath;

			if (!File.Exists(path))
				throw new ArgumentOutOfRangeException(nameof(hash));

			return File.ReadAllBytes(path);
		}

		public IStoredObject GetObject(Byte[] hash)
		{
			return GetObject(Pretty(hash));
		}

		public IStoredObject GetObject(String hash)
		{
			var path = new ObjectPaths(_storagePath, hash).FilePath;

			if (!File.Exists(path))
				throw new ArgumentOutOfRangeException(nameof(hash));

			return new StoredObject(path, hash);
		}

		public Byte[] GetObjectData(String hash)
		{
			// Throws ArgumentOutOfRangeException when the object is absent, like GetObject.
			var obj = GetObject(hash);

			var tempMemory = new MemoryStream();

			using (var stream = obj.OpenRead())
				stream.CopyTo(tempMemory);

			return tempMemory.ToArray();
		}

		public Maybe<IStoredObject> TryGetObject(Byte[] hash)
		{
			return TryGetObject(Pretty(hash));
		}

		public Maybe<IStoredObject> TryGetObject(String hash)
		{
			var path = new ObjectPaths(_storagePath, hash).FilePath;

			// Reports a missing object as an empty Maybe instead of throwing.
			if (!File.Exists(path))
				return default(Maybe<IStoredObject>);

			return new Maybe<IStoredObject>(new StoredObject(path, hash));
		}

		public Maybe<Byte[]> TryGetObjectData(String hash)
		{
			// The body returns on its first item, so at most one object is read; if nothing is
			// yielded, the empty result below is returned.
			foreach (var obj in TryGetObject(hash))
			{
				var tempMemory = new MemoryStream();

				using (var stream = obj.OpenRead())
					stream.CopyTo(tempMemory);

				return new Maybe<Byte[]>(tempMemory.ToArray());
			}

			return default(Maybe<Byte[]>);
		}

		/// <summary>
		/// The predicate receives the full 40-character hash (directory name plus file name) and
		/// returns true to keep an entry.
		/// </summary>
		public void CollectRubbish(Predicate<String> isntRubbish)
		{
			// Only the two-level hash layout is touched: the patterns are anchored and tested
			// against the directory and file names.
			foreach (var dir in Directory.GetDirectories(_storagePath).Where(x => _subDirPattern.IsMatch(Path.GetFileName(x))).ToList())
			{
				var baseLeftName = Path.GetFileName(dir);

				// Files whose names don't match the 38-character pattern are never deleted.
				foreach (var file in Directory.GetFiles(dir).Where(x => _subDirFilePattern.IsMatch(Path.GetFileName(x))).ToList())
				{
					var baseRightName = Path.GetFileName(file);

					if (!isntRubbish($"{baseLeftName}{baseRightName}"))
					{
						try
						{
							// Clears the read-only flag set by StoreStream so the delete can
							// succeed; a failure leaves the file in place and the sweep goes on.
							File.SetAttributes(file, FileAttributes.Normal);
							File.Delete(file);
						}
						catch (SystemException)
						{
							//Unable to delete, ignore
						}
					}
				}

				//Delete directory if empty
				if (!Directory.EnumerateFiles(dir).Any())
				{
					// Removes the subdirectory only once it has no files left; a failed delete is
					// ignored.
					try
					{
						Directory.Delete(dir);
					}
					catch (SystemException)
					{
						//Unable to delete, ignore
					}
				}
			}
		}


		private static String CalculateStreamHash(Stream stream)
		{
			using (HashAlgorithm hasher = new SHA1CryptoServiceProvider())
				return Pretty(hasher.ComputeHash(stream));
		}

		public static String CalculateFileHash(String path)
		{
			using (var fs = File.OpenRead(path))
				return CalculateStreamHash(fs);
		}

		/// <summary>
		/// Two uppercase hex digits per byte; for example, {0x0A, 0xFF} becomes "0AFF".
		/// </summary>
		private static String Pretty(Byte[] data)
		{
			return "".Join(data.Select(b => b.ToString("X2")));
		}


		private ObjectPaths GetObjectPathsFromStream(Stream stream)
		{
			return new ObjectPaths(_storagePath, CalculateStreamHash(stream));
		}


		private struct ObjectPaths
		{
			public readonly String Hash;
			public readonly String Directory;
			public readonly String FilePath;

			/// <summary>
			/// For example, a hash starting "0AFF" gives Directory storagePath/0A and a file named
			/// from "FF" onward (38 characters).
			/// </summary>
			public ObjectPaths(String storagePath, String hash)
			{
				Hash = hash;
				Directory = Path.Combine(storagePath, hash.Substring(0, 2));
				FilePath = Path.Combine(Directory, hash.Substring(2, 38));
			}
		}


		private class StoredObject : IStoredObject
		{
			private readonly String _path;

			public String Checksum { get; private set; }

			public StoredObject(String path, String checksum)
			{
				_path = path;
				Checksum = checksum;
			}

			public Stream OpenRead()
			{
				// The returned stream owns the opened file, so the caller must dispose it to
				// release the file.
				return new GZipStream(File.OpenRead(_path), CompressionMode.Decompress);
			}

			public void Write(String path)
			{
				// Writes the decompressed content; File.Create overwrites any existing file at the
				// target path.
				using (var fs = File.OpenRead(_path))
				using (var gzip = new GZipStream(fs, CompressionMode.Decompress))
				using (var dst = File.Create(path))
					gzip.CopyTo(dst);
			}
		}
	}
}
