/*
 * Checks integrity for the updater. VerifyXmlFile checks that an XML document carries exactly one
 * enveloped XML-DSig signature, and that this signature validates against the RSA public key
 * embedded in the method. VerifyFileChecksum hashes a downloaded file and compares the result with
 * an expected Checksum. A private chain of helpers produces the digest: ComputeHash opens the
 * file, ComputeHashStream runs the named algorithm, and Pretty turns the bytes into an uppercase
 * hex string. Failures are reported by throwing CryptographicException rather than by returning
 * false, except when the document has no signature element at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Serialization;
using Calvalin.Util;
namespace Flex.Deployment.Updater.Util
{
    public static class Cryptography
    {
        /// <summary>
        /// Returns false only when no Signature element in the XML-DSig namespace exists. A failed
        /// format check, two or more signatures, or a signature that does not verify under the
        /// embedded key each throw CryptographicException; every other case returns true.
        /// </summary>
        public static bool VerifyXmlFile(XmlDocument xmlDocument)
        {
            SignedXml signedXml = new SignedXml(xmlDocument);
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (nodeList.Count == 0)
            {
                return false;
            }
            // The first signature element is loaded before the count is checked, so a document
            // with several signatures still reaches the format validator before the duplicate
            // check rejects it.
            signedXml.LoadXml((XmlElement) nodeList[0]);
            if (nodeList.Count == 0 || !signedXml.SignatureFormatValidator(signedXml))
            {
                throw new CryptographicException(
                    "Verification failed: No Signature was found in the deployment configuration file.");
            }
            if (nodeList.Count >= 2)
            {
                throw new CryptographicException(
                    "Verification failed: More that one signature was found in deployment configuration file.");
            }
            using (RSA rsa = RSA.Create())
            {
                // Hardcoded RSA public key
                rsa.FromXmlString(
                    @"
                                    <RSAKeyValue>
                                        <Modulus>nz5DLotI9oAS6vqUHp5TYs+iUOvwhQvtfYjUhN/YehfvBs/22094FBdlAEPBqKYRcdujsS2s4UdGMG/gJV5w8mE3mpKSF35HT3f6otX3wMELnACgiESXM+DZnW5f3yXiu4E0FPdCiuvqCpQAlCR0VeMPPYyIZ9I0Y0DyCAGWayjIXEIIO1cYY33D6We/QfEftXwu9m+bHB2b6Ekm4FQCSqiFcg8uw3zvY8UNSGi7Y+uMmFNG2vdCgjBsPnGNHSw+jvVAp8R7w4VfcatRH5lHtdOmS8zwrYkL7ItpyD1X1aIUwR9LJz7+qCBgVsyjJWjT08H5pJhzyNZXQzF7muYsDw==</Modulus>
                                        <Exponent>AQAB</Exponent>
                                    </RSAKeyValue>");
                if (!signedXml.CheckSignature(rsa))
                {
                    throw new CryptographicException(
                        "Verification failed: Digital signature of the deployment configuration file mismatch.");
                }
            }
            return true;
        }
        /// <summary>
        /// Never returns false. A missing or blank expected value, or any mismatch, deletes the
        /// file (a failed delete is ignored) and then throws. The comparison is ordinal and
        /// case-sensitive against uppercase hex, so an expected value written in lowercase hex is
        /// rejected.
        /// </summary>
        public static bool VerifyFileChecksum(string path, Checksum checksum)
        {
            if (string.IsNullOrWhiteSpace(checksum?.Value) || !checksum.Value.Equals(ComputeHash(path, checksum.HashingAlgorithm)))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    // ignored
                }
                throw new CryptographicException("Integrity Failed: Checksum of the installation package mismatch");
            }
            return true;
        }

        /// <summary>
        /// Opens the file read-only and closes it once the digest string is built.
        /// </summary>
        private static string ComputeHash(string path, string hashName = null)
        {
            using (FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read))
            {
                return Pretty(ComputeHashStream(fileStream, hashName));
            }
        }

        /// <summary>
        /// With no name given, SHA256 is used. The name is passed to HashAlgorithm.Create, so it
        /// must be one that method recognises.
        /// </summary>
        private static IEnumerable<byte> ComputeHashStream(Stream stream, string hashName = null)
        {
            using (HashAlgorithm algorithm = HashAlgorithm.Create(hashName ?? "SHA256"))
            {
                return algorithm?.ComputeHash(stream);
            }
        }
        /// <summary>
        /// Each byte becomes two uppercase hex digits, so bytes 0x0A and 0xFF become "0AFF".
        /// </summary>
        private static string Pretty(IEnumerable<byte> data)
        {
            return "".Join(data.Select(b => b.ToString("X2")));
        }
    }
}
