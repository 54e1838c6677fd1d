/*
 * Packs an XML-serializable settings object and optional coefficient bytes into one binary buffer,
 * and unpacks such a file back into the object and the coefficients. Packing first serializes the
 * object to the given path, reads those bytes back, and then assembles the fields around them.
 * Unpacking reads a file, checks the 4-byte signature and the stored length against the file size,
 * and deserializes only the XML slice. For the two save operation types, it also takes every byte
 * after that slice as the coefficients. Both public methods report outcomes through a result enum
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using Nova.Correct.Log;
using Nova.Correct.QuickViewCorrectCommon;
using System.Xml.Serialization;

namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    public class CommunicationFileFactory
    {
        /// <summary>
        /// Signature written at offsets 0 to 3 when packing and compared byte by byte when
        /// unpacking. The constructor fills it, and no shown code changes it afterward.
        /// </summary>
        byte[] _byteQuickViewCorrectHead = new byte[4];

        public CommunicationFileFactory()
        {
            _byteQuickViewCorrectHead[0] = 0x89;
            _byteQuickViewCorrectHead[1] = 0x01;
            _byteQuickViewCorrectHead[2] = 0x11;
            _byteQuickViewCorrectHead[3] = 0x19;
        }

        /// <summary>
        /// Builds the packed file in memory: a 4-byte header, three zero bytes, the operation code
        /// at offset 7, and the XML length at offsets 8 to 11. Zero padding fills out to 128 bytes,
        /// then the XML follows, then the coefficients if any. The two save jobs require
        /// coefs, and the two view jobs reject them. On any non-success result, data stays null.
        /// </summary>
        public CommunicationFileFileOperResult FactoryQuickViewCorrectFile(string fileName, QuickViewCorrectOperType quickViewCorrectOperType, 
            QuickViewCorrectXMLFile quickViewCorrectXMLFile, byte[] coefs, out byte[] data)
        {
            // Assigned first so that every early return still satisfies the out contract with a
            // null buffer.
            data=null;

            List<byte> byteData = new List<byte>();

            for (int i = 0; i < _byteQuickViewCorrectHead.Length; i++ )
            {
                byteData.Add(_byteQuickViewCorrectHead[i]);
            }

            // Offsets 4 to 6 are always zero. The operation code added by the switch below lands
            // at offset 7.
            byteData.Add(0x00);
            byteData.Add(0x00);
            byteData.Add(0x00);

            // The coefs check runs after the code byte is added, but an early return drops the
            // local list, so no partial buffer escapes.
            switch (quickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.CheckCompatibility:
                    byteData.Add(0x00);
                    break;
                case QuickViewCorrectOperType.SaveAreaCoef:
                    byteData.Add(0x01);
                    if (coefs == null)
                    {
                        return CommunicationFileFileOperResult.ParamErr;
                    }
                    break;
                case QuickViewCorrectOperType.SaveScreenCoef:
                    byteData.Add(0x02);
                    if (coefs == null)
                    {
                        return CommunicationFileFileOperResult.ParamErr;
                    }
                    break;
                case QuickViewCorrectOperType.ViewAreaCoef:
                    byteData.Add(0x03);
                    if (coefs != null)
                    {
                        return CommunicationFileFileOperResult.ParamErr;
                    }
                    break;
                case QuickViewCorrectOperType.ViewScreenCoef:
                    byteData.Add(0x04);
                    if (coefs != null)
                    {
                        return CommunicationFileFileOperResult.ParamErr;
                    }
                    break;
                case QuickViewCorrectOperType.SetGamma:
                    byteData.Add(0x05);
                    break;
                default:
                    break;
            }

            // The XML is written to fileName, replacing any existing file there. The same path is
            // then read back, so the file acts as scratch space and is left on disk.
            if(SerilizeQuickViewCorrectXMLFile(fileName, quickViewCorrectXMLFile)==false)
            {
                return CommunicationFileFileOperResult.SerilizeQuickViewCorrectErr;
            }

            byte[] dataXMLFile = File.ReadAllBytes(fileName);
            // BitConverter uses the machine's byte order. On a little-endian machine, a 300-byte
            // XML gives 2C 01 00 00 at offsets 8 to 11. The reader decodes with BitConverter too,
            // so both agree when run on the same byte order.
            byte[] byteDataXMLFileLenth = BitConverter.GetBytes(dataXMLFile.Length);

            byteData.Add(byteDataXMLFileLenth[0]);
            byteData.Add(byteDataXMLFileLenth[1]);
            byteData.Add(byteDataXMLFileLenth[2]);
            byteData.Add(byteDataXMLFileLenth[3]);

            // add the padding buff
            for (int i = 0; i < 128-(4+4+4); i++)
            {
                // Runs 128 - 12 = 116 times, taking the list from 12 bytes to exactly 128, so the
                // XML always starts at offset 128.
                byteData.Add(0x00);
            }

            for (int i = 0; i < dataXMLFile.Length; i++)
            {
                byteData.Add(dataXMLFile[i]);
            }

            // A view job always arrives here with null coefs and ends with the XML.
            // CheckCompatibility and SetGamma accept either form.
            if (coefs != null)
            {
                for (int i = 0; i < coefs.Length; i++)
                {
                    byteData.Add(coefs[i]);
                }
            }

            // Total size is 128 plus the XML plus the coefs. For example, 300 XML bytes and 1000
            // coefficient bytes give 1428.
            data = byteData.ToArray<byte>();

            return CommunicationFileFileOperResult.CheckFileOperSuccess;
        }

        /// <summary>
        /// Reverses the packing: it validates the signature and XML length, deserializes the XML,
        /// and slices out the trailing coefficients. The out values start as null, so every failure
        /// path returns with both still null.
        /// </summary>
        public CommunicationFileFileOperResult AnalysisQuickViewCorrectFile(string fileName, 
            out QuickViewCorrectXMLFile quickViewCorrectXMLFile, out byte[] coefs)
        {
            quickViewCorrectXMLFile = null;
            coefs = null;
            byte[] data=null;

            try
            {
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("------------解析文件");
                data = File.ReadAllBytes(fileName);
                Nova.Correct.Log.ErrMessageWrite.OutputErrorString("------------解析文件完成");
            }
            catch (Exception)
            {
                // Retries the read once after a one-second pause. A second failure returns
                // DeSerilizeQuickViewCorrectErr.
                System.Threading.Thread.Sleep(1000);
                try
                {
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("------------解析文件1");
                    data = File.ReadAllBytes(fileName);
                    Nova.Correct.Log.ErrMessageWrite.OutputErrorString("------------解析文件完成1");
                }
                catch (Exception)
                {
                    return CommunicationFileFileOperResult.DeSerilizeQuickViewCorrectErr; ;
                }
            }

            // A file of at least 128 bytes guarantees that the signature bytes and offsets 8 to 11
            // are in range before they are read.
            if (data == null || data.Length < 128)
            {
                return CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr;
            }

            // check the head
            for (int i = 0; i < _byteQuickViewCorrectHead.Length; i++)
            {
                if (data[i] != _byteQuickViewCorrectHead[i])
                {
                    return CommunicationFileFileOperResult.QuickViewCorrectFileTypeErr;
                }
            }

            byte[] byteDataXMLFileLenth = new byte[4];
            byteDataXMLFileLenth[0] = data[8];
            byteDataXMLFileLenth[1] = data[9];
            byteDataXMLFileLenth[2] = data[10];
            byteDataXMLFileLenth[3] = data[11];

            int dataXMLFileLenth = BitConverter.ToInt32(byteDataXMLFileLenth, 0);

            // The length must fit in the bytes after offset 128. A 1428-byte file allows at most
            // 1300. A stored value with its top bit set decodes as negative and is rejected.
            if (dataXMLFileLenth < 0 || dataXMLFileLenth > data.Length - 128)
            {
                return CommunicationFileFileOperResult.DeSerilizeQuickViewCorrectErr;
            }

            byte[] byteDataXMLFile = new byte[dataXMLFileLenth];

            // copy data
            for (int i = 0; i < byteDataXMLFile.Length; i++)
            {
                // Only the exact XML slice is copied, so trailing coefficient bytes never reach
                // the XML parser.
                byteDataXMLFile[i] = data[128+i];
            }

            quickViewCorrectXMLFile=this.DeSerilizeQuickViewCorrectXMLFile(byteDataXMLFile);

            if (quickViewCorrectXMLFile == null)
            {
                return CommunicationFileFileOperResult.DeSerilizeQuickViewCorrectErr; ;
            }

            // The operation type is read from the deserialized XML, not from the code byte at
            // offset 7. Types other than the two
            // save jobs leave coefs null.
            switch(quickViewCorrectXMLFile.QuickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.CheckCompatibility:
                    return CommunicationFileFileOperResult.CheckFileOperSuccess;
                case QuickViewCorrectOperType.SaveAreaCoef:
                case QuickViewCorrectOperType.SaveScreenCoef:
                    // The coefficients are whatever follows the XML. For example, 1428 - 128 - 300
                    // = 1000 bytes. If nothing follows the XML, this gives an empty array, not
                    // null.
                    coefs = new byte[data.Length - 128 - dataXMLFileLenth];
                    // The source index data.Length - coefs.Length equals 128 plus the XML length,
                    // so the copy starts directly after the XML.
                    Array.Copy(data, data.Length - coefs.Length, coefs, 0, (data.Length-128-dataXMLFileLenth));
                    break;
                default:
                    break;
            }

            return CommunicationFileFileOperResult.CheckFileOperSuccess;
        }

        /// <summary>
        /// Returns false instead of throwing, after logging the exception. The caller reports this
        /// as SerilizeQuickViewCorrectErr.
        /// </summary>
        private bool SerilizeQuickViewCorrectXMLFile(string fileName, QuickViewCorrectXMLFile quickViewCorrectXMLFile)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(QuickViewCorrectXMLFile));

                // Creates the file or overwrites an existing one. Serialize writes the whole
                // document before Close flushes it.
                TextWriter writer = new StreamWriter(fileName);
                xs.Serialize(writer, quickViewCorrectXMLFile);
                writer.Close();

                return true;
            }
            catch (Exception e)
            {
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:SerilizeQuickViewCorrectXMLFile---ERROR!!" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns null on any deserialization error, after logging it. The caller maps null to
        /// DeSerilizeQuickViewCorrectErr.
        /// </summary>
        private QuickViewCorrectXMLFile DeSerilizeQuickViewCorrectXMLFile(byte[] fileBuffer)
        {
            try
            {
                // Reads from the in-memory slice, not the file, so the XML never needs to be
                // written to disk again when unpacking.
                MemoryStream ms = new MemoryStream(fileBuffer);

                XmlSerializer xs = new XmlSerializer(typeof(QuickViewCorrectXMLFile));

                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing prohibited and no resolver, input containing a DTD throws
                // inside Deserialize and lands in the catch, which returns null.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(ms, settings);

                QuickViewCorrectXMLFile quickViewCorrectXMLFile =(QuickViewCorrectXMLFile) xs.Deserialize(reader);

                return quickViewCorrectXMLFile;
            }
            catch (Exception e)
            {
                // The log entry records the application domain name and the full exception text
                // before null is returned.
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:DeSerilizeQuickViewCorrectXMLFile---ERROR!!" + e.ToString());
                return null;
            }
        }
    }
}
