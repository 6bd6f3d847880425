/*
 * Launches external programs without the shell and without a window, through the shared StartInfo.
 * RunCmd waits and reports whether the exit code was zero. RunCmd1 returns as soon as the process
 * starts. RunCmd3 runs a command line through cmd.exe and returns what it printed.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace BRITEZA.Common
{
	public class Cmd
	{
		private static int instancecount;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Cmd()
		{
		}
		/// <summary>
		/// 运行程序并等待结束，退出码为 0 时返回 true
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RunCmd(string cmdExe, string cmdStr)
		{
			try
			{
				using (Process process = Process.Start(StartInfo(cmdExe, cmdStr)))
				{
					process.WaitForExit();
					// A non-zero exit code and a launch failure both give false.
					return process.ExitCode == 0;
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// 启动程序，不等待
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RunCmd1(string cmdExe, string cmdStr)
		{
			try
			{
				// Disposing frees only this handle; the started program keeps running.
				Process.Start(StartInfo(cmdExe, cmdStr)).Dispose();
				return true;
			}
			catch (System.ComponentModel.Win32Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// 用 cmd.exe /c 执行命令行，返回其输出
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RunCmd3(string str)
		{
			ProcessStartInfo info = StartInfo("cmd.exe", "/c " + str);
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				// Reading to the end before waiting keeps a full output pipe from stalling the
				// child while this method waits.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}
		static ProcessStartInfo StartInfo(string cmdExe, string cmdStr)
		{
			ProcessStartInfo info = new ProcessStartInfo(cmdExe, cmdStr);
			// Required for output redirection; cmdExe must then be an executable, not a document.
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			return info;
		}
	}
}
