// Stand-in for the game's HTTP server: the players' red-packet balances, withdrawals and phone activity, kept in DIR/state.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace RedPacketServer
{
    public sealed class DrawRecord
    {
        public string OrderId { get; set; }
        public long CreateTime { get; set; }
        public int Amount { get; set; }
    }

    public sealed class Player
    {
        // The client's request id (device id + "-" + package) and the short id the client uses as playerId/redPackId.
        public string RequestId { get; set; }
        public int Number { get; set; }
        [System.Text.Json.Serialization.JsonIgnore]
        public string Id { get { return Number.ToString(); } }

        // Red packets: balance in cents, a packet waiting to be opened, packets given on PacketDay.
        public int Balance { get; set; }
        public bool Pending { get; set; }
        public string PacketDay { get; set; }
        public int PacketsToday { get; set; }
        public List<DrawRecord> Draws { get; set; } = new List<DrawRecord>();

        // Phone activity: 7-day sign strip, lucky draws on DrawDay, chips.
        public int SignDay { get; set; }
        public long SignMs { get; set; }
        public string DrawDay { get; set; }
        public int DrawCount { get; set; }
        public int RedPackChip { get; set; }
        public int PhoneChip { get; set; }
    }

    public sealed class Store
    {
        // Packets a player can get a day.
        public const int MaxPacketsPerDay = 20;
        // The withdrawal minimum, in cents.
        public const int MinDraw = 3000;
        // A withdrawal is "completed" (审核完成) this long after it was made.
        public const long ReviewMs = 24L * 3600 * 1000;
        // Phone chips for sign day 1..7 (the client's table phone_sign, column Num).
        public static readonly int[] SignRewards = { 1, 1, 2, 2, 3, 3, 5 };
        // The lucky-draw wheel (the client's table phone_draw_show); pos is the 0-based slot.
        public static readonly (string Type, int Num)[] DrawSlots =
        {
            ("PHONE_CHIP", 1), ("RED_PACK_CHIP", 1), ("GOLD", 200), ("PHONE_CHIP", 3), ("RED_PACK_CHIP", 3), ("GOLD", 500)
        };
        public const int MaxPhoneDrawsPerDay = 5;

        private readonly string _file;
        private readonly Random _random = new Random();
        private State _state;

        private sealed class State
        {
            public int NextNumber { get; set; } = 10001;
            public int NextOrder { get; set; } = 1;
            public List<Player> Players { get; set; } = new List<Player>();
        }

        public Store(string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            _file = Path.Combine(dataDir, "state.json");
            _state = File.Exists(_file) ? JsonSerializer.Deserialize<State>(File.ReadAllText(_file)) : new State();
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        // The day of a time in the server's local time zone (the client counts days in its local time too).
        private static string Day(long ms)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(ms).ToLocalTime().ToString("yyyy-MM-dd");
        }

        public Player Find(string id)
        {
            return _state.Players.Find(p => p.Id == id);
        }

        public Player GetOrCreate(string requestId)
        {
            Player player = _state.Players.Find(p => p.RequestId == requestId);
            if (player == null)
            {
                player = new Player { RequestId = requestId, Number = _state.NextNumber++ };
                _state.Players.Add(player);
                Save();
            }
            return player;
        }

        // A packet appears when none is waiting and the day's count is not used up.
        public bool Rand(Player player, bool allowed)
        {
            string today = Day(Now());
            if (player.PacketDay != today)
            {
                player.PacketDay = today;
                player.PacketsToday = 0;
            }
            if (!player.Pending && allowed && player.PacketsToday < MaxPacketsPerDay)
            {
                player.Pending = true;
                player.PacketsToday++;
                Save();
            }
            return player.Pending;
        }

        // Opens the waiting packet: a tenth of what is still missing to the withdrawal minimum, at least 1 cent; 0 if none waits.
        public int Gain(Player player)
        {
            if (!player.Pending)
            {
                return 0;
            }
            int amount = Math.Max(1, (MinDraw - player.Balance) / 10);
            player.Balance += amount;
            player.Pending = false;
            Save();
            return amount;
        }

        // Refused (null) below the minimum, above the balance, with an empty name or account, or a phone number not of 11 digits.
        public DrawRecord Draw(Player player, long amount, string account, string name, string phone)
        {
            if (amount <= 0 || amount < MinDraw || amount > player.Balance || account.Trim() == "" || name.Trim() == ""
                || phone.Length != 11 || !long.TryParse(phone, out _))
            {
                return null;
            }
            long now = Now();
            var record = new DrawRecord
            {
                OrderId = DateTimeOffset.FromUnixTimeMilliseconds(now).ToLocalTime().ToString("yyyyMMddHHmmss") + _state.NextOrder++.ToString("D6"),
                CreateTime = now,
                Amount = (int)amount
            };
            player.Balance -= record.Amount;
            player.Draws.Add(record);
            Save();
            return record;
        }

        public bool IsCompleted(DrawRecord record)
        {
            return Now() - record.CreateTime >= ReviewMs;
        }

        public void RollDay(Player player)
        {
            string today = Day(Now());
            if (player.DrawDay != today)
            {
                player.DrawDay = today;
                player.DrawCount = 0;
                Save();
            }
        }

        // Signs today: the next day of the 7-day strip; -1 if already signed today.
        public int Sign(Player player)
        {
            long now = Now();
            if (player.SignMs != 0 && Day(player.SignMs) == Day(now))
            {
                return -1;
            }
            player.SignDay = player.SignDay % SignRewards.Length + 1;
            player.SignMs = now;
            int reward = SignRewards[player.SignDay - 1];
            player.PhoneChip += reward;
            Save();
            return reward;
        }

        // One turn of the wheel (a random slot); -1 when today's draws are used up. Chips are credited, gold is the client's.
        public int PhoneDraw(Player player)
        {
            RollDay(player);
            if (player.DrawCount >= MaxPhoneDrawsPerDay)
            {
                return -1;
            }
            int pos = _random.Next(DrawSlots.Length);
            player.DrawCount++;
            if (DrawSlots[pos].Type == "PHONE_CHIP")
            {
                player.PhoneChip += DrawSlots[pos].Num;
            }
            else if (DrawSlots[pos].Type == "RED_PACK_CHIP")
            {
                player.RedPackChip += DrawSlots[pos].Num;
            }
            Save();
            return pos;
        }

        private void Save()
        {
            string temp = _file + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(_state, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(temp, _file, true);
        }
    }
}
