/*
 * Checks that log4net, configured from an XML file each test writes, builds ARMAppender and passes
 * logged events on to a MemoryAppender through its appender-ref. The "arm" logger has additivity
 * off, so its events reach only that appender. Each test logs START, END or REPORT messages and
 * then reads the Tran properties on the captured events. The constructor and Dispose both call
 * Log4netFiles.Reset, so every test begins on a fresh configuration.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace Tests.Logging
{
    /// <summary>log4net loads 007's ARMAppender from a config and it forwards to its appender-refs.</summary>
    public class ARMAppenderTests : IDisposable
    {
        private readonly MemoryAppender memory;

        public ARMAppenderTests()
        {
            Log4netFiles.Reset();
            // The type names no assembly: 007's assembly is found because this test's reference loaded it.
            GC.KeepAlive(typeof(ARMAppender));
            string config = Path.Combine(Log4netFiles.NewFolder(), "arm.xml");
            File.WriteAllText(config,
                "<log4net>" +
                "<appender name=\"arm\" type=\"log4net.Appender.ARMAppender\">" +
                "<AppName value=\"tests\" /><GroupName value=\"group\" /><appender-ref ref=\"memory\" /></appender>" +
                "<appender name=\"memory\" type=\"log4net.Appender.MemoryAppender\" />" +
                "<logger name=\"arm\" additivity=\"false\"><level value=\"ALL\" /><appender-ref ref=\"arm\" /></logger>" +
                "</log4net>");
            XmlConfigurator.Configure(new FileInfo(config));
            // The repository holds both appenders, but only one is a MemoryAppender. Single throws
            // if the config yields none or more than one.
            memory = LogManager.GetRepository(typeof(ARMAppenderTests).Assembly).GetAppenders().OfType<MemoryAppender>().Single();
        }

        public void Dispose()
        {
            Log4netFiles.Reset();
        }

        [Fact]
        public void StartAndEndSetTheTransactionPropertiesOnTheForwardedEvents()
        {
            ILog log = LogManager.GetLogger("arm");
            // The first word is the state and the second the transaction name, so "START order"
            // opens a transaction named "order".
            log.Info("START order");
            log.Info("END order successful");

            LoggingEvent[] events = memory.GetEvents();
            Assert.Equal(2, events.Length);
            Assert.Equal("order", events[0].Properties["Tran.name"]);
            Assert.Equal("START", events[0].Properties["Tran.state"]);
            Assert.NotNull(events[0].Properties["Tran.currentCorrelator"]);
            Assert.Equal("END", events[1].Properties["Tran.state"]);
            Assert.Equal("GOOD", events[1].Properties["Tran.status"]);
            // The END event carries the same Tran.id as its START, which pairs the two.
            Assert.Equal(events[0].Properties["Tran.id"], events[1].Properties["Tran.id"]);
            Assert.IsType<TimeSpan>(events[1].Properties["Tran.resp.tod"]);
        }

        [Fact]
        public void NestedTransactionsHaveTheEnclosingOneAsParent()
        {
            ILog log = LogManager.GetLogger("arm");
            // A thread of its own: the transaction stack and properties are the thread's.
            var worker = new Thread(() =>
            {
                log.Info("START order");
                log.Info("START line");
                log.Info("END line successful");
                // Events are 0 START order, 1 START line, 2 END line, 3 REPORT check, 4 END order,
                // 5 START next. Event 3 comes after line has ended, so its parent is order again.
                // Event 5 comes after order has ended, so it has no parent.
                log.Info("REPORT check successful 2500");
                log.Info("END order successful");
                log.Info("START next");
            });
            worker.Start();
            worker.Join();

            LoggingEvent[] events = memory.GetEvents();
            // Assert.Same compares references, so the parent must be the very correlator object of
            // the enclosing START.
            Assert.Same(events[0].Properties["Tran.currentCorrelator"], events[1].Properties["Tran.parentCorrelator"]);
            Assert.Same(events[0].Properties["Tran.currentCorrelator"], events[3].Properties["Tran.parentCorrelator"]);
            Assert.Null(events[5].Properties["Tran.parentCorrelator"]);
        }

        [Fact]
        public void AMessageWithNoBlankIsStillForwarded()
        {
            LogManager.GetLogger("arm").Warn("checkpoint");

            // With no blank there is no state or name to split off, yet exactly one event still
            // arrives.
            Assert.Equal("checkpoint", memory.GetEvents().Single().RenderedMessage);
        }

        [Fact]
        public void ShutdownClosesTheAppenderWithTransactionsOpen()
        {
            ILog log = LogManager.GetLogger("arm");
            // Close cleans the stack of the thread that calls it, so the transactions are opened there.
            var worker = new Thread(() =>
            {
                log.Info("START outer");
                log.Info("START inner");
                LogManager.GetRepository(typeof(ARMAppenderTests).Assembly).Shutdown();
            });
            // A background thread cannot keep the test process alive if Close hangs.
            worker.IsBackground = true;
            worker.Start();

            Assert.True(worker.Join(TimeSpan.FromSeconds(20)), "Close did not return");
            // Only the two START events are expected, so shutting down with transactions open adds
            // no events.
            Assert.Equal(2, memory.GetEvents().Length);
        }
    }
}
