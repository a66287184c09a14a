// Test helpers: one stand-in server for the whole run, with the client's login server setting
// pointed at it before any request is made, and a frame runner.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class TestGame
    {
        public static readonly StandInServers Servers = new StandInServers();

        static TestGame()
        {
            Environment.SetEnvironmentVariable("SERVER_LOGIN", Servers.Address);
        }

        /// <summary>What the game wrote to the log (standard output) since Begin.</summary>
        public static StringWriter Log = new StringWriter();

        /// <summary>A fresh engine and user, as at a new start of the game; the log starts empty.</summary>
        public static void Begin()
        {
            EngineLoop.Reset();
            UserModel.Reset();
            // A request still in flight when the last test ended is gone with its coroutine.
            GGHttpRequest.getInstance().isLoading = false;
            Log = new StringWriter();
            Console.SetOut(Log);
        }

        /// <summary>The exceptions the frame loop caught in game code since Begin.</summary>
        public static string[] Exceptions()
        {
            return Log.ToString().Split('\n').Where(line => line.StartsWith("Exception: ")).ToArray();
        }

        /// <summary>Runs frames until done() holds; false after the time limit.</summary>
        public static bool RunUntil(Func<bool> done, double seconds = 20)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.Tick();
                if (done()) return true;
                // While a request is out, frames go at the engine's pace, so the game's own time-outs
                // measure the real wait.
                Thread.Sleep(GGHttpRequest.getInstance().isLoading ? (int)(EngineLoop.FrameTime * 1000) : 2);
            }
            return false;
        }
    }
}
