/*
 * Maps one row of the channel table. After the base columns, nine columns are read in call order:
 * the channel ID string, two names, an ID, a value and four URIs. The channel ID string is
 * returned both as the enum name and as the comment required by ITableTemplateEnum.
 */
namespace com.bribevex.Common
{
    public class TableTemplateChannel : TableTemplateBase, ITableTemplateEnum
    {
        private string _channelIdString;
        public string ChannelChineseName;
        public string ChannelEnglishName;
        public string YiJieChannelID;
        public string FValue;
        public string PatchVersionDownloadURI;
        public string AfficheDownloadURI;
        public string ServerListDownloadURI;
        public string LogUploadURI;

        public TableTemplateChannel(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // Read first after the base columns. It is kept private and reached only through
            // EnumString and Comment.
            s.Parse(LineIndex, ref this._channelIdString);
            s.Parse(LineIndex, ref this.ChannelChineseName);
            s.Parse(LineIndex, ref this.ChannelEnglishName);
            s.Parse(LineIndex, ref this.YiJieChannelID);
            s.Parse(LineIndex, ref this.FValue);
            s.Parse(LineIndex, ref this.PatchVersionDownloadURI);
            s.Parse(LineIndex, ref this.AfficheDownloadURI);
            s.Parse(LineIndex, ref this.ServerListDownloadURI);
            s.Parse(LineIndex, ref this.LogUploadURI);
        }

        public string EnumString { get { return _channelIdString; } }
        public string Comment { get { return _channelIdString; } }
    }
}
