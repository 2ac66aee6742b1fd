/*
 * Keeps firmware metadata together with two byte payloads, each paired with an MD5 digest.
 * Assigning either payload property recomputes its matching hash at once, so a hash follows the
 * last bytes assigned unless the hash property is itself set later.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;

namespace BrileVan
{
    public class FirmwareFile
    {
        public string Model { get; set; }
        public string PartNum { get; set; }
        public string FirmwareRev { get; set; }
        public string Description { get; set; }
        public DateTime Timestamp { get; set; }

        public string LibraryRevision { get; set; }

        public byte[] ValidationHash { get; set; }
        /// <summary>
        /// Starts empty rather than null, so reading FileBytes before any assignment gives a
        /// zero-length array.
        /// </summary>
        private byte[] fileBytes_ = new byte[0];
        public byte[] FileBytes
        {
            get { return fileBytes_; }
            set
            {
                fileBytes_ = value;
                UpdateSecurityHash(1);
            }
        }

        public byte[] ValidationHash2 { get; set; }
        private byte[] fileBytes2_ = new byte[0];
        public byte[] FileBytes2
        {
            get { return fileBytes2_; }
            set
            {
                fileBytes2_ = value;
                UpdateSecurityHash(2);
            }
        }

        public FirmwareFile()
        {
        }

        /// <summary>
        /// A fileNum of 1 selects the first payload; any other value selects the second. A null
        /// payload keeps its earlier hash, and false comes back only when hashing throws.
        /// </summary>
        public bool UpdateSecurityHash(int fileNum)
        {
            try
            {
                if ((fileNum == 1 ? FileBytes : FileBytes2) != null)
                {
                    MD5 md5 = System.Security.Cryptography.MD5.Create();
                    if (fileNum == 1)
                        ValidationHash = md5.ComputeHash(FileBytes);
                    else
                        ValidationHash2 = md5.ComputeHash(FileBytes2);
                };
            }
            catch { return false; }
            return true;
        }

        public static string TheLibraryRevision
        {
            get
            {
                Assembly assemblyInfo = Assembly.GetExecutingAssembly();

                // Reads the file version from the on-disk file of the assembly running this code.
                return FileVersionInfo.GetVersionInfo(assemblyInfo.Location).FileVersion;
            }
        }

    }
}
