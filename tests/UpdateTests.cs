/*
 * Checks UpdateChecker against a one-request HTTP feed served on the loopback address, and against
 * a port with nothing listening.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TELREVIO.Core.Utils;
using TELREVIO.Manager.Properties;
using Xunit;

namespace TELREVIO.Tests
{
	public class UpdateTests
	{
		static Update CheckAgainstFeed(string version)
		{
			// Binding to port 0 lets the system pick a free port, and the listener is stopped at
			// once so that the HttpListener can claim that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Settings.Default.UpdateURL = "http://127.0.0.1:" + port + "/update.xml";
			// With no version nothing listens, so the check meets a closed port.
			if(version == null) return UpdateChecker.CheckForUpdate();

			using(HttpListener listener = new HttpListener())
			{
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				listener.Start();
				Thread server = new Thread(() =>
				{
					HttpListenerContext context = listener.GetContext();
					byte[] feed = Encoding.UTF8.GetBytes("<History><Updates><Update version=\"" + version +
						"\" date=\"2026-12-01\" url=\"http://127.0.0.1/new\" /></Updates></History>");
					context.Response.OutputStream.Write(feed, 0, feed.Length);
					context.Response.Close();
				});
				server.Start();
				Update update = UpdateChecker.CheckForUpdate();
				// Waits at most five seconds for the server thread to finish its single response.
				server.Join(5000);
				return update;
			}
		}

		[Fact]
		public void NewerVersionInTheFeedIsOffered()
		{
			Update update = CheckAgainstFeed("99.0.0.0");
			Assert.Equal("99.0.0.0", update.Version);
			Assert.Equal("2026-12-01", update.Date);
		}

		[Fact]
		public void OlderVersionOrNoFeedOffersNothing()
		{
			Assert.Null(CheckAgainstFeed("0.1.0.0"));
			Assert.Null(CheckAgainstFeed(null));
		}
	}
}
