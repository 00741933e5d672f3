using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxreVik;
using IxreVik.Common;
using IxreVik.MyLog4net;
using log4net;
using log4net.Appender;
using log4net.Config;
using Xunit;

/// <summary>
/// This class is in no collection, so xUnit may run it alongside the app tests. It configures the
/// same repository the app logs to.
/// </summary>
public class LibraryTests
{
    [Fact]
    public void LoggingFacadeReachesAConfiguredAppender()
    {
        var appender = new MemoryAppender();
        BasicConfigurator.Configure(MyLogManager.GetMyRepository(), appender);
        ((log4net.Repository.Hierarchy.Hierarchy)MyLogManager.GetMyRepository()).Root.Level = log4net.Core.Level.All;
        var log = MyLogManager.GetLogger("LibraryTests");
        log.Info("plain line");
        MyLogHelper.Trace(log, "trace line");
        using (new TimeSpanLogger(log, "timed"))
        {
        }
        var lines = appender.GetEvents().Select(e => e.RenderedMessage).ToList();
        Assert.Contains("plain line", lines);
        Assert.Contains("trace line", lines);
        Assert.Contains(lines, l => l.StartsWith("Begin [----timed----]"));
        // "End" is followed by three spaces so it lines up with "Begin"; StartsWith matches that
        // spacing exactly.
        Assert.Contains(lines, l => l.StartsWith("End   [----timed----]"));
    }

    [Fact]
    public void FileEncodingIsFoundForChineseAndUtf8TextAndTheStreamStaysAtItsStart()
    {
        const string text = "[Event \"象棋比赛\"]\n1. 炮二平五 马８进７\n2. 马二进三 车９平８\n3. 车一平二 马２进３\n";
        // GB bytes carry no byte order mark, so hasBom must be false and the encoding must come
        // from the content or the hint.
        var gb = Encoding.GetEncoding(936).GetBytes(text);
        using (var stream = new MemoryStream(gb))
        {
            var encoding = EncodingHelper.GetFileEncoding(stream, out var hasBom, "gb");
            Assert.False(hasBom);
            // Reading the same stream after detection only gives the whole text if detection left
            // the position at 0.
            Assert.Equal(text, new StreamReader(stream, encoding).ReadToEnd());
        }
        // StreamReader skips the prepended byte order mark, so the text read back equals the text
        // without it.
        var utf8 = new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(text)).ToArray();
        using (var stream = new MemoryStream(utf8))
        {
            var encoding = EncodingHelper.GetFileEncoding(stream, out var hasBom, "utf8");
            Assert.True(hasBom);
            Assert.Equal(65001, encoding.CodePage);
            Assert.Equal(text, new StreamReader(stream, encoding).ReadToEnd());
        }
        // Plain UTF-8 without a mark is still found as code page 65001.
        using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
        {
            Assert.Equal(65001, EncodingHelper.GetFileEncoding(stream, out var hasBom, "utf8").CodePage);
            Assert.False(hasBom);
        }
    }

    [Fact]
    public void Base64AlphabetSwapsBothWays()
    {
        // These bytes encode to "+/+/AQ==", so both '+' and '/' are swapped and swapped back.
        var normal = Convert.ToBase64String(new byte[] { 0xfb, 0xff, 0xbf, 0x01 });
        var compatible = Base64.ToMoreCompatibleBase64(normal);
        Assert.DoesNotContain("+", compatible);
        Assert.DoesNotContain("/", compatible);
        Assert.Equal(normal, Base64.ToNormalBase64(compatible));
    }

    private class Node
    {
        public string Name;
        public List<Node> Children = new List<Node>();
    }

    [Fact]
    public void TreeWalksArePreorderInChildOrder()
    {
        var root = new Node { Name = "r" };
        var a = new Node { Name = "a" };
        a.Children.Add(new Node { Name = "a1" });
        root.Children.Add(a);
        root.Children.Add(new Node { Name = "b" });
        // Preorder: each parent comes before its children, in list order. a1 comes before b
        // because a's subtree is finished first.
        Assert.Equal("r a a1 b", string.Join(" ", root.GetAllDescendantNodesIncludeItself(n => n.Children).Select(n => n.Name)));
        var seen = new List<string>();
        root.DoEachDescendantTreeNodesIncludeItself(n => n.Children, n => seen.Add(n.Name));
        Assert.Equal(new[] { "r", "a", "a1", "b" }, seen);
    }

    [Fact]
    public void DictionaryWithDefaultCreatesAndKeepsMissingValues()
    {
        // The factory runs on the first read of a missing key and its value is stored. Both Adds
        // hit one list, and the dictionary holds one entry.
        var dict = new DictionaryWithDefault<string, List<int>>(() => new List<int>());
        dict["x"].Add(1);
        dict["x"].Add(2);
        Assert.Equal(new[] { 1, 2 }, dict["x"]);
        Assert.Single(dict);
    }

    private class Base
    {
        /// <summary>
        /// hidden is private to Base and has no setter, so only a field copy can carry 7 into
        /// target.
        /// </summary>
        private int hidden = 7;
        public string Shown { get; set; } = "s";
        public int Hidden => hidden;
    }

    private class Derived : Base
    {
    }

    [Fact]
    public void ReflectorReadsPropertiesAndCopiesBaseFields()
    {
        var source = new Base { Shown = "value" };
        Assert.Equal("value", Reflector.GetPropertyValue(source, "Shown"));
        // A property that does not exist gives null rather than an exception.
        Assert.Null(Reflector.GetPropertyValue(source, "Missing"));
        var target = new Derived();
        Reflector.ShallowCopyFormBaseOrSourceObject(source, target, true);
        Assert.Equal("value", target.Shown);
        Assert.Equal(7, target.Hidden);
    }
}
