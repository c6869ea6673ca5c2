/*
 * Tests MyCfg by writing config text to temporary files, loading them, and checking key lookup,
 * duplicate-key rejection and path resolution through the indexer, Contains and GetPath.
 */
using System;
using System.IO;
using Telbetec.Utils;
using Xunit;

namespace Telbetec.JournalsummarizerHU.Tests
{
    public class MyCfgTests
    {
        /// <summary>
        /// Each call creates a new temp file holding the given text and returns its path for the
        /// MyCfg constructor.
        /// </summary>
        private static string Write(string text)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, text);
            return fileName;
        }

        [Fact]
        public void CommentAndShortKeyLinesAreSkippedAndKeysIgnoreCase()
        {
            // The test expects lines starting with # or ;, and the one-character key "a", to be
            // dropped, with lookups ignoring case.
            MyCfg cfg = new MyCfg(Write("# Hash=1\n; Semi=2\na=3\nName=Value\n"));

            Assert.Equal("Value", cfg["NAME"]);
            Assert.True(cfg.Contains("name"));
            Assert.False(cfg.Contains("# Hash"));
            Assert.False(cfg.Contains("; Semi"));
            Assert.False(cfg.Contains("a"));
            Assert.Null(cfg["Missing"]);
        }

        [Fact]
        public void RepeatedKeyFailsTheLoad()
        {
            // "Key" and "KEY" collide because keys ignore case, so loading must throw.
            Assert.Throws<ArgumentException>(() => new MyCfg(Write("Key=1\nKEY=2\n")));
        }

        [Fact]
        public void GetPathKeepsRootedJoinsRelativeAndExpandsAliases()
        {
            string fileName = Write("Rooted=/srv/journals\nRelative=journals\nAliased=%cfgfile%/journals\nEmpty=\n");
            string cfgPath = Path.GetDirectoryName(Path.GetFullPath(fileName));
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            MyCfg cfg = new MyCfg(fileName);

            Assert.Equal("/srv/journals", cfg.GetPath("rooted"));
            // Relative values are joined to CommonApplicationData by default, or to the base the
            // mode names.
            Assert.Equal(Path.Combine(common, "journals"), cfg.GetPath("Relative"));
            Assert.Equal(Path.Combine(Path.GetTempPath(), "journals"), cfg.GetPath("Relative", MyCfg.ePathMode.TempPath));
            Assert.Equal(Path.Combine(cfgPath, "journals"), cfg.GetPath("Relative", MyCfg.ePathMode.CfgPath));
            // The %cfgfile% alias is expected to become the config file's directory, with the
            // written slash kept.
            Assert.Equal(cfgPath + "/journals", cfg.GetPath("Aliased"));
            Assert.Equal(common, cfg.GetPath("Missing"));
            // With an empty value, the expected result is the config directory, so the second mode
            // decides the base.
            Assert.Equal(cfgPath, cfg.GetPath("Empty", MyCfg.ePathMode.Default, MyCfg.ePathMode.CfgPath));
        }
    }
}
