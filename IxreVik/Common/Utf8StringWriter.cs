/*
 * StringWriter reports UTF-16 by default, and XmlSerializer writes the writer's Encoding into the
 * XML declaration, so this override makes the serialized output declare utf-8.
 */
using System.Text;

namespace IxreVik.Common
{
    /// <summary>
    /// XmlSerializer Serialize 编码问题
    /// <para>https://stackoverflow.com/questions/5672429/how-can-i-set-the-encoding-in-an-xmlserializer</para>
    /// </summary>
    public class Utf8StringWriter : System.IO.StringWriter
    {
        public Utf8StringWriter(StringBuilder sb)
            : base(sb)
        {
        }

        public override Encoding Encoding
        {
            get
            {
                return System.Text.Encoding.UTF8;
            }
        }
    }
}
