/*
 * Maps one model row. It holds resource paths for the model, the dead material and two base
 * textures, plus a delay, an audio ID and a bullet ID. It does not override PostImportData.
 */
namespace com.bribevex.Common
{
    public class TableTemplateModel : TableTemplateBase
    {
        public string ModelResourcePath;
        public string DeadMatPath;
        public float DeadMatDelayTime;
        public int ModelAudioId;
        public int BulletId;
        public string BaseTexturePath;
        public string BaseLowTexturePath;

        public TableTemplateModel(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // The first column after the base ones is passed over, so the model resource path
            // comes from the second.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref ModelResourcePath);
            s.Parse(LineIndex, ref DeadMatPath);
            s.Parse(LineIndex, ref DeadMatDelayTime);
            s.Parse(LineIndex, ref ModelAudioId);
            s.Parse(LineIndex, ref BulletId);
            s.Parse(LineIndex, ref BaseTexturePath);
            s.Parse(LineIndex, ref BaseLowTexturePath);
        }
    }
}
