// Stand-in for the game's score server (the web service PHPHandler posts to, which is not here):
// a small HTTP program on 127.0.0.1 that keeps in memory the scores and players it is sent and
// answers each action in the reply format that PHPHandler and HighScoresMenu parse. Every
// request must carry hash = MD5 of the server's password, in lower-case hex; any other hash gets
// an error reply (403).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public class ScoreServer : IDisposable
{
    class Score { public int id; public int score; public string name = "", device = "", fbid = "", appid = ""; public DateTime at; }
    class Player { public int best; public string name = "", fbid = "", fbname = "", imageUrl = "", appid = ""; }

    readonly HttpListener listener = new HttpListener();
    readonly string hash;
    readonly List<Score> scores = new List<Score>();
    readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
    int nextId = 1;

    /// <summary>How many scores the global table holds; past that a new score must beat the lowest.</summary>
    public int TableSize { get; set; }
    public int Port { get; private set; }
    /// <summary>The clock the scores are dated by.</summary>
    public Func<DateTime> Now = () => DateTime.UtcNow;

    public ScoreServer(int port, string password, int tableSize = 200)
    {
        Port = port;
        TableSize = tableSize;
        using (MD5 md5 = MD5.Create())
            hash = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                Serve(context);
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose() { if (listener.IsListening) listener.Stop(); listener.Close(); }

    void Serve(HttpListenerContext context)
    {
        string body;
        using (var reader = new System.IO.StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
        Dictionary<string, string> form = body.Split('&').Where(p => p.Length > 0).Select(p => p.Split(new[] { '=' }, 2))
            .GroupBy(p => WebUtility.UrlDecode(p[0])).ToDictionary(g => g.Key, g => WebUtility.UrlDecode(g.First().Length > 1 ? g.First()[1] : ""));
        string reply;
        int status = 200;
        lock (scores)
        {
            if (Field(form, "hash") != hash) { status = 403; reply = "Error: wrong hash"; }
            else reply = Answer(Field(form, "action"), form, out status);
        }
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + Field(form, "action") + " -> " + status);
        byte[] bytes = Encoding.UTF8.GetBytes(reply);
        context.Response.StatusCode = status;
        context.Response.ContentType = "text/plain; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    static string Field(Dictionary<string, string> form, string name) { string v; return form.TryGetValue(name, out v) ? v : ""; }

    static int Number(string s) { int n; return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0; }

    /// <summary>Records as the game lists them: name;score;third field; for each.</summary>
    static string List(IEnumerable<Score> rows, Func<Score, string> third)
    {
        return string.Concat(rows.OrderByDescending(s => s.score).ThenBy(s => s.at).Select(s => Clean(s.name) + ";" + s.score + ";" + third(s) + ";"));
    }

    static string Clean(string text) { return text.Replace(";", ",").Replace("|", "/"); }

    string Answer(string action, Dictionary<string, string> form, out int status)
    {
        status = 200;
        DateTime now = Now();
        Func<Score, string> date = s => s.at.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        switch (action)
        {
            case "EN_GetGlobalHighScoresAllTime":
                return List(scores, date);
            case "EN_GetGlobalHighScoresLastWeek":
                return List(scores.Where(s => now - s.at <= TimeSpan.FromDays(7)), date);
            case "EN_GetGlobalHighScoresLast24Hours":
                return List(scores.Where(s => now - s.at <= TimeSpan.FromHours(24)), s => ((int)(now - s.at).TotalHours).ToString(CultureInfo.InvariantCulture));
            case "EN_GetMinimumHighScoreLast24Hours":
                return List(scores.Where(s => now - s.at <= TimeSpan.FromHours(24)).OrderBy(s => s.score).Take(1), date);
            case "EN_GetFBFriendsScores":
            {
                var friends = new HashSet<string>((Field(form, "string1") + "," + Field(form, "string2")).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                friends.Add(Field(form, "id"));
                return List(scores.Where(s => friends.Contains(s.fbid)), date);
            }
            case "EN_GetHighScoreInfo":
            {
                // The global part names the lowest score once the table is full (id;score), so a
                // new score must beat it; the player part is the device's best (score;name).
                string global = "";
                if (scores.Count >= TableSize)
                {
                    Score lowest = scores.OrderBy(s => s.score).ThenByDescending(s => s.at).First();
                    global = lowest.id + ";" + lowest.score;
                }
                Player player;
                string user = players.TryGetValue(Field(form, "iphoneuniqueid"), out player) ? player.best + ";" + Clean(player.name) : "";
                return global + "|" + user;
            }
            case "EN_InsertScore":
            {
                Score s = new Score { id = nextId++, at = now };
                Fill(s, form);
                scores.Add(s);
                return "OK;" + s.id;
            }
            case "EN_UpdateScore":
            {
                Score s = scores.FirstOrDefault(x => x.id == Number(Field(form, "hsid")));
                if (s == null) { status = 404; return "Error: no score " + Field(form, "hsid"); }
                Fill(s, form);
                s.at = now;
                return "OK;" + s.id;
            }
            case "EN_InsertUser":
            case "EN_UpdateUser":
            case "EN_UpdateUserInfo":
            {
                string device = Field(form, "iphoneuniqueid");
                Player p;
                if (!players.TryGetValue(device, out p)) players[device] = p = new Player();
                if (form.ContainsKey("score")) p.best = Math.Max(p.best, Number(Field(form, "score")));
                p.name = Field(form, "gameusername");
                p.fbid = Field(form, "fbid");
                p.fbname = Field(form, "fbname");
                p.imageUrl = Field(form, "imageurl");
                p.appid = Field(form, "appid");
                return "OK";
            }
            default:
                status = 400;
                return "Error: unknown action \"" + action + "\"";
        }
    }

    static void Fill(Score s, Dictionary<string, string> form)
    {
        s.score = Number(Field(form, "score"));
        s.name = Field(form, "gameusername");
        s.device = Field(form, "iphoneuniqueid");
        s.fbid = Field(form, "fbid");
        s.appid = Field(form, "appid");
    }

    /// <summary>dotnet run --project stubs/ScoreServer [-- --port N --password P --table-size N];
    /// SCORE_SERVER_PORT and SCORE_SERVER_PASSWORD give the defaults.</summary>
    public static int Main(string[] args)
    {
        int port = Number(Environment.GetEnvironmentVariable("SCORE_SERVER_PORT") ?? "8765"), size = 200;
        string password = Environment.GetEnvironmentVariable("SCORE_SERVER_PASSWORD") ?? "local-test-password";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = Number(args[i + 1]);
            else if (args[i] == "--password") password = args[i + 1];
            else if (args[i] == "--table-size") size = Number(args[i + 1]);
        }
        using (ScoreServer server = new ScoreServer(port, password, size))
        {
            server.Start();
            Console.WriteLine("score server on http://127.0.0.1:" + port + "/ (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }
        return 0;
    }
}
