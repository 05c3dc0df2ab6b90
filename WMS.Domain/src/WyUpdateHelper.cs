using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using WMS.Domain.Exceptions;
//using WMS.Domain.Utils;

namespace WMS.Domain
{
    /// <summary>
    /// Reads product and installed version from an update package archive.
    /// </summary>
    public static class WyUpdateHelper
    {
        /// <summary>
        /// Open a client file and returns the version that will install
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static VersionInfo OpenClientFile(string fileName)
        {
            //open file
            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Only the first entry with this exact path is used; a package without it
                    // yields null.
                    if (entry.FullName == "iuclient.iuc")
                    {
                        return LoadClientData(entry.Open());
                    }
                }
            }

            //return
            return null;
        }

        /// <summary>
        /// Record stream: after the header each field is one tag byte and a length-prefixed string.
        /// Reading stops after tag 3 or at end of stream; unknown tags are skipped a byte at a
        /// time.
        /// </summary>
        private static VersionInfo LoadClientData(Stream infoStream)
        {
            //vars
            VersionInfo verInfo = new VersionInfo();
            bool endRead = false;
            bool endReached = false;
            int currentByteNumber = 0;

            //made sure it has the correct header
            if (!ReadFiles.IsHeaderValid(infoStream, "IUCDFV2"))
            {
                // Stream is closed here and after the loop, but not if a string read throws.
                infoStream.Close();
                throw new UpgradeInfoException("The client file does not have the correct identifier - this is usually caused by file corruption.");
            }

            while (!endRead && !endReached)
            {
                //make sure we aren't at the end of the file
                int readbyte = infoStream.ReadByte();
                if (readbyte == -1)
                {
                    endReached = true;
                    continue;
                }

                byte byteread = (byte)readbyte;

                //get the current byte
                currentByteNumber++;
                switch (byteread)
                {
                    case 1:
                        verInfo.CompanyName = ReadFiles.ReadDeprecatedString(infoStream);
                        break;
                    case 2:
                        verInfo.ProductName = ReadFiles.ReadDeprecatedString(infoStream);
                        break;
                    case 3:
                        verInfo.InstalledVersion = ReadFiles.ReadDeprecatedString(infoStream);
                        // Installed version ends the read, so fields after it are never parsed.
                        endRead = true;
                        break;
                }
            }

            infoStream.Close();

            return verInfo;
        }

        public static class ReadFiles
        {
            /// <summary>
            /// Reads a string from the file stream. This is used in deprecated methods only.
            /// </summary>
            /// <returns></returns>
            public static string ReadDeprecatedString(Stream fs)
            {
                //get length
                int length = ReadInt(fs);

                //read each character
                byte[] data = new byte[length];

                //make sure we got it all
                ReadWholeArray(fs, data);

                // Length comes from the file; a negative value makes the array allocation throw.
                return Encoding.UTF8.GetString(data);
            }

            /// <summary>
            /// Reads an integer from the file stream. This is used in deprecated methods only.
            /// </summary>
            /// <param name="fs"></param>
            /// <returns></returns>
            public static int ReadInt(Stream fs)
            {
                byte[] data = new byte[4];

                // The four bytes before the value are skipped unread; the integer is the next
                // four, little-endian on usual platforms.
                fs.ReadByte();
                fs.ReadByte();
                fs.ReadByte();
                fs.ReadByte();

                ReadWholeArray(fs, data);

                return BitConverter.ToInt32(data, 0);
            }

            public static bool IsHeaderValid(Stream fs, string HeaderShouldBe)
            {
                //header
                byte[] headerData = new byte[HeaderShouldBe.Length];
                // A short read leaves zero bytes in the buffer, so the compare then fails instead
                // of throwing.
                fs.Read(headerData, 0, headerData.Length);

                string header = Encoding.UTF8.GetString(headerData);

                //test the header
                if (header == HeaderShouldBe)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public static bool ReachedEndByte(Stream fs, byte endByte, byte readValue)
            {
                if (endByte == readValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Reads a stream and fills an array
            /// </summary>
            /// <param name="stream"></param>
            /// <param name="data"></param>
            public static void ReadWholeArray(Stream stream, byte[] data)
            {
                int offset = 0;
                int remaining = data.Length;
                while (remaining > 0)
                {
                    int read = stream.Read(data, offset, remaining);
                    // Read returning 0 means the stream ended before the array filled.
                    if (read <= 0)
                        throw new EndOfStreamException
                            (String.Format(System.Globalization.CultureInfo.CurrentCulture, "End of stream reached with {0} bytes left to read", remaining));
                    remaining -= read;
                    offset += read;
                }
            }
        }
    }
}
