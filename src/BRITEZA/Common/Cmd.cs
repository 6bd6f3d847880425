using System.Runtime.CompilerServices;
namespace BRITEZA.Common
{
	public class Cmd
	{
		/// <summary>
		/// Static, so one counter is shared by every Cmd instance and every thread.
		/// </summary>
		private static int instancecount;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Cmd()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RunCmd(string cmdExe, string cmdStr)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RunCmd1(string cmdExe, string cmdStr)
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RunCmd3(string str)
		{
			return null;
		}
	}
}
