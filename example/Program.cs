/*
 * Runs the polling module from the command line and prints what it did. It creates the log folder
 * and points the module's database and log paths into it. It sets a product name, tests, erases
 * and sets the time on each clock number given, and subscribes to ArchiveData. It then runs
 * ShowPollingForm and prints both logs. The paths must be set first, because the module's calls
 * append to those logs.
 */
namespace AxTVPoll.Example
{
    using System;
    using System.IO;
    using AxTVPoll.Stubs;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only the log folder is required; with no clock numbers after it, the per-clock loop
            // is skipped.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- LOGFOLDER CLOCK...");
                return 2;
            }
            string folder = args[0];
            Directory.CreateDirectory(folder);

            // On Windows, with the server registered, this is: clsPollingModule module = new clsPollingModule();
            clsPollingModule module = new PollingModuleServer(1, 2);

            // The path and flag properties are set through clsPollingModule___v1, which
            // PollingModuleServer implements, so this cast succeeds for the stub.
            clsPollingModule___v1 paths = (clsPollingModule___v1)module;
            paths.DatabaseFilePath = Path.Combine(folder, "TimeClocks.mdb");
            paths.ApplicationPath = folder;
            paths.PollLogPath = Path.Combine(folder, "poll.log");
            paths.ErrorLogPath = Path.Combine(folder, "error.log");
            paths.PayPeriodFlag = true;

            string productName = "AxTVPoll example";
            // set_ProductName takes its value by ref, so it needs a local variable rather than a
            // literal.
            module.set_ProductName(ref productName);
            Console.WriteLine($"ProductName: {module.get_ProductName()}");
            Console.WriteLine($"Test: {module.Test()}");

            foreach (string clock in args[1..])
            {
                // short.Parse throws on text that is not a number or falls outside -32768..32767.
                short clockNumber = short.Parse(clock);
                Console.WriteLine($"TestClock({clockNumber}): {module.TestClock(clockNumber)}");
                // Erasing before setting leaves each attached clock holding the current time. With
                // arguments "LOG 1 5", clock 1 gets a time, clock 2 keeps no time, and clock 5
                // gives false three times, with three error lines.
                Console.WriteLine($"EraseTimeClock({clockNumber}): {module.EraseTimeClock(clockNumber)}");
                Console.WriteLine($"SetTimeOnDataTerminal({clockNumber}): {module.SetTimeOnDataTerminal(clockNumber, DateTime.Now)}");
            }

            // The handler must be added before ShowPollingForm, because that call raises
            // ArchiveData to the subscribers present at that moment.
            module.ArchiveData += () => Console.WriteLine("ArchiveData raised");
            Console.WriteLine($"ShowPollingForm: {module.ShowPollingForm(string.Join(" ", args))}");

            foreach (string log in new[] { paths.PollLogPath, paths.ErrorLogPath })
            {
                Console.WriteLine($"--- {Path.GetFileName(log)}");
                // A log that nothing was written to does not exist, so it prints as an empty
                // section.
                Console.Write(File.Exists(log) ? File.ReadAllText(log) : "");
            }
            return 0;
        }
    }
}
