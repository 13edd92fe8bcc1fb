// Stand-in for the SDK's leaderboard backend: an HTTP server on 127.0.0.1 answering the leaderboard REST paths from data in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

/// <summary>
/// Serves, under /api/player/leaderboards/{id}: GET (the leaderboard), GET /scores/global and
/// POST /scores/facebook with {"friendsList": [player ids]} (scores, best first, at most "limit"),
/// POST /scores with {"player", "value"} (keeps each player's best score). Unknown leaderboards,
/// and a path that names none, answer 404. Leaderboards and player names come from the run (AddLeaderboard,
/// AddPlayer); AddScore stores a score as a submit would.
/// </summary>
public static class LeaderboardServer
{
	/// <summary>A leaderboard: sort 1 orders scores low to high (lower is better), -1 high to low.</summary>
	class Board
	{
		public string Name;
		public bool EnableMatchmaking;
		public int Sort;
		public readonly List<Score> Scores = new List<Score>();
	}

	class Score
	{
		public string Id, Player;
		public int Value;
	}

	static readonly object gate = new object();
	static readonly Dictionary<string, Board> boards = new Dictionary<string, Board>();
	static readonly Dictionary<string, string> names = new Dictionary<string, string>();
	static HttpListener listener;
	static int nextScore;

	/// <summary>The server's address ("http://127.0.0.1:port"), once started.</summary>
	static string address;

	/// <summary>Starts the server on a free port (once per process) and returns its address.</summary>
	public static string Start()
	{
		if (listener != null)
			return address;
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		address = "http://127.0.0.1:" + port;
		listener = new HttpListener();
		listener.Prefixes.Add(address + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true, Name = "LeaderboardServer" }.Start();
		return address;
	}

	/// <summary>Forgets every leaderboard, score and player.</summary>
	public static void Reset()
	{
		lock (gate)
		{
			boards.Clear();
			names.Clear();
		}
	}

	public static void AddLeaderboard(string id, string name, bool enableMatchmaking, int sort)
	{
		lock (gate)
			boards[id] = new Board { Name = name, EnableMatchmaking = enableMatchmaking, Sort = sort };
	}

	public static void AddPlayer(string id, string name)
	{
		lock (gate)
			names[id] = name;
	}

	/// <summary>Stores a score as a submit does; false for an unknown leaderboard.</summary>
	public static bool AddScore(string leaderboardId, string playerId, int value)
	{
		lock (gate)
		{
			if (!boards.TryGetValue(leaderboardId, out Board board))
				return false;
			Score old = board.Scores.FirstOrDefault(s => s.Player == playerId);
			if (old == null)
				board.Scores.Add(new Score { Id = "score" + (++nextScore), Player = playerId, Value = value });
			else if (Better(board, value, old.Value))
				old.Value = value;
			return true;
		}
	}

	static void Serve()
	{
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
			int status;
			object answer;
			lock (gate)
				answer = Answer(context.Request.HttpMethod, context.Request.Url, body, out status);
			Console.Out.WriteLine("[Leaderboard server] " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + status);
			byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	static object Answer(string method, Uri url, string body, out int status)
	{
		string[] parts = url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
		status = 404;
		if (parts.Length < 4 || !boards.TryGetValue(parts[3], out Board board))
			return Message("Leaderboard " + parts.ElementAtOrDefault(3) + " not found");
		status = 200;
		switch (string.Join("/", parts.Skip(4)) + " " + method)
		{
			case "scores/global GET":
				return Rows(board, board.Scores, url);
			case "scores/facebook POST":
				HashSet<string> friends = JsonDocument.Parse(body).RootElement.GetProperty("friendsList").EnumerateArray().Select(e => e.GetString()).ToHashSet();
				return Rows(board, board.Scores.Where(s => friends.Contains(s.Player)), url);
			case "scores POST":
				JsonElement post = JsonDocument.Parse(body).RootElement;
				string player = post.GetProperty("player").GetString();
				AddScore(parts[3], player, post.GetProperty("value").GetInt32());
				return Row(board.Scores.First(s => s.Player == player));
			default:
				return new { _id = parts[3], name = board.Name, status = "active", enableMatchmaking = board.EnableMatchmaking, sort = board.Sort };
		}
	}

	/// <summary>Whether score ranks above other on the leaderboard (false for an unknown leaderboard).</summary>
	public static bool Beats(string leaderboardId, int score, int other)
	{
		lock (gate)
			return boards.TryGetValue(leaderboardId, out Board board) && Better(board, score, other);
	}

	static bool Better(Board board, int value, int other)
	{
		return board.Sort < 0 ? value > other : value < other;
	}

	/// <summary>The scores best first, cut to the query's limit.</summary>
	static List<object> Rows(Board board, IEnumerable<Score> scores, Uri url)
	{
		int limit = int.Parse(url.Query.TrimStart('?').Split('&').First(q => q.StartsWith("limit=")).Substring(6));
		IEnumerable<Score> sorted = board.Sort < 0 ? scores.OrderByDescending(s => s.Value) : scores.OrderBy(s => s.Value);
		return sorted.Take(limit).Select(Row).ToList();
	}

	static object Row(Score score)
	{
		names.TryGetValue(score.Player, out string name);
		return new { _id = score.Id, player = new { _id = score.Player, name = name ?? "" }, value = score.Value };
	}

	static object Message(string text)
	{
		return new { message = text };
	}
}
