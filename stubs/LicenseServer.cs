// Stand-in for the licence server, which cannot be had here: a small HttpListener on this machine
// that refuses every request, as "REASON text" with status 403. It never activates and never grants a trial.
using System;
using System.Net;
using System.Text;

public static class LicenseServer
{
	public static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:8731/");
		listener.Start();
		Console.WriteLine("Licence server stand-in: refusing every request at " + string.Join(" ", listener.Prefixes));
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string path = context.Request.Url.AbsolutePath;
			string answer = "REFUSED The licence server stand-in refuses every request.";
			if (path == "/activate")
			{
				answer = "UNKNOWN_EMAIL This e-mail address is not registered for this product.";
			}
			else if (path == "/trial")
			{
				answer = "TRIAL_UNAVAILABLE No trial is available for this product.";
			}
			byte[] body = Encoding.UTF8.GetBytes(answer);
			context.Response.StatusCode = 403;
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
