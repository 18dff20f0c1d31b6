/*
 * Template for one animation table row that reads an animation enum string, an audio type and a
 * stop flag. The animation string serves as both its enum string and its comment.
 */
using com.bribevex.Context.Config;
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateAnimation : TableTemplateBase, ITableTemplateEnum
    {
        public TableTemplateAnimation(int lineIndex) : base(lineIndex)
        {
        }

        private string _animationString;
        public TableTemplateModelAudio.AudioType AudioType;

        private int _stopPlayWhenAnimationStop;

        public bool StopPlayWhenAnimationStop
        {
            // The flag is stored as an int; any nonzero value, such as 1 or -1, reads as true, and
            // 0 reads as false.
            get { return _stopPlayWhenAnimationStop != 0; }
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref _animationString);
            s.Parse(LineIndex, ref AudioType, TypeUtils.GetEnumInvalid<TableTemplateModelAudio.AudioType>());
            s.Parse(LineIndex, ref _stopPlayWhenAnimationStop);
        }

        public string EnumString
        {
            get { return _animationString; }
        }

        public string Comment
        {
            get { return _animationString; }
        }
    }
}
