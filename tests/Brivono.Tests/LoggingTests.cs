/*
 * Checks the Brivono logging helpers: event-log forwarding and error events, nested Profiler
 * scopes and their per-id counter, level-to-style lookup through a log4net LevelMapping, and text
 * trimming in a TextBox writer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivono.Utils.Logging;
using log4net.Core;
using log4net.Util;
using Xunit;

namespace Brivono.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void ExecuteEventLog_PassesEventsToRegisteredLoggers()
        {
            ExecuteEventLog log = new ExecuteEventLog("pump");
            List<string> lines = new List<string>();
            // The callback gets header, message and colour; keeping only the message lets the
            // assertion compare bare texts.
            log.RegisterLogger(new ConsoleLogger((header, message, color) => lines.Add(message)));
            List<ExecuteErrorEventArgs> errors = new List<ExecuteErrorEventArgs>();
            log.ErrorRaised += (s, e) => errors.Add(e);

            log.Message("started");
            log.WarningFormat("io", 2, "retry {0}", 3);
            log.Error("io", new TimeoutException("no answer"), DateTime.Now);
            // Nothing logged after this reaches the callback, so lines holds three entries.
            log.UnregisterAllLoggers();
            log.Message("unseen");

            Assert.Equal(new[] { "started", "retry 3", "no answer" }, lines);
            // Single also proves that only the Error call raised ErrorRaised.
            Assert.Equal(-1, errors.Single().Code);
            Assert.Equal("pump", errors.Single().SenderName);
            // The format string is filled from the trailing arguments: "{0} done" with 3 gives "3
            // done".
            Assert.Equal("3 done", new ExecuteMessageEventArgs("{0} done", "", "", MessageImportance.High, DateTime.Now, 3).Message);
        }

        [Fact]
        public void Profiler_CollectsTimesAndKeepsNestingDepth()
        {
            // Counters are read statically by id, so a fresh id keeps other runs out of the count.
            string id = "brivono-test-" + Guid.NewGuid().ToString("N");
            log4net.ILog logger = log4net.LogManager.GetLogger(typeof(LoggingTests));
            using (Profiler outer = new Profiler(logger, "outer", id))
            {
                string depth = outer.IdentString;
                using (new Profiler()) { }
                using (new Profiler(logger, "inner", false)) { }
                // Disposing the nested profilers must bring the indentation back to the outer
                // depth.
                Assert.Equal(depth, outer.IdentString);
            }
            using (new Profiler(logger, "again", id)) { }
            // Two profilers used this id, outer and again, so the counter text for it must show 2.
            Assert.Contains("次数: 2", Profiler.CounterToString("", id));
        }

        [Fact]
        public void LevelTextStyle_IsLookedUpByLevel()
        {
            LevelTextStyle error = new LevelTextStyle { Level = Level.Error, Bold = true, Italic = true, TextColor = Color.Red };
            LevelMapping mapping = new LevelMapping();
            mapping.Add(error);
            mapping.Add(new LevelTextStyle { Level = Level.Debug });
            mapping.ActivateOptions();

            // No Fatal style is mapped; once ActivateOptions has sorted the entries, log4net's
            // Lookup gives the entry for the highest mapped level at or below Fatal, which is
            // Error.
            LevelTextStyle style = (LevelTextStyle)mapping.Lookup(Level.Fatal);
            Assert.Same(error, style);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, style.FontStyle);
        }

        [Fact]
        public void LogWriter_AppendsToTextBoxAndTrimsLongText()
        {
            using (TextBox box = new TextBox { Multiline = true })
            {
                LogWriter writer = new LogWriter(box);
                writer.Write("first\r\n");
                Assert.Equal("first\r\n", box.Text);
                string line = new string('x', 4000) + "\r\n";
                // The 21st line takes the text past 81920 characters; the last 10 lines stay.
                for (int i = 0; i < 21; i++)
                    writer.Write(i + line);
                Assert.Equal(10, box.Lines.Length);
                Assert.StartsWith("12x", box.Lines[0]);
            }
        }
    }
}
