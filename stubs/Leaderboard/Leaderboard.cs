// Replacement for the online leaderboard server (dreamlo's /lb/ address) that HighScores and
// HighScoresMenu call. Each line of boards.txt beside it names a board's private and public code;
// the boards are kept in memory. The game reaches it through http_proxy=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class Leaderboard
{
    /// <summary>Usage: Leaderboard PORT</summary>
    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine("Leaderboard listening on port " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Serves /lb/PRIVATE/add/NAME/SCORE (keeps each name's best score) and /lb/PUBLIC/pipe/ (the
    /// board best first, a "name|score" line each) until the listener is closed. Boards start empty.
    /// </summary>
    public static HttpListener Start(int port)
    {
        var boards = new Dictionary<string, Dictionary<string, int>>();
        var privateCodes = new Dictionary<string, string>();
        foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "boards.txt")))
        {
            var codes = line.Split(' ');
            boards[codes[0]] = new Dictionary<string, int>();
            privateCodes[codes[1]] = codes[0];
        }
        var listener = new HttpListener();
        // A proxied request names the real host, so any host is taken.
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                // "", "lb", code, "add", name, score  or  "", "lb", code, "pipe", ""
                var parts = context.Request.Url.AbsolutePath.Split('/');
                string answer = null;
                if (parts.Length == 6 && parts[1] == "lb" && parts[3] == "add" && boards.TryGetValue(parts[2], out var board)
                    && int.TryParse(parts[5], out int score))
                {
                    string name = Uri.UnescapeDataString(parts[4]);
                    board[name] = board.TryGetValue(name, out int best) ? Math.Max(best, score) : score;
                    answer = "OK";
                }
                else if (parts.Length >= 4 && parts[1] == "lb" && parts[3] == "pipe" && privateCodes.TryGetValue(parts[2], out var code))
                {
                    answer = string.Concat(boards[code].OrderByDescending(e => e.Value).Select(e => e.Key + "|" + e.Value + "\n"));
                }
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer ?? "Unknown board or address"));
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        return listener;
    }
}
