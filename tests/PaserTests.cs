using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using pase;
using Xunit;

namespace Tests
{
    public class PaserTests
    {
        /// <summary>
        /// Makes a new folder under the temp folder and writes each named file into it.
        /// </summary>
        public static string makeFolder(params string[] nameAndText)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            for (int i = 0; i < nameAndText.Length; i += 2)
                File.WriteAllText(Path.Combine(folder, nameAndText[i]), nameAndText[i + 1]);
            return folder;
        }

        [Fact]
        public void processMapsEachLogFileToItsPacketsInLineOrder()
        {
            string folder = makeFolder(
                "log.pass.eth0", "1.5,ICMP,84,10.0.0.1,1000,10.0.0.2,2000,UDP\n60,HTTP,1500,10.0.0.3,3000,10.0.0.4,80,TCP\n",
                "log.eth1", "120,DNS,70,10.0.0.5,53,10.0.0.6,5353,UDP\n",
                "log.empty", "",
                "notlog.pass", "1,ICMP,84,10.0.0.1,1000,10.0.0.2,2000,UDP\n");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "log.sub"), "1,ICMP,84,10.0.0.1,1000,10.0.0.2,2000,UDP\n");

            // A culture with a decimal comma reads the fractional time the same way.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Dictionary<string, List<packet>> logs;
            try
            {
                logs = paser1.process(folder);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new[] { "log.empty", "log.eth1", "log.pass.eth0" }, sortedNames(logs.Keys));
            List<packet> pass = logs[Path.Combine(folder, "log.pass.eth0")];
            Assert.Equal(2, pass.Count);
            packet first = pass[0];
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, 500), first.time);
            Assert.Equal("ICMP", first.protocol);
            Assert.Equal(84, first.size);
            Assert.Equal("10.0.0.1", first.srcIP);
            Assert.Equal(1000, first.srcPort);
            Assert.Equal("10.0.0.2", first.destIP);
            Assert.Equal(2000, first.destPort);
            Assert.Equal("UDP", first.UDPTCP);
            Assert.True(first.pass);
            Assert.Equal(new DateTime(1970, 1, 1, 0, 1, 0), pass[1].time);
            Assert.True(pass[1].pass);
            Assert.False(logs[Path.Combine(folder, "log.eth1")][0].pass);
            Assert.Empty(logs[Path.Combine(folder, "log.empty")]);
        }

        [Fact]
        public void processThrowsOnAMalformedLine()
        {
            string folder = makeFolder("log.bad", "1,ICMP,84,10.0.0.1,1000,10.0.0.2,2000,UDP\nnot a number,ICMP,84,10.0.0.1,1000,10.0.0.2,2000,UDP\n");
            Assert.Throws<FormatException>(() => paser1.process(folder));
            string shortLine = makeFolder("log.short", "1,ICMP,84\n");
            Assert.Throws<IndexOutOfRangeException>(() => paser1.process(shortLine));
        }

        private static List<string> sortedNames(IEnumerable<string> paths)
        {
            List<string> names = new List<string>();
            foreach (string path in paths)
                names.Add(Path.GetFileName(path));
            names.Sort(StringComparer.Ordinal);
            return names;
        }
    }
}
