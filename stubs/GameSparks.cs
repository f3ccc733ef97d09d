// Stand-in for the GameSparks game server: not the service, a small in-memory server with only the
// requests the game sends. Players and leaderboards are kept in one file in the save folder, so a
// second start knows the first one's; who is signed in lasts for one run. Replies come on a later
// frame of the engine stand-in, never inside Send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameSparks.Api.Responses;
using GameSparks.Core;
using Newtonsoft.Json;

namespace GameSparks { internal static class Namespace { } }
namespace GameSparks.Api { internal static class Namespace { } }
namespace GameSparks.Api.Messages { internal static class Namespace { } }
namespace GameSparks.RT { internal static class Namespace { } }

namespace GameSparks.Core
{
    public class GSData
    {
        internal readonly Dictionary<string, object> values;
        public GSData(Dictionary<string, object> values = null) { this.values = values ?? new Dictionary<string, object>(); }
        public int? GetInt(string name) => values.TryGetValue(name, out var v) ? Convert.ToInt32(v) : (int?)null;
        public long? GetLong(string name) => values.TryGetValue(name, out var v) ? Convert.ToInt64(v) : (long?)null;
        public GSData GetGSData(string name) => values.TryGetValue(name, out var v) ? v as GSData : null;
    }

    /// <summary>The server's state and rules.</summary>
    public static class GS
    {
        /// <summary>The latest version of the app that the "update" event answers.</summary>
        public static int latestVersion = 1;
        /// <summary>The server's clock; the machine's UTC time unless set.</summary>
        public static DateTime? clock;
        static DateTime Now => clock ?? DateTime.UtcNow;
        internal static string signedIn;

        internal class Player { public string displayName, password; public long gB; }
        internal class Entry { public string user; public Dictionary<string, object> data; public long order; }
        internal class Store
        {
            public Dictionary<string, Player> players = new Dictionary<string, Player>();
            public Dictionary<string, List<Entry>> boards = new Dictionary<string, List<Entry>>();
            public long posts;
        }

        /// <summary>Which boards an event posts to, the attribute they are ranked by, and whether a board
        /// keeps a player's highest post (else the latest). {0} is the server's UTC date.</summary>
        static readonly Dictionary<string, (string by, bool highest, string[] boards)> boardRules = new Dictionary<string, (string, bool, string[])>
        {
            ["c"] = ("p", true, new[] { "en1", "en", "day1.day.{0}", "day.day.{0}" }),
            ["bas"] = ("bp", false, new[] { "basLed1" }),
            ["msg"] = ("led", false, new[] { "msgled1" }),
        };

        static string File => Path.Combine(UnityEngine.Application.persistentDataPath, "gamesparks-server.json");

        internal static Store Load() => System.IO.File.Exists(File) ? JsonConvert.DeserializeObject<Store>(System.IO.File.ReadAllText(File)) : new Store();
        internal static void Save(Store store) { System.IO.File.WriteAllText(File, JsonConvert.SerializeObject(store)); }

        internal static long Day => (long)Math.Floor((Now - new DateTime(1970, 1, 1)).TotalDays);

        /// <summary>Runs an event for the signed-in player; false while nobody is signed in.</summary>
        internal static bool LogEvent(string key, Dictionary<string, object> attributes, GSData scriptData)
        {
            if (signedIn == null) return false;
            if (key == "dene" || key == "dene2") scriptData.values["g"] = Day;
            if (key == "update") scriptData.values["updt"] = latestVersion;
            // Any key other than the event keys named on this line and those in boardRules
            // succeeds with nothing stored, where GameSparks answers an event key it has no
            // definition for with an error.
            if (!boardRules.ContainsKey(key) && key != "gunBir") return true;
            var store = Load();
            if (boardRules.TryGetValue(key, out var rule))
                foreach (var code in rule.boards)
                {
                    string board = string.Format(code, Now.ToString("yyyyMMdd"));
                    if (!store.boards.TryGetValue(board, out var entries)) store.boards[board] = entries = new List<Entry>();
                    var old = entries.FirstOrDefault(e => e.user == signedIn);
                    if (old != null && rule.highest && Convert.ToDouble(old.data[rule.by]) >= Convert.ToDouble(attributes[rule.by])) continue;
                    entries.Remove(old);
                    entries.Add(new Entry { user = signedIn, data = new Dictionary<string, object>(attributes), order = store.posts++ });
                    entries.Sort((a, b) =>
                    {
                        int c = Convert.ToDouble(b.data[rule.by]).CompareTo(Convert.ToDouble(a.data[rule.by]));
                        return c != 0 ? c : a.order.CompareTo(b.order);
                    });
                }
            else store.players[signedIn].gB = Convert.ToInt64(attributes["gB"]);
            Save(store);
            return true;
        }

        internal static List<Entry> Board(string code) => Load().boards.TryGetValue(code, out var entries) ? entries : new List<Entry>();
    }
}

namespace GameSparks.Api.Responses
{
    public class GSResponse
    {
        /// <summary>
        /// A failed reply carries only this flag, with no reason, whereas GameSparks replies also
        /// carry an Errors object naming what went wrong, such as a taken user name.
        /// </summary>
        public bool HasErrors { get; internal set; }
    }

    public class RegistrationResponse : GSResponse { }
    public class AuthenticationResponse : GSResponse { }

    public class LogEventResponse : GSResponse
    {
        public GSData ScriptData { get; } = new GSData();
    }

    public class LeaderboardDataResponse : GSResponse
    {
        public class _LeaderboardData
        {
            public long? Rank { get; internal set; }
            public string UserName { get; internal set; }
            public Dictionary<string, object> JSONData { get; internal set; }
            public long? GetNumberValue(string name) => JSONData.TryGetValue(name, out var v) ? Convert.ToInt64(v) : (long?)null;
        }

        public List<_LeaderboardData> Data { get; } = new List<_LeaderboardData>();
    }

    public class GetLeaderboardEntriesResponse : GSResponse
    {
        public GSData BaseData { get; } = new GSData();
    }
}

namespace GameSparks.Api.Requests
{
    public abstract class GSRequest<TResponse> where TResponse : GSResponse, new()
    {
        /// <summary>Fills the reply; false makes it an error.</summary>
        internal abstract bool Run(TResponse response);

        public void Send(Action<TResponse> callback)
        {
            UnityEngine.Engine.Later(() =>
            {
                var response = new TResponse();
                response.HasErrors = !Run(response);
                callback?.Invoke(response);
            });
        }
    }

    public class RegistrationRequest : GSRequest<RegistrationResponse>
    {
        string displayName, userName, password;
        public RegistrationRequest SetDisplayName(string value) { displayName = value; return this; }
        public RegistrationRequest SetUserName(string value) { userName = value; return this; }
        public RegistrationRequest SetPassword(string value) { password = value; return this; }

        internal override bool Run(RegistrationResponse response)
        {
            var store = GS.Load();
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) || store.players.ContainsKey(userName)) return false;
            store.players[userName] = new GS.Player { displayName = displayName, password = password };
            GS.Save(store);
            GS.signedIn = userName;
            return true;
        }
    }

    public class AuthenticationRequest : GSRequest<AuthenticationResponse>
    {
        string userName, password;
        public AuthenticationRequest SetUserName(string value) { userName = value; return this; }
        public AuthenticationRequest SetPassword(string value) { password = value; return this; }

        internal override bool Run(AuthenticationResponse response)
        {
            if (userName == null || !GS.Load().players.TryGetValue(userName, out var player) || player.password != password) return false;
            GS.signedIn = userName;
            return true;
        }
    }

    public class LogEventRequest : GSRequest<LogEventResponse>
    {
        string key;
        readonly Dictionary<string, object> attributes = new Dictionary<string, object>();
        public LogEventRequest SetEventKey(string value) { key = value; return this; }
        public LogEventRequest SetEventAttribute(string name, long value) { attributes[name] = value; return this; }
        public LogEventRequest SetEventAttribute(string name, string value) { attributes[name] = value; return this; }

        internal override bool Run(LogEventResponse response) => GS.LogEvent(key, attributes, response.ScriptData);
    }

    public class LeaderboardDataRequest : GSRequest<LeaderboardDataResponse>
    {
        string board;
        int count;
        public LeaderboardDataRequest SetLeaderboardShortCode(string value) { board = value; return this; }
        public LeaderboardDataRequest SetEntryCount(long value) { count = (int)value; return this; }

        internal override bool Run(LeaderboardDataResponse response)
        {
            // A short code that names no board gives an empty list and no error here, where
            // GameSparks reports an unknown leaderboard short code as an error.
            var entries = GS.Board(board);
            for (int i = 0; i < Math.Min(count, entries.Count); i++)
                response.Data.Add(new LeaderboardDataResponse._LeaderboardData { Rank = i + 1, UserName = entries[i].user, JSONData = entries[i].data });
            return true;
        }
    }

    public class GetLeaderboardEntriesRequest : GSRequest<GetLeaderboardEntriesResponse>
    {
        List<string> boards = new List<string>();
        public GetLeaderboardEntriesRequest SetLeaderboards(List<string> value) { boards = value; return this; }

        internal override bool Run(GetLeaderboardEntriesResponse response)
        {
            // A board where the player has no entry is left out of the reply.
            foreach (var board in boards)
            {
                int index = GS.Board(board).FindIndex(e => e.user == GS.signedIn);
                // Each board's entry holds only the rank here, while GameSparks also returns the
                // player's name and the values posted with the entry.
                if (index >= 0) response.BaseData.values[board] = new GSData(new Dictionary<string, object> { ["rank"] = (long)index + 1 });
            }
            return true;
        }
    }
}
