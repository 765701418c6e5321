// Stands in for the game's online high-score server, which is not rebuilt: a small HTTP listener on this
// machine that keeps the scores posted to /addscore?name=N&score=S and answers /display with the table,
// best first, a "name score" line each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class HighScoreServer
{
	static readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();

	/// <summary>Listens at prefix, such as http://localhost:8090/, on a background thread.</summary>
	public static void Start(string prefix)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(() =>
		{
			while (true)
			{
				Answer(listener.GetContext());
			}
		}) { IsBackground = true }.Start();
	}

	static void Answer(HttpListenerContext context)
	{
		string reply = string.Empty;
		string name = context.Request.QueryString["name"];
		int score;
		if (context.Request.Url.AbsolutePath == "/addscore" && name != null && int.TryParse(context.Request.QueryString["score"], out score))
		{
			scores.Add(new KeyValuePair<string, int>(name, score));
			Console.WriteLine("high-score server: " + name + " " + score);
		}
		else if (context.Request.Url.AbsolutePath == "/display")
		{
			reply = string.Join("\n", scores.OrderByDescending(s => s.Value).Select(s => s.Key + " " + s.Value));
		}
		else
		{
			context.Response.StatusCode = 400;
		}
		byte[] body = Encoding.UTF8.GetBytes(reply);
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}
}
