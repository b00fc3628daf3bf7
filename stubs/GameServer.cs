// Stand-in for the game's server, not the server: answers GET /NAME with the file NAME.json of a folder, 404 where there is none.
using System.IO;
using System.Net;
using System.Threading.Tasks;

public static class GameServer {
	public static HttpListener Start (string prefix, string folder) {
		HttpListener listener = new HttpListener ();
		listener.Prefixes.Add (prefix);
		listener.Start ();
		Task.Run (async () => {
			while (listener.IsListening) {
				HttpListenerContext context = await listener.GetContextAsync ();
				string file = Path.Combine (folder, context.Request.Url.AbsolutePath.Trim ('/') + ".json");
				if (File.Exists (file)) {
					byte[] body = File.ReadAllBytes (file);
					context.Response.OutputStream.Write (body, 0, body.Length);
				} else {
					context.Response.StatusCode = 404;
				}
				context.Response.Close ();
			}
		});
		return listener;
	}
}
