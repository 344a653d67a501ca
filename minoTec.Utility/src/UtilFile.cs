using System;
using System.IO;
using System.Collections.Generic;
using minoTec.Utility.Properties;
using minoTec.Interface;
using System.Text;



namespace minoTec.Utility
{
    /// <summary>
    /// Static class
    /// </summary>
    public static class UtilFile
    {
        private const int DefaultBufferSize = 32768;
        private const int MaxCount = 8000000; // 8Mb
        private const string DefaultNewFileNameAppendix = "-New";
        private static List<char> s_invalidFileNameChars;
        /// <summary>
        /// The invalid characters are cached once so the name checks below avoid fetching them for
        /// every character.
        /// </summary>
        static UtilFile()
        {
            s_invalidFileNameChars = new List<char>();
            char[] invalidChars = Path.GetInvalidFileNameChars();
            if (invalidChars != null)
            {
                foreach (char ch in invalidChars)
                {
                    s_invalidFileNameChars.Add(ch);
                }
            }
        }
        // file types       
        public static List<FileExtDescription> ExecutableFileTypes
        {
            get
            {
                return new List<FileExtDescription>
                {
                    new FileExtDescription(".exe", Resources.UtilFile_ExecutableFiles)
                    ,new FileExtDescription(".bat", Resources.UtilFile_BatchFiles)
                };
            }
        }

        public static void AppendMessageToFile(string file, string msg)
        {
            using (StreamWriter sw = new StreamWriter(file, true))
            {
                sw.WriteLine(msg);
            }
        }

        public static void WriteMessageToFile(string file, string msg)
        {
            using (StreamWriter sw = new StreamWriter(file))
            {
                sw.Write(msg);
            }
        }

        /// <summary>
        /// Avoid a copy operation at end of Stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="initialLength"></param>
        /// <returns></returns>
        public static byte[] ReadFromStream(Stream stream, int initialLength)
        {
            // If we've been passed an unhelpful initial length, just  
            // use 32K.  
            if (initialLength < 1)
            {
                initialLength = DefaultBufferSize;
            }

            // We start of reading the stream content into a buffer that has the same size as the stream content.
            // Depending on the stream type and content extracted from the selected file, the buffer may not be big enough to contain the stream content.
            byte[] buffer = new byte[initialLength];
            int read = 0;

            int chunk;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += chunk;

                // If we've reached the end of our buffer, check to see if there's  
                // any more information  
                if (read == buffer.Length)
                {
                    // One probe byte tells a full buffer apart from the end of the stream without
                    // allocating more.
                    int nextByte = stream.ReadByte();

                    // End of stream? If so, we're done  
                    if (nextByte == -1)
                    {
                        return buffer;
                    }

                    // Nope.  Resize the buffer, put in the byte we've just  
                    // read, and continue  
                    byte[] newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    // The probe byte already left the stream, so it must be stored before the next
                    // Read.
                    newBuffer[read] = (byte)nextByte;
                    buffer = newBuffer;
                    read++;
                }
            }
            // Buffer is now too big. Shrink it.  
            byte[] ret = new byte[read];
            Array.Copy(buffer, ret, read);
            return ret;
        }

        /// <summary>
        /// Needs a seekable stream with a known Length; returns null for null or empty streams.
        /// Lengths above int.MaxValue do not fit the cast.
        /// </summary>
        public static byte[] ReadFromStream(Stream stream, IProgressUpdater progressUpdater)
        {
            if (stream == null || stream.Length <= 0)
                return null;
            int iStreamLength = (int)stream.Length;
            byte[] buffer = new byte[iStreamLength];
            int remaining = buffer.Length;
            int readPos = 0;
            int readCount = 0;
            int chunk = 0;
            if (progressUpdater != null)
            {
                progressUpdater.Max = iStreamLength;
                progressUpdater.Min = 0;
                progressUpdater.CurrentProgress = 0;
            }
            // Reads from the start whatever the current position is.
            stream.Seek(0, SeekOrigin.Begin);
            // Each Read asks for at most MaxCount bytes so progress is reported in steps.
            chunk = Math.Min(iStreamLength, MaxCount);
            while ((readCount = stream.Read(buffer, readPos, chunk)) > 0)
            {
                if (progressUpdater != null)
                    progressUpdater.IncreaseBy(readCount);
                readPos += readCount;
                remaining = buffer.Length - readPos;
                if (remaining <= 0)
                {
                    // Stops once the buffer is full; Read with a zero count would otherwise return
                    // 0 anyway.
                    break;
                }
                chunk = Math.Min(remaining, MaxCount);
            }
            if (progressUpdater != null)
                progressUpdater.Reset();
            // If the stream ends early the tail of the buffer stays zero.
            return buffer;
        }

        public static byte[] LoadBinaryDataFromFile(string strFile)
        {
            // A missing file throws instead of returning null.
            if (strFile != string.Empty && File.Exists(strFile))
            {
                using (FileStream instream = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    return ReadFromStream(instream, progressUpdater: null);
                }
            }
            else
                throw new Exception(Resources.UtilFile_ErrFileNotExist);
        }

        public static byte[] LoadBinaryDataFromFile(string strFile, IProgressUpdater progressUpdater)
        {
            if (strFile != string.Empty && File.Exists(strFile))
            {
                using (FileStream instream = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    return ReadFromStream(instream, progressUpdater);
                }
            }
            else
                throw new Exception(Resources.UtilFile_ErrFileNotExist);
        }

        public static string ReadTextFromFile(string file)
        {
            string strValue = string.Empty;
            // A missing file gives an empty string rather than an exception.
            if (File.Exists(file))
            {
                using (StreamReader sr = new StreamReader(file))
                {
                    strValue = sr.ReadToEnd();
                }
            }
            return strValue;
        }

        /// <summary>
        /// Always creates or truncates the file; null data leaves an empty file.
        /// </summary>
        public static void WriteBinaryDataToFile(string file, byte[] data)
        {
            using (FileStream outstream = File.Create(file))
            {
                // Write the data
                int remaining = data != null ? data.Length : 0;
                int size = 0;
                for (int i = 0; i < remaining; i += DefaultBufferSize)
                {
                    size = DefaultBufferSize;
                    // The last chunk is shortened, e.g. 70000 bytes are written as 32768, 32768
                    // and 4464.
                    if (size > remaining - i)
                    {
                        size = remaining - i;
                    }
                    outstream.Write(data, i, size);
                }
            }
        }

        public static void WriteStreamToFile(string file, Stream sourceStream)
        {
            // Requires a seekable source; the whole stream is copied from its start.
            sourceStream.Seek(0, SeekOrigin.Begin);
            using (FileStream fileStream = File.Create(file))
            {
                sourceStream.CopyTo(fileStream);
            }
        }

        /// <summary>
        /// Compares extensions ignoring case; two names with no extension count as equal.
        /// </summary>
        public static bool FileExtensionIdentical(string file1, string file2)
        {
            bool bEqual = false;
            string ext1 = Path.GetExtension(file1);
            string ext2 = Path.GetExtension(file2);
            string e1 = ext1.ToLower();
            ext2 = ext2.ToLower();
            bEqual = e1.Equals(ext2);
            return bEqual;
        }

        public static string RemoveInvalidCharsFromFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            foreach (char character in name)
            {
                if (IsValidFileNameChar(character))
                {
                    sb.Append(character);
                }
            }
            // Trimmed after filtering, so a name of only invalid characters and spaces becomes
            // empty.
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Creates a unique file name in a given folder and based on a suggested (existing) file name. This is achieved by checking
        /// for the existence of the proposed file name in the specified folder.
        /// If a file of the same name already exists, a slightly modified file name is tested and suggested as a uniquye filename, in the form
        ///  of "FileName-New.ext" or "FileName-New-###.ext", where ### is a number of maximum 4 digits, with zeroes up to 9999.
        /// If more that 9999 variants of the file name already exist, then the default file name (e.g. "FileName.ext") with a Guid appendix is
        /// constructed, in the formcd "FileName-6131722e-d5e5-4711-a122-3c5c52798e09.ext", the Guid being a random unique identifier.
        /// </summary>
        /// <param name="folder">Folder to check for file name existence.</param>
        /// <param name="suggestedFileName">Suggested (already existing) file name.</param>
        /// <returns>Unique file name based on the supplied (already existing) file name</returns>
        public static string ConstructUniqueFileNameInFolder(string folder, string suggestedFileName)
        {
            string fileNameToTest = string.Empty;
            string appendix = string.Empty;

            // The order is: the name as given, then "-New", then numbered names, then a Guid.
            if (TestUniqueFileNameInFolder(folder, suggestedFileName, "", out fileNameToTest))
                return fileNameToTest;

            if (TestUniqueFileNameInFolder(folder, suggestedFileName, DefaultNewFileNameAppendix, out fileNameToTest))
                return fileNameToTest;

            uint maxRetries = 9999;
            for (uint i = 0; i < maxRetries; i++)
            {
                // Numbers are padded to four digits by UtilConverter.ToStringE, e.g. 7 becomes
                // "-0007"; only 0 to 9998 are tried.
                appendix = "-" + UtilConverter.ToStringE(i, 4);
                if (TestUniqueFileNameInFolder(folder, suggestedFileName, appendix, out fileNameToTest))
                    return fileNameToTest;
            }

            // A random Guid is the last try before giving up.
            appendix = "-" + Guid.NewGuid().ToString();
            if (TestUniqueFileNameInFolder(folder, suggestedFileName, appendix, out fileNameToTest))
                return fileNameToTest;

            throw new System.IO.IOException("Cannot generate a unique file name.");
        }

        private static string AddAppendixToFileName(string filename, string appendix)
        {
            if (string.IsNullOrEmpty(appendix))
                return filename;
            if (string.IsNullOrEmpty(filename))
                return string.Empty;
            // The appendix goes before the extension, e.g. "a.txt" with "-New" becomes
            // "a-New.txt".
            return Path.GetFileNameWithoutExtension(filename) + appendix + Path.GetExtension(filename);
        }

        public static bool ContainsInvalidFileNameChars(string file)
        {
            bool bContain = false;
            if (!string.IsNullOrEmpty(file))
            {
                foreach (char c in file)
                {
                    if (s_invalidFileNameChars.Contains(c))
                    {
                        bContain = true;
                        break;
                    }
                }
            }
            return bContain;
        }

        public static void RemoveFiles(List<string> files)
        {
            if (files == null)
                return;
            foreach (string file in files)
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        public static void RemoveFiles(string folder, string strFileName, List<string> extensions)
        {
            if (extensions == null)
                return;
            // Extensions are appended as given, so they need their leading dot, e.g. ".bak".
            string strFile = Path.Combine(folder, strFileName);
            List<string> files = new List<string>();
            foreach (string s in extensions)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    string f = strFile + s;
                    files.Add(f);
                }
            }
            RemoveFiles(files);
        }

        /// <summary>
        /// Deletes only when the file sits directly in the temp folder, not in a subfolder of it.
        /// </summary>
        public static void RemoveFileIfInTempFolder(string file)
        {
            if (IsFileInTempFolder(file))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Returns the first existing match in list order, or an empty string when none exists.
        /// </summary>
        public static string SearchFile(string strDir, string strFileName, List<string> extensions)
        {
            string strFileFound = "";
            if (extensions == null)
                return "";
            string strFile = Path.Combine(strDir, strFileName);
            foreach (string s in extensions)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    string f = strFile + s;
                    if (File.Exists(f))
                    {
                        strFileFound = f;
                        break;
                    }
                }
            }
            return strFileFound;
        }

        public static bool IsFileInTempFolder(string file)
        {
            if (!File.Exists(file))
                return false;
            string dir = Path.GetDirectoryName(file);
            string tempDir = Path.GetTempPath();
            // GetTempPath ends with a separator; taking its directory name drops it so it matches
            // GetDirectoryName of the file.
            tempDir = Path.GetDirectoryName(tempDir);
            return dir.Equals(tempDir, StringComparison.InvariantCultureIgnoreCase);
        }

        public static long GetFileSize(string file)
        {
            // -1 marks a missing file, so it is distinct from an empty file of size 0.
            long lFileSize = -1;
            if (File.Exists(file))
            {
                FileInfo info = new FileInfo(file);
                lFileSize = info.Length;
            }
            return lFileSize;
        }

        private static bool IsValidFileNameChar(char character)
        {
            return (!s_invalidFileNameChars.Contains(character));
        }

        private static bool TestUniqueFileNameInFolder(string folder, string fileName,
     string fileNameAppendix, out string newFileName)
        {
            newFileName = AddAppendixToFileName(fileName, fileNameAppendix);
            return !File.Exists(System.IO.Path.Combine(folder, newFileName));
        }
    }
}
