// Stand-in for SinoDetect, a third-party Chinese encoding detector that is not served.
// It hands the guess on to the served UTF.Unknown package and answers as EncodingHelper
// expects: a Windows code page, or -1 for no guess.
using System.IO;

namespace IxreVik
{
    public class SinoDetect
    {
        public int detectEncoding(Stream stream)
        {
            long start = stream.CanSeek ? stream.Position : 0;
            if (stream.CanSeek) stream.Position = 0;
            try
            {
                var detected = UtfUnknown.CharsetDetector.DetectFromStream(stream).Detected;
                return detected?.Encoding?.CodePage ?? -1;
            }
            finally
            {
                if (stream.CanSeek) stream.Position = start;
            }
        }
    }
}
