/*
 * Round-trips a FirmwareFile through XmlSerializer. It checks that the part number and the first
 * image come back, and that both validation hashes equal the MD5 of their images even when the XML
 * carried a different second hash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using BrileVan;
using Xunit;

namespace IxbeVik.Tests.Firmware
{
    public class FirmwareFileTests
    {
        [Fact]
        public void SavedAndLoadedWithBothImagesAndTheirHashes()
        {
            // ValidationHash2 is read below without being set, so the type derives it from
            // FileBytes2.
            var file = new FirmwareFile { Model = "ACS", PartNum = "36043181", FirmwareRev = "1.2", FileBytes = new byte[] { 1, 2, 3 }, FileBytes2 = new byte[] { 4, 5 } };
            var serializer = new XmlSerializer(typeof(FirmwareFile));
            var writer = new StringWriter();
            serializer.Serialize(writer, file);
            // A hash left in the file from other bytes does not survive the load.
            string xml = writer.ToString().Replace(Convert.ToBase64String(file.ValidationHash2), Convert.ToBase64String(new byte[16]));

            var loaded = (FirmwareFile)serializer.Deserialize(new StringReader(xml));

            Assert.Equal("36043181", loaded.PartNum);
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.FileBytes);
            // MD5 hashes are 16 bytes, the same length as the zeroed hash put into the XML.
            Assert.Equal(MD5.Create().ComputeHash(new byte[] { 1, 2, 3 }), loaded.ValidationHash);
            Assert.Equal(MD5.Create().ComputeHash(new byte[] { 4, 5 }), loaded.ValidationHash2);
        }
    }
}
