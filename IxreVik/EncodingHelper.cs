/*
 * Works out the text encoding of files and can rewrite files into a chosen encoding.
 * GetFileEncoding first looks for a byte-order mark and, only when none is found, asks the shared
 * SinoDetect instance for a code page, logging the result either way. ConvertEncodingTo takes that
 * result, reads the whole file and writes it back with the target encoding. The two directory
 * walkers recurse through folders, skipping named directories and filtering files by extension,
 * and either convert each file or only log its detected encoding. MyEncoding holds parallel name
 * and code page tables indexed by integer encoding constants.
 */
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace IxreVik
{
    public static class EncodingHelper
    {
        static ILog log = MyLogManager.GetLogger(typeof(EncodingHelper).FullName);
        /// <summary>
        /// One detector instance is created once and shared by every GetFileEncoding call.
        /// </summary>
        static readonly SinoDetect _encodingGuess = new SinoDetect();

        /// <summary>
        /// Opens the file read-only with FileShare.Read, so other readers may keep it open, and
        /// disposes the stream once detection ends; the path doubles as the log tag.
        /// </summary>
        public static Encoding GetFileEncoding(string filePath, out bool hasBOM)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return GetFileEncoding(fs, out hasBOM, filePath);
            }

        }

        /// <summary>
        /// Returns null when there is no BOM and the detector gives a negative code page or one
        /// that GetEncoding rejects; hasBOM is true only when a byte-order mark matched. The tag
        /// only appears in the debug log line.
        /// </summary>
        public static Encoding GetFileEncoding(Stream stream, out bool hasBOM,string tag)
        {
            Encoding encoding = GetFileEncodingFromBOM(stream);

            if (encoding == null)
            {
                hasBOM = false;
                int codePage = _encodingGuess.detectEncoding(stream);

                try
                {
                    // A negative code page means the detector found nothing, so encoding stays
                    // null.
                    if (codePage >= 0)
                    {
                        // GetEncoding throws for code pages that are not available; the catch logs
                        // it and the method returns null instead of failing.
                        encoding = Encoding.GetEncoding(codePage);
                    }
                }
                catch(Exception ex)
                {
                    log.Error(ex.Message, ex);
                }
            }
            else
            {
                hasBOM = true;
            }

            if (encoding != null)
            {
                log.Debug($"hasBOM={hasBOM} {encoding.CodePage} {encoding.EncodingName} {tag}");
            }
            else
            {
                log.Debug($"hasBOM={hasBOM} Can't detect {tag}");
            }

            return encoding;            
        }

        /// <summary>
        /// Path overload of the BOM probe; it opens the file the same way as
        /// GetFileEncoding(string) and closes it after the probe.
        /// </summary>
        static Encoding GetFileEncodingFromBOM(string filepath)
        {
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return GetFileEncodingFromBOM(fs);
            }
        }

        /// <summary>
        /// Reads up to four bytes from the stream's current position, seeks back, and returns null
        /// when no known byte-order mark is found.
        /// </summary>
        static Encoding GetFileEncodingFromBOM(Stream file)
        {
            Encoding result = null;

            // A stream that cannot seek is not probed at all, because the read could not be
            // undone, so it always yields null here.
            if (file.CanSeek)
            {
                byte[] bom = new byte[4];
                // A short file can return fewer than four bytes; bytes gates which of the checks
                // below may look at the buffer.
                int bytes = file.Read(bom, 0, 4);
                // The probe leaves the stream where it found it, so the caller reads from the start.
                file.Seek(-bytes, SeekOrigin.Current);

                // The four-byte marks are tested first because the UTF-32 little-endian mark FF FE
                // 00 00 begins with the UTF-16 little-endian mark FF FE; a file starting FF FE 00
                // 00 would otherwise be reported as UTF-16.
                if (bytes >= 4)
                {
                    if (bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xFE && bom[3] == 0xFF)
                    {
                        // Code page 12001 is big-endian UTF-32, the counterpart of the 00 00 FE FF
                        // mark.
                        result = Encoding.GetEncoding(12001);
                    }
                    else if (bom[0] == 0xFF && bom[1] == 0xFE && bom[2] == 0x00 && bom[3] == 0x00)
                    {
                        result = Encoding.UTF32;
                    }
                }

                // The three-byte UTF-8 mark EF BB BF is only checked when no UTF-32 mark matched.
                if (result == null && bytes >= 3)
                {
                    if (bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF)
                    {
                        result = Encoding.UTF8;
                    }
                }

                // Two-byte marks: FE FF is big-endian UTF-16 and FF FE is little-endian UTF-16,
                // reached only when no longer mark matched.
                if (result == null && bytes >= 2)
                {
                    if (bom[0] == 0xFE && bom[1] == 0xFF)
                    {
                        result = Encoding.BigEndianUnicode;
                    }
                    else if (bom[0] == 0xFF && bom[1] == 0xFE)
                    {
                        result = Encoding.Unicode;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// If detection fails the file is left untouched and an error is logged.
        /// </summary>
        public static void ConvertEncodingTo(string filePath, Encoding targetEncoding)
        {
            bool hasBOM;
            Encoding encoding = GetFileEncoding(filePath, out hasBOM);
            if (encoding == null)
            {
                log.Error("Error, Can't get the file's encoding. " + filePath);                
                return;
            }

            // Rewrites whenever the detected encoding is a different object from the target or no
            // BOM was found; for example, a BOM-less UTF-8 file converted to UTF-8 is still
            // rewritten.
            if (encoding != targetEncoding || !hasBOM)
            {
                string text = null;
                using (StreamReader sr = new StreamReader(filePath, encoding))
                {
                    // The whole text is read and the reader closed before the writer opens the
                    // same path, because the writer truncates the file.
                    text = sr.ReadToEnd();
                }

                // With append set to false the file is overwritten from the start, and the writer
                // emits the target encoding's preamble if that encoding has one.
                using (StreamWriter sw = new StreamWriter(filePath, false, targetEncoding))
                {
                    sw.Write(text);
                }

                log.Info($"Changed to {targetEncoding.CodePage} {targetEncoding.EncodingName} {filePath}");
            }
        }

        /// <summary>
        /// The single catch sits outside the recursion, so the first exception from any file or
        /// directory stops the rest of the walk and is only logged.
        /// </summary>
        public static void ConvertEncodingForAllFile(string dirPath, string[] passDirs, string[] includeFileExts, Encoding targetEncoding)
        {
            try
            {
                ConvertEncodingForAllFileInner(new DirectoryInfo(dirPath), passDirs, includeFileExts, targetEncoding);
                
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Directory names in passDirs match the directory's own name, not its path, ignoring case;
        /// a match skips that directory and its whole subtree, including when the root itself
        /// matches. A null passDirs skips nothing, while includeFileExts must not be null.
        /// </summary>
        static void ConvertEncodingForAllFileInner(DirectoryInfo dir, string[] passDirs, string[] includeFileExts, Encoding targetEncoding)
        {
            if (passDirs != null)
            {
                if (passDirs.Select(x => x.ToLower()).Contains(dir.Name.ToLower()))
                {
                    return;
                }
            }

            foreach (FileInfo fi in dir.GetFiles())
            {
                // A "*" entry lets every file through without checking extensions.
                if (!includeFileExts.Contains("*"))
                {
                    // Extensions are compared lowercase without the dot: for "Main.CS", Extension
                    // ".CS" becomes "cs", which matches an entry of "cs" or "CS". A file with no
                    // extension yields "" and only matches an empty entry.
                    if (!includeFileExts.Select(x => x.ToLower()).Contains(fi.Extension.ToLower().Trim(new char[] { '.' })))
                    {
                        continue;
                    }
                }

                ConvertEncodingTo(fi.FullName, targetEncoding);
            }

            // Files of a directory are handled before its subdirectories, giving a depth-first
            // walk.
            foreach (DirectoryInfo temp in dir.GetDirectories())
            {
                ConvertEncodingForAllFileInner(temp, passDirs, includeFileExts, targetEncoding);
            }
        }

        /// <summary>
        /// Same walk and filters as ConvertEncodingForAllFile, but files are only inspected; the
        /// result reaches only the debug log.
        /// </summary>
        public static void GetEncodingForAllFile(string dirPath, string[] passDirs, string[] includeFileExts)
        {
            try
            {
                GetEncodingForAllFileInner(new DirectoryInfo(dirPath), passDirs, includeFileExts);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        static void GetEncodingForAllFileInner(DirectoryInfo dir, string[] passDirs, string[] includeFileExts)
        {
            if (passDirs != null)
            {
                if (passDirs.Select(x => x.ToLower()).Contains(dir.Name.ToLower()))
                {
                    return;
                }
            }

            foreach (FileInfo fi in dir.GetFiles())
            {
                if (!includeFileExts.Contains("*"))
                {
                    if (!includeFileExts.Select(x => x.ToLower()).Contains(fi.Extension.ToLower().Trim(new char[] { '.' })))
                    {
                        continue;
                    }
                }

                bool hasBOM;
                // The returned encoding is discarded; GetFileEncoding logs it as a side effect.
                GetFileEncoding(fi.FullName, out hasBOM);
                
            }

            foreach (DirectoryInfo temp in dir.GetDirectories())
            {
                GetEncodingForAllFileInner(temp, passDirs, includeFileExts);
            }
        }
    }

    /// <summary>
    /// Holds a set of integer encoding constants and two lookup arrays keyed by them, all filled by
    /// the static constructor.
    /// </summary>
    public class MyEncoding
    {
        static readonly ILog log = MyLogManager.GetLogger(typeof(MyEncoding).FullName);

        public static readonly int GB2312;
        public static readonly int GBK;
        public static readonly int GB18030;
        public static readonly int HZ;
        public static readonly int BIG5;
        public static readonly int CNS11643;
        public static readonly int UTF8;
        public static readonly int UTF8T;
        public static readonly int UTF8S;
        public static readonly int UNICODE;
        public static readonly int UNICODET;
        public static readonly int UNICODES;
        public static readonly int ISO2022CN;
        public static readonly int ISO2022CN_CNS;
        public static readonly int ISO2022CN_GB;
        public static readonly int EUC_KR;
        public static readonly int CP949;
        public static readonly int ISO2022KR;
        public static readonly int JOHAB;
        public static readonly int SJIS;
        public static readonly int EUC_JP;
        public static readonly int ISO2022JP;
        public static readonly int ASCII;
        public static readonly int OTHER;
        public static readonly int TOTALTYPES;
        /// <summary>
        /// SIMP and TRAD take the values 0 and 1, which overlap GB2312 and GBK, and are not used as
        /// indexes into the tables here.
        /// </summary>
        public static readonly int SIMP;
        public static readonly int TRAD;
        /// <summary>
        /// Names and CodePages are parallel arrays: one constant indexes both, for example BIG5 (4)
        /// gives "BIG5" and 950.
        /// </summary>
        public static readonly string[] Names;
        public static readonly int[] CodePages;
    
        static MyEncoding()
        {
            MyEncoding.GB2312 = 0;
            MyEncoding.GBK = 1;
            MyEncoding.GB18030 = 2;
            MyEncoding.HZ = 3;
            MyEncoding.BIG5 = 4;
            MyEncoding.CNS11643 = 5;
            MyEncoding.UTF8 = 6;
            MyEncoding.UTF8T = 7;
            MyEncoding.UTF8S = 8;
            MyEncoding.UNICODE = 9;
            MyEncoding.UNICODET = 10;
            MyEncoding.UNICODES = 11;
            MyEncoding.ISO2022CN = 12;
            MyEncoding.ISO2022CN_CNS = 13;
            MyEncoding.ISO2022CN_GB = 14;
            MyEncoding.EUC_KR = 15;
            MyEncoding.CP949 = 16;
            MyEncoding.ISO2022KR = 17;
            MyEncoding.JOHAB = 18;
            MyEncoding.SJIS = 19;
            MyEncoding.EUC_JP = 20;
            MyEncoding.ISO2022JP = 21;
            MyEncoding.ASCII = 22;
            MyEncoding.OTHER = 23;
            MyEncoding.TOTALTYPES = 24;
            MyEncoding.SIMP = 0;
            MyEncoding.TRAD = 1;
            // Both arrays are sized by TOTALTYPES (24), so every constant from GB2312 (0) to OTHER
            // (23) is a valid index.
            MyEncoding.Names = new string[MyEncoding.TOTALTYPES];
            MyEncoding.CodePages = new int[MyEncoding.TOTALTYPES];
            MyEncoding.Names[MyEncoding.GB2312] = "GB2312";
            MyEncoding.Names[MyEncoding.GBK] = "GBK";
            MyEncoding.Names[MyEncoding.GB18030] = "GB18030";
            MyEncoding.Names[MyEncoding.HZ] = "HZ-GB-2312";
            MyEncoding.Names[MyEncoding.BIG5] = "BIG5";
            MyEncoding.Names[MyEncoding.CNS11643] = "EUC-TW";
            MyEncoding.Names[MyEncoding.UTF8] = "UTF-8";
            // The UTF8T and UTF8S variants share UTF8's name and code page, as the UNICODE and
            // ISO2022CN variants do theirs, so a name or code page cannot tell the variants apart.
            MyEncoding.Names[MyEncoding.UTF8T] = "UTF-8";
            MyEncoding.Names[MyEncoding.UTF8S] = "UTF-8";
            MyEncoding.Names[MyEncoding.UNICODE] = "UTF-16";
            MyEncoding.Names[MyEncoding.UNICODET] = "UTF-16";
            MyEncoding.Names[MyEncoding.UNICODES] = "UTF-16";
            MyEncoding.Names[MyEncoding.ISO2022CN] = "ISO-2022-CN";
            MyEncoding.Names[MyEncoding.ISO2022CN_CNS] = "ISO-2022-CN-EXT";
            MyEncoding.Names[MyEncoding.ISO2022CN_GB] = "ISO-2022-CN-EXT";
            MyEncoding.Names[MyEncoding.EUC_KR] = "EUC-KR";
            MyEncoding.Names[MyEncoding.CP949] = "x-windows-949";
            MyEncoding.Names[MyEncoding.ISO2022KR] = "ISO-2022-KR";
            MyEncoding.Names[MyEncoding.JOHAB] = "Johab";
            MyEncoding.Names[MyEncoding.SJIS] = "Shift_JIS";
            MyEncoding.Names[MyEncoding.EUC_JP] = "EUC-JP";
            MyEncoding.Names[MyEncoding.ISO2022JP] = "ISO-2022-JP";
            MyEncoding.Names[MyEncoding.ASCII] = "ASCII";
            MyEncoding.Names[MyEncoding.OTHER] = "OTHER";
            MyEncoding.CodePages[MyEncoding.GB2312] = 20936;
            MyEncoding.CodePages[MyEncoding.GBK] = 936;
            MyEncoding.CodePages[MyEncoding.GB18030] = 54936;
            MyEncoding.CodePages[MyEncoding.HZ] = 52936;
            MyEncoding.CodePages[MyEncoding.BIG5] = 950;
            MyEncoding.CodePages[MyEncoding.CNS11643] = 51950;
            MyEncoding.CodePages[MyEncoding.UTF8] = 65001;
            MyEncoding.CodePages[MyEncoding.UTF8T] = 65001;
            MyEncoding.CodePages[MyEncoding.UTF8S] = 65001;
            MyEncoding.CodePages[MyEncoding.UNICODE] = 1200;
            MyEncoding.CodePages[MyEncoding.UNICODET] = 1200;
            MyEncoding.CodePages[MyEncoding.UNICODES] = 1200;
            MyEncoding.CodePages[MyEncoding.ISO2022CN] = 50227;
            MyEncoding.CodePages[MyEncoding.ISO2022CN_CNS] = 50227;
            MyEncoding.CodePages[MyEncoding.ISO2022CN_GB] = 50227;
            MyEncoding.CodePages[MyEncoding.EUC_KR] = 51949;
            MyEncoding.CodePages[MyEncoding.CP949] = 949;
            MyEncoding.CodePages[MyEncoding.ISO2022KR] = 50225;
            MyEncoding.CodePages[MyEncoding.JOHAB] = 1361;
            MyEncoding.CodePages[MyEncoding.SJIS] = 932;
            MyEncoding.CodePages[MyEncoding.EUC_JP] = 51932;
            MyEncoding.CodePages[MyEncoding.ISO2022JP] = 50220;
            MyEncoding.CodePages[MyEncoding.ASCII] = 20127;
            // OTHER maps to -1, a value that GetFileEncoding's codePage >= 0 check treats as no
            // encoding.
            MyEncoding.CodePages[MyEncoding.OTHER] = -1;
        }
    }
}
