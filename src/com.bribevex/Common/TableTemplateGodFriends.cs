/*
 * Template for one god friends row, plus static lookups built from all such rows. MapData reads a
 * type key, text ids for the type name, person name and description, and two pairs of speech text
 * id and audio id. ProcessingData groups the rows by Type and flattens them into
 * GodFriendsTemplates. It pads each group with -1 to a multiple of MaxPerLine and records where
 * each group starts. It reads from the data manager, so it runs after the tables are loaded.
 */
using System.Collections.Generic;
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateGodFriends : TableTemplateBase
    {
        public string Type;
        public int TypeNameId;
        public string RenWu;
        public int RenWuNameId;
        public int RenWuDescId;

        public static readonly List<int> GodFriendsTemplates = new List<int>();
        public static readonly Dictionary<string, List<TableTemplateGodFriends>> GodFriendsDic = new Dictionary<string, List<TableTemplateGodFriends>>();
        public static readonly Dictionary<string, int> GodFriendsTypeShowTitleIndexDic = new Dictionary<string, int>();

        /// <summary>
        /// Number of speech entries per row; the two arrays below are sized by it, and MapData
        /// reads exactly this many pairs.
        /// </summary>
        private const int MaxSayCount = 2;
        /// <summary>
        /// Number of slots per line in the flattened list; each group is padded to a multiple of
        /// this.
        /// </summary>
        private const int MaxPerLine = 3;
        public string TypeName
        {
            get
            {
                return LanguageManager.ToContent(TypeNameId);
            }
        }

        public string RenWuName
        {
            get
            {
                return LanguageManager.ToContent(RenWuNameId);
            }
        }

        public string RenWuDesc
        {
            get
            {
                return LanguageManager.ToContent(RenWuDescId);
            }
        }

        public int[] SaySomemthingId = new int[MaxSayCount];

        public AudioId[] SaySomemthingAudionId = new AudioId[MaxSayCount];
        public TableTemplateGodFriends(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref Type);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref TypeNameId);
            s.Parse(LineIndex, ref RenWu);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref RenWuNameId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref RenWuDescId);
            // A skipped column comes before each speech pair.
            for (int i = 0; i < MaxSayCount; i++)
            {
                s.SkipField(LineIndex);
                s.Parse(LineIndex, ref SaySomemthingId[i]);
                s.Parse(LineIndex, ref SaySomemthingAudionId[i], TypeUtils.GetEnumInvalid<AudioId>());
            }
        }

        public override void PostImportData()
        {
        }

        public static void ProcessingData()
        {
            // All three collections are cleared first, so calling this again rebuilds them instead
            // of adding to old data.
            GodFriendsDic.Clear();
            GodFriendsTemplates.Clear();
            GodFriendsTypeShowTitleIndexDic.Clear();
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateGodFriends>(
                template =>
                {
                    if (!GodFriendsDic.ContainsKey(template.Type))
                    {
                        GodFriendsDic.Add(template.Type, new List<TableTemplateGodFriends>());
                    }

                    GodFriendsDic[template.Type].Add(template);
                });

            foreach (var godFriendsKv in GodFriendsDic)
            {
                if (!GodFriendsTypeShowTitleIndexDic.ContainsKey(godFriendsKv.Key))
                {
                    // Records the index where this type's group starts, which is the current
                    // length of the flattened list.
                    GodFriendsTypeShowTitleIndexDic.Add(godFriendsKv.Key, GodFriendsTemplates.Count);
                }
                var friendsList = godFriendsKv.Value;
                foreach (var tableFriends in friendsList)
                {
                    GodFriendsTemplates.Add(tableFriends.TemplateId);
                }

                // For a group of 4, 4 % 3 = 1 gives sub = 2, so two -1 entries make 6 slots. For a
                // group of 3, sub = 3 fails the check and nothing is added. This keeps every
                // group's start index a multiple of 3.
                int sub = MaxPerLine - friendsList.Count % MaxPerLine;
                if (sub < MaxPerLine)
                {
                    for (int i = 0; i < sub; i++)
                    {
                        GodFriendsTemplates.Add(-1);
                    }
                }
            }
        }
    }
}
