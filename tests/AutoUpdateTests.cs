/*
 * Runs AutoUpdate.exe under mono in a temporary work folder against a local Python HTTP server
 * that serves a temporary site folder, and checks what the updater prints and whether it replaced
 * the target exe. The constructor builds both folders, copies the updater in, writes an old target
 * exe, starts the server on a free port and waits until it accepts connections, and Dispose kills
 * the server. Each test writes latest.txt, and for an update also a version folder holding the new
 * exe, then runs the updater with the installed version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/* AutoUpdate.exe against the stand-in update server (stubs/update-server/server.py) on this machine. */
public class AutoUpdateTests : IDisposable
{
	// No running process has this name: the updater kills the processes of NAME.
	const string Name = "UpdateTarget0815";
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets its own random root folder.
	/// </summary>
	readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly string work;
	readonly Process server;
	readonly string server_url;

	public AutoUpdateTests()
	{
		// CreateDirectory returns work/updates, and Parent gives work, so both folders exist
		// afterwards.
		work = Directory.CreateDirectory(Path.Combine(root, "work", "updates")).Parent.FullName;
		// site/NAME is the folder where the tests put latest.txt.
		Directory.CreateDirectory(Path.Combine(root, "site", Name));
		File.Copy("AutoUpdate.exe", Path.Combine(work, "AutoUpdate.exe"));
		File.WriteAllText(Path.Combine(work, Name + ".exe"), "old");

		// Binding to port 0 lets the OS choose a free port, and stopping the listener releases it
		// for the server.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		// server_url is assigned only after this call, so it is set by the time RunUpdater calls
		// Start.
		server = Start("python3", "server.py \"" + Path.Combine(root, "site") + "\" " + port, Directory.GetCurrentDirectory());
		server_url = "http://127.0.0.1:" + port + "/tool/";
		// Tries to connect up to 50 times, 100 ms apart, which is about 5 seconds, and stops at
		// the first success. If no attempt succeeds, the loop ends without an error.
		for (int i = 0; i < 50; i++)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				break;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
	}

	public void Dispose()
	{
		// NewerVersion_ReplacesTheExe kills the server itself to read its output, so the server
		// may already have exited here.
		if (!server.HasExited)
			server.Kill();
	}

	Process Start(string file, string arguments, string folder)
	{
		// Output is redirected so the tests can read what each process prints. Redirection and
		// custom environment variables both need UseShellExecute set to false.
		ProcessStartInfo info = new ProcessStartInfo(file, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
		// Every process started here gets AUTOUPDATE_SERVER set to server_url.
		info.EnvironmentVariables["AUTOUPDATE_SERVER"] = server_url;
		return Process.Start(info);
	}

	string RunUpdater(string version)
	{
		// Runs in the work folder, with the target name and the installed version as arguments.
		Process updater = Start("mono", "AutoUpdate.exe " + Name + " " + version, work);
		// Reads all output before WaitForExit, so the child cannot block on a full output pipe.
		string output = updater.StandardOutput.ReadToEnd();
		updater.WaitForExit();
		return output;
	}

	[Fact]
	public void NewerVersion_ReplacesTheExe()
	{
		// The newest version goes in site/NAME/latest.txt, and its exe goes in
		// site/<version>/NAME.exe.
		File.WriteAllText(Path.Combine(root, "site", Name, "latest.txt"), "1.0.0.1");
		Directory.CreateDirectory(Path.Combine(root, "site", "1.0.0.1"));
		File.Copy("AutoUpdate.exe", Path.Combine(root, "site", "1.0.0.1", Name + ".exe"));

		Assert.Contains("アップデートが終了しました。", RunUpdater("1.0.0.0"));
		// The served file is a copy of AutoUpdate.exe, so after the update the target must match
		// it byte for byte.
		Assert.Equal(File.ReadAllBytes("AutoUpdate.exe"), File.ReadAllBytes(Path.Combine(work, Name + ".exe")));
		// Killing the server ends its output, so ReadToEnd can return. The server's log must
		// record the name and installed version that the updater sent.
		server.Kill();
		Assert.Contains("name=" + Name + " version=1.0.0.0", server.StandardOutput.ReadToEnd());
	}

	[Fact]
	public void SameVersion_ChangesNothing()
	{
		File.WriteAllText(Path.Combine(root, "site", Name, "latest.txt"), "1.0.0.0");

		Assert.Contains("アップデートはありませんでした。", RunUpdater("1.0.0.0"));
		Assert.Equal("old", File.ReadAllText(Path.Combine(work, Name + ".exe")));
	}

	[Fact]
	public void Versions_AreComparedPartByPart()
	{
		// Side by side, the digits of 1.10 (110) outnumber those of 2.0 (20).
		File.WriteAllText(Path.Combine(root, "site", Name, "latest.txt"), "1.10.0.0");
		Assert.Contains("アップデートはありませんでした。", RunUpdater("2.0.0.0"));

		File.WriteAllText(Path.Combine(root, "site", Name, "latest.txt"), "2.0");
		Directory.CreateDirectory(Path.Combine(root, "site", "2.0"));
		File.Copy("AutoUpdate.exe", Path.Combine(root, "site", "2.0", Name + ".exe"));
		Assert.Contains("アップデートが終了しました。", RunUpdater("1.10.0.0"));
		Assert.Equal(File.ReadAllBytes("AutoUpdate.exe"), File.ReadAllBytes(Path.Combine(work, Name + ".exe")));
	}

	[Fact]
	public void LatestTxt_EndingInALineBreakUpdates_AndAnErrorPageIsNoVersion()
	{
		// No latest.txt: the server answers 404 with an HTML page.
		Assert.DoesNotContain("アップデート", RunUpdater("1.0.0.0"));
		// After the 404 the updater prints no update message at all, and the exe keeps its "old"
		// text.
		Assert.Equal("old", File.ReadAllText(Path.Combine(work, Name + ".exe")));

		File.WriteAllText(Path.Combine(root, "site", Name, "latest.txt"), "1.0.0.1\r\n");
		Directory.CreateDirectory(Path.Combine(root, "site", "1.0.0.1"));
		File.Copy("AutoUpdate.exe", Path.Combine(root, "site", "1.0.0.1", Name + ".exe"));
		Assert.Contains("アップデートが終了しました。", RunUpdater("1.0.0.0"));
		Assert.Equal(File.ReadAllBytes("AutoUpdate.exe"), File.ReadAllBytes(Path.Combine(work, Name + ".exe")));
	}
}
