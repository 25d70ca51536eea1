using Xunit.Runner.InProc.SystemConsole;

namespace PreViewDocument.Tests
{
	/// <summary>
	/// Starts xunit's in-process runner without ConsoleRunner.Run, whose watch for threads left
	/// running after the tests can be aborted while Mono exits, and Mono then crashes.
	/// </summary>
	internal static class Program
	{
		public static int Main(string[] args)
		{
			using (ConsoleRunner runner = new ConsoleRunner(args))
			{
				return runner.EntryPoint().GetAwaiter().GetResult();
			}
		}
	}
}
