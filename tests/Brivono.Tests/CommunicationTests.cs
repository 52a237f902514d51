/*
 * Tests the two pipe transports. First, a CommandServer that hosts a Calculator answers a
 * CommandClient over a uniquely named pipe, and the server's own override answers stop requests.
 * Second, a StopServer and StopClient pair exchanges one stop request and its reply over anonymous
 * pipes, and each side lists in GetSupportedReadMessages the single message id it expects to read.
 * The named-pipe steps run inside Within, so a hung connect or reply fails the test instead of
 * blocking the run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brivono.Utils.Communication;
using Brivono.Utils.Communication.CommandMessages;
using Xunit;

namespace Brivono.Tests
{
    public interface ICalculator
    {
        int Add(int a, int b);
        string Name { get; set; }
    }

    public class Calculator : ICalculator
    {
        public int Add(int a, int b) { return a + b; }
        public string Name { get; set; }
    }

    /// <summary>A service answers the stop request itself; the rest goes to CommandServer.</summary>
    class CalculatorServer : CommandServer<ICalculator>
    {
        public CalculatorServer(string pipeName) : base(new Calculator(), pipeName, 2) { }

        protected override ResponseMessage processMessage(int threadId, RequestMessage request)
        {
            // Any request other than a stop request goes to the base class. A stop request is
            // answered here with the RunGuid it came with, which the test checks for.
            StopRequestMessage stop = request as StopRequestMessage;
            if (stop == null)
                return base.processMessage(threadId, request);
            return new StopResponseMessage { RunGuid = stop.RunGuid, IsReady = true, Reason = "idle" };
        }
    }

    class CalculatorClient : CommandClient
    {
        /// <summary>
        /// The test relies on a finite ConnectTimeout to make Connect throw TimeoutException when
        /// no server answers; the last step of the first test does this with a client set to 300.
        /// </summary>
        public CalculatorClient(string pipeName) : base(pipeName) { ConnectTimeout = 2000; }

        public StopResponseMessage Stop(Guid runGuid)
        {
            return Request<StopResponseMessage>(new StopRequestMessage { RunGuid = runGuid });
        }
    }

    class StopServer : AnonymousPipeServer<StopResponseMessage, StopRequestMessage>
    {
        protected override IDictionary<int, Type> GetSupportedReadMessages()
        {
            return new Dictionary<int, Type> { { (int)RequestMessageId.StopRequest, typeof(StopRequestMessage) } };
        }
    }

    class StopClient : AnonymousPipeClient<StopRequestMessage, StopResponseMessage>
    {
        public StopClient(string outPipe, string inPipe) : base(outPipe, inPipe) { }

        protected override IDictionary<int, Type> GetSupportedReadMessages()
        {
            return new Dictionary<int, Type> { { (int)ResponseMessageId.StopResponse, typeof(StopResponseMessage) } };
        }
    }

    public class CommunicationTests
    {
        /// <summary>Runs body on a worker and fails instead of hanging when it does not end in time.</summary>
        internal static void Within(int seconds, Action body)
        {
            // If body throws, Wait raises it as an AggregateException, which also fails the test.
            // If the time runs out, Wait returns false and the assertion fails.
            Task task = Task.Run(body);
            Assert.True(task.Wait(seconds * 1000), "timed out");
        }

        [Fact]
        public void CommandClient_CallsServiceOverNamedPipe_AndStoppedServerTakesNoClient()
        {
            // A new GUID in the pipe name keeps repeated or parallel runs from reaching another
            // test's server.
            string pipe = "brivono-test-" + Guid.NewGuid().ToString("N");
            CalculatorServer server = new CalculatorServer(pipe);
            server.Start();
            Within(20, () =>
            {
                using (CalculatorClient client = new CalculatorClient(pipe))
                {
                    client.Connect();
                    Assert.Equal(5, client.Request("ICalculator", "Add", CommandType.Method, 2, 3));
                    // The name is 20000 characters long, far longer than any other argument, so
                    // the set and the get show that a long string makes the round trip unchanged.
                    string name = new string('p', 20000);
                    // The setter is named by its accessor, set_Name, while the get on the next
                    // line uses Name. The test expects both to reach the same property of the
                    // server's single Calculator.
                    client.Request("ICalculator", "set_Name", CommandType.SetProperty, name);
                    Assert.Equal(name, client.Request<string>(new CommandData("ICalculator", "Name", CommandType.GetProperty)));
                    // Asking for a method that ICalculator lacks must throw on the client, with
                    // MissingMethodException in the message.
                    Exception ex = Assert.ThrowsAny<Exception>(() => client.Request("ICalculator", "Sub", CommandType.Method, 1));
                    Assert.Contains("MissingMethodException", ex.Message);

                    Guid run = Guid.NewGuid();
                    StopResponseMessage stop = client.Stop(run);
                    Assert.Equal(run, stop.RunGuid);
                    Assert.True(stop.IsReady);
                    Assert.Equal("idle", stop.Reason);
                }
                // Once the server has stopped and a short pause has passed, a new client must time
                // out, because nothing accepts connections on that pipe any more.
                server.Stop();
                Thread.Sleep(200);
                CommandClient late = new CommandClient(pipe) { ConnectTimeout = 300 };
                Assert.Throws<TimeoutException>(() => late.Connect());
            });
        }

        [Fact]
        public void BinaryCommunicator_ExchangesMessagesOverAnonymousPipes()
        {
            StopServer server = new StopServer();
            // The client writes to the server's in pipe and reads from its out pipe, so each
            // side's writes reach the other's reads.
            StopClient client = new StopClient(server.InPipe, server.OutPipe);
            // The server answers from inside its MessageReceived handler, echoing the RunGuid with
            // Reason set to busy and IsReady left false.
            server.MessageReceived += (s, e) => server.Send(new StopResponseMessage { RunGuid = e.Message.RunGuid, Reason = "busy" });
            StopResponseMessage answer = null;
            // The answer arrives on the client's handler rather than on the test thread, so the
            // event lets the test wait up to five seconds for it.
            ManualResetEvent received = new ManualResetEvent(false);
            client.MessageReceived += (s, e) => { answer = e.Message; received.Set(); };
            server.Start();
            client.Start();

            Guid run = Guid.NewGuid();
            client.Send(new StopRequestMessage { RunGuid = run });
            bool done = received.WaitOne(5000);
            // Both ends are stopped and disposed before the asserts run, so a failing assert still
            // leaves no pipe open.
            server.Stop();
            client.Stop();
            client.Dispose();
            server.Dispose();

            Assert.True(done);
            Assert.Equal(run, answer.RunGuid);
            Assert.False(answer.IsReady);
            Assert.Equal("busy", answer.Reason);
        }
    }
}
