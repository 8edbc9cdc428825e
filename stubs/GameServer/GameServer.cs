// Stand-in for the game's server (the .php pages that src/ requests with WWW).
// A plain HTTP server on 127.0.0.1 (HttpListener, a free port) that answers each page by its
// file name, in the text format its caller in src/ parses, from data kept in memory: logins,
// the three rankings, PvP info, points and ranks, PvP reward claims, coupons (read from the
// embedded data file coupons.txt) and the store version (env GAME_STORE_VERSION, default 89).
// A few computer opponents are seeded so that a first player has someone to meet in PvP.
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

public class GameServer : IDisposable
{
    const int ListSize = 10;         // rows in each ranking list (TabControler4, pvp_infoButton)
    const int TopDegree = 16;        // PvpScene shows the level marks of degrees 1..16
    const int PointsPerDegree = 100; // degree d starts at (d - 1) * 100 points

    // Computer opponents: id, pvp point, money, archer level, arrow level,
    // hp, def, attack speed, avoid, pass, attack, pet1, pet2.
    static readonly string[] Seeds =
    {
        "cpu_rookie,0,1000,1,1,500,0,1,0,0,0,0,0",
        "cpu_scout,150,50000,5,5,1500,50,1,2,50,100,0,0",
        "cpu_hunter,450,2000000,20,15,6000,400,0.9,8,400,900,1,0",
        "cpu_ranger,950,80000000,40,30,21500,2100,0.8,18,2100,4650,3,0",
        "cpu_master,1600,900000000,80,60,80500,8000,0.6,60,8000,12000,10,2",
    };

    readonly object gate = new object();
    readonly Dictionary<string, string> logins = new Dictionary<string, string>(); // id -> address
    readonly Ranking money = new Ranking(), archerLv = new Ranking(), arrowLv = new Ranking();
    readonly Dictionary<string, PvpPlayer> pvp = new Dictionary<string, PvpPlayer>();
    readonly Dictionary<string, Coupon> coupons;
    long seq; // order of arrival: breaks ties in the rankings (earlier first)

    HttpListener listener = null!;
    public string BaseUrl { get; private set; } = "";

    GameServer()
    {
        coupons = LoadCoupons();
        foreach (string line in Seeds)
        {
            string[] f = line.Split(',');
            string id = f[0];
            logins[id] = "";
            money.Set(id, long.Parse(f[2]), ++seq);
            archerLv.Set(id, long.Parse(f[3]), seq);
            arrowLv.Set(id, long.Parse(f[4]), seq);
            pvp[id] = new PvpPlayer
            {
                Point = int.Parse(f[1]), Seq = seq, Hp = int.Parse(f[5]), Def = int.Parse(f[6]),
                Speed = float.Parse(f[7], CultureInfo.InvariantCulture), Avoid = int.Parse(f[8]),
                Pass = int.Parse(f[9]), Attack = int.Parse(f[10]), Pet1 = int.Parse(f[11]), Pet2 = int.Parse(f[12]),
            };
        }
    }

    /// <summary>Binds 127.0.0.1 on a free port and serves in the background.</summary>
    public static GameServer Start()
    {
        var server = new GameServer();
        int port = FreePort();
        server.listener = new HttpListener();
        server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.listener.Start();
        server.BaseUrl = "http://127.0.0.1:" + port;
        new Thread(server.Serve) { IsBackground = true, Name = "GameServer" }.Start();
        return server;
    }

    public void Dispose()
    {
        try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
    }

    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return; // stopped
            }
            ThreadPool.QueueUserWorkItem(_ => Answer(context));
        }
    }

    void Answer(HttpListenerContext context)
    {
        int status = 200;
        string body;
        try
        {
            string raw = context.Request.RawUrl ?? "/";
            int mark = raw.IndexOf('?');
            string path = mark < 0 ? raw : raw.Substring(0, mark);
            NameValueCollection query = HttpUtility.ParseQueryString(mark < 0 ? "" : raw.Substring(mark + 1));
            string page = path.Substring(path.LastIndexOf('/') + 1);
            string? reply;
            lock (gate) reply = Reply(page, query);
            if (reply == null) { status = 404; body = "not found: " + page; }
            else body = reply;
        }
        catch (Exception e)
        {
            status = 500;
            body = e.Message;
        }
        try
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
        catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException)
        {
            // the client went away
        }
    }

    string? Reply(string page, NameValueCollection q)
    {
        string id = q["id"] ?? "";
        switch (page)
        {
            case "archer_chk_store_version.php": return StoreVersion();
            case "allow_login.php": return Login(id, q["_address"] ?? "");
            case "archer_allow_rank_insert.php": return RankInsert(money, id, q["money"], q["Key"]);
            case "allow_rank_select.php": return RankList(money);
            case "allow_my_rank_select.php": return MyRank(money, id);
            case "archer_allow_rank_insert2.php": return RankInsert(archerLv, id, q["archer_lv"], q["Key"]);
            case "allow_rank_select2.php": return RankList(archerLv);
            case "allow_my_rank_select2.php": return MyRank(archerLv, id);
            case "archer_allow_rank_insert3.php": return RankInsert(arrowLv, id, q["allow_lv"], q["Key"]);
            case "allow_rank_select3.php": return RankList(arrowLv);
            case "allow_my_rank_select3.php": return MyRank(arrowLv, id);
            case "archer_coupon_n_select.php": return CouponSelect(q["couponID"] ?? "");
            case "archer_coupon_use_n.php": return CouponUse(q["couponID"] ?? "");
            case "allow_rank_myPvpInfo.php": return MyPvpInfo(id);
            case "archer_allow_rank_enemyPvpInfo5.php": return EnemyPvpInfo(id, q["pvp_degree"], q["Key"]);
            case "archer_allow_rank_myPvpInfoSetInsert3.php":
            case "archer_allow_rank_myPvpInfoSetInsert4.php": return PvpInsert(id, q);
            case "archer_pvp_rank_select.php": return PvpRankList();
            case "archer_pvp_my_rank_select.php": return PvpMyRank(id);
            case "archer_pvp_get_reward.php": return PvpReward(id);
            default: return null;
        }
    }

    // ---- store version and login ----

    static string StoreVersion()
    {
        string? setting = Environment.GetEnvironmentVariable("GAME_STORE_VERSION");
        return int.TryParse(setting, out int version) ? version.ToString(CultureInfo.InvariantCulture) : "89";
    }

    /// <summary>"false": the name was free and is now recorded; "true": taken; "error": unusable.</summary>
    string Login(string id, string address)
    {
        if (!UsableId(id)) return "error";
        if (logins.ContainsKey(id)) return "true";
        logins[id] = address;
        return "false";
    }

    // A name must fit in the comma and line formats of the replies.
    static bool UsableId(string id) =>
        id.Trim().Length > 0 && id.IndexOfAny(new[] { ',', '\n', '\r' }) < 0;

    // The callers sign what they send: Key = hex MD5 of id + value (buttonClick.getMD5).
    static bool KeyOk(string? key, string signed) =>
        string.Equals(key, Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(signed))),
            StringComparison.OrdinalIgnoreCase);

    // ---- rankings: money, archer level, arrow level ----

    string RankInsert(Ranking ranking, string id, string? value, string? key)
    {
        if (!UsableId(id) || !long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long v)
            || !KeyOk(key, id + value))
            return "false";
        ranking.Set(id, v, ++seq);
        return "true";
    }

    static string RankList(Ranking ranking) =>
        string.Join("\n", ranking.Ordered().Take(ListSize).Select((r, i) => (i + 1) + "," + r.Id + "," + r.Value));

    /// <summary>"rank,id,value"; empty when the id has no entry (the caller then leaves its texts).</summary>
    static string MyRank(Ranking ranking, string id)
    {
        var rows = ranking.Ordered();
        int i = rows.FindIndex(r => r.Id == id);
        return i < 0 ? "" : (i + 1) + "," + id + "," + rows[i].Value;
    }

    // ---- coupons ----

    string CouponSelect(string code)
    {
        if (!coupons.TryGetValue(code, out Coupon? c)) return "false";
        if (c.Used) return "used";
        return c.UserId + "," + c.Message + "," + c.Contents + "," + c.Amount;
    }

    string CouponUse(string code)
    {
        if (!coupons.TryGetValue(code, out Coupon? c)) return "false";
        if (c.Used) return "used";
        c.Used = true;
        return "true";
    }

    /// <summary>coupons.txt, embedded in the assembly: "code,userID,message,contents,amount" lines.</summary>
    static Dictionary<string, Coupon> LoadCoupons()
    {
        var assembly = typeof(GameServer).Assembly;
        string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("coupons.txt"))
            ?? throw new InvalidOperationException("coupons.txt is not embedded in " + assembly.GetName().Name);
        var result = new Dictionary<string, Coupon>(StringComparer.OrdinalIgnoreCase);
        using var reader = new StreamReader(assembly.GetManifestResourceStream(resource)!, Encoding.UTF8);
        for (string? line = reader.ReadLine(); line != null; line = reader.ReadLine())
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            string[] f = line.Split(',');
            result[f[0].Trim()] = new Coupon { UserId = f[1].Trim(), Message = f[2].Trim(), Contents = f[3].Trim(), Amount = f[4].Trim() };
        }
        return result;
    }

    // ---- PvP ----

    static int Degree(int point) => Math.Clamp(point / PointsPerDegree + 1, 1, TopDegree);

    // Players by point, highest first; equal points: who got there first.
    List<KeyValuePair<string, PvpPlayer>> PvpOrder() =>
        pvp.OrderByDescending(p => p.Value.Point).ThenBy(p => p.Value.Seq).ToList();

    // 1-based place; a player not yet stored counts as degree 1, 0 points, after everyone.
    int PvpRank(List<KeyValuePair<string, PvpPlayer>> order, string id)
    {
        int i = order.FindIndex(p => p.Key == id);
        return i < 0 ? order.Count + 1 : i + 1;
    }

    /// <summary>"degree,point,rank".</summary>
    string MyPvpInfo(string id)
    {
        if (!UsableId(id)) return "";
        var order = PvpOrder();
        int point = pvp.TryGetValue(id, out PvpPlayer? me) ? me.Point : 0;
        return Degree(point) + "," + point + "," + PvpRank(order, id);
    }

    /// <summary>An opponent from the other stored players whose degree is nearest to pvp_degree
    /// (chosen at random among equally near): the 14 fields PvpScene.get_enemyInfo reads.</summary>
    string EnemyPvpInfo(string id, string? degreeText, string? key)
    {
        if (!int.TryParse(degreeText, out int degree) || !KeyOk(key, id + degreeText)) return "false";
        var order = PvpOrder();
        var others = order.Select((p, i) => (Id: p.Key, P: p.Value, Rank: i + 1)).Where(o => o.Id != id).ToList();
        if (others.Count == 0) return "false";
        int nearest = others.Min(o => Math.Abs(Degree(o.P.Point) - degree));
        var near = others.Where(o => Math.Abs(Degree(o.P.Point) - degree) == nearest).ToList();
        var e = near[Random.Shared.Next(near.Count)];
        long archer = archerLv.TryGet(e.Id, out long a) ? a : 1;
        long arrow = arrowLv.TryGet(e.Id, out long w) ? w : 1;
        PvpPlayer p = e.P;
        return string.Join(",", e.Id, Degree(p.Point), p.Point, e.Rank, p.Hp, archer, arrow, p.Def,
            p.Speed.ToString(CultureInfo.InvariantCulture), p.Avoid, p.Pass, p.Attack, p.Pet1, p.Pet2);
    }

    /// <summary>Stores the uploaded point (not below 0; the degree follows it) and the stats that
    /// were sent; a stat left out keeps its stored value. Answers the number of PvP players.</summary>
    string PvpInsert(string id, NameValueCollection q)
    {
        string? pointText = q["pvp_point"];
        if (!UsableId(id) || !int.TryParse(pointText, out int point) || !KeyOk(q["Key"], id + pointText))
            return "false";
        point = Math.Max(0, point);
        if (!pvp.TryGetValue(id, out PvpPlayer? p))
            pvp[id] = p = new PvpPlayer { Point = point, Seq = ++seq };
        else if (p.Point != point)
        {
            p.Point = point;
            p.Seq = ++seq;
        }
        p.Hp = Stat(q, "hp_max", p.Hp);
        p.Def = Stat(q, "def_max", p.Def);
        p.Avoid = Stat(q, "pvp_avoid", p.Avoid);
        p.Pass = Stat(q, "pvp_pass", p.Pass);
        p.Attack = Stat(q, "pvp_attack", p.Attack);
        p.Pet1 = Stat(q, "pet1_lv", p.Pet1);
        p.Pet2 = Stat(q, "pet2_lv", p.Pet2);
        if (float.TryParse(q["speed_attack"], NumberStyles.Float, CultureInfo.InvariantCulture, out float speed))
            p.Speed = speed;
        return pvp.Count.ToString(CultureInfo.InvariantCulture);
    }

    static int Stat(NameValueCollection q, string name, int stored) =>
        int.TryParse(q[name], NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : stored;

    /// <summary>Lines "no,id,mark,point", mark being the degree.</summary>
    string PvpRankList() =>
        string.Join("\n", PvpOrder().Take(ListSize).Select((p, i) => (i + 1) + "," + p.Key + "," + Degree(p.Value.Point) + "," + p.Value.Point));

    /// <summary>"no,id,mark,point" of one player.</summary>
    string PvpMyRank(string id)
    {
        if (!UsableId(id)) return "";
        int point = pvp.TryGetValue(id, out PvpPlayer? p) ? p.Point : 0;
        return PvpRank(PvpOrder(), id) + "," + id + "," + Degree(point) + "," + point;
    }

    /// <summary>"claimed,rewardRank,rewardId": rewardRank is the place when in the top 3 (else 0),
    /// rewardId the degree. Claimed once per player: later calls answer "true" first.
    /// A player with no PvP record has nothing to claim: "false,0,0".</summary>
    string PvpReward(string id)
    {
        if (!pvp.TryGetValue(id, out PvpPlayer? p)) return "false,0,0";
        int rank = PvpRank(PvpOrder(), id);
        string answer = (p.RewardClaimed ? "true" : "false") + "," + (rank <= 3 ? rank : 0) + "," + Degree(p.Point);
        p.RewardClaimed = true;
        return answer;
    }

    // ---- records ----

    sealed class Ranking
    {
        readonly Dictionary<string, (long Value, long Seq)> rows = new Dictionary<string, (long, long)>();

        // Keeps the latest value per id; the arrival order changes only when the value does.
        public void Set(string id, long value, long seq)
        {
            if (!rows.TryGetValue(id, out var old) || old.Value != value) rows[id] = (value, seq);
        }

        public bool TryGet(string id, out long value)
        {
            bool found = rows.TryGetValue(id, out var row);
            value = row.Value;
            return found;
        }

        public List<(string Id, long Value)> Ordered() =>
            rows.OrderByDescending(r => r.Value.Value).ThenBy(r => r.Value.Seq).Select(r => (r.Key, r.Value.Value)).ToList();
    }

    sealed class PvpPlayer
    {
        public int Point, Hp, Def, Avoid, Pass, Attack, Pet1, Pet2;
        public float Speed = 1;
        public long Seq;
        public bool RewardClaimed;
    }

    sealed class Coupon
    {
        public string UserId = "", Message = "", Contents = "", Amount = "";
        public bool Used;
    }
}
