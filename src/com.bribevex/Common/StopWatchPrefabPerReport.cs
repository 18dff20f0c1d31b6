/*
 * Holds timing figures and atlas names for one prefab load and renders them either as a readable
 * log line or as a tab-separated row that follows the GetFileHead header.
 */
using System.Collections.Generic;

namespace com.bribevex.Common
{
	public class StopWatchPrefabPerReport
	{
		public string GameObjectName;
		public long InstiateTime;
		public long UiInjectTime;
		public long CreateUIviewTime;
		public long ShowUiTime;
		public long InitAfterShowTime;

		/// <summary>
		/// AtlasCount is set independently of AtliasNameList.Count; nothing here keeps the two in
		/// step.
		/// </summary>
		public int AtlasCount;
		public List<string> AtliasNameList = new List<string>();
		public bool IsFull;
		public string GetLog()
		{
			string result = string.Empty;

			foreach (var str in AtliasNameList)
			{
				// Each atlas name gets a "+++" prefix, so the result starts with the separator,
				// and it stays empty when the list is empty.
				result = result + "+++" + str;
			}

			return "预设体名字[ " + GameObjectName + " ]，实例化时间[ " + InstiateTime + " ]，反射时间[ " + UiInjectTime
			       + " ]，createUIview时间[ " + CreateUIviewTime
			       + " ]，showUI时间[ " + ShowUiTime + " ]，InitAfter时间[ " + InitAfterShowTime + " ]，图集个数个数[ " +
			       AtlasCount + "],所包含所有图集的名字" + result;
		}

		public static string GetFileHead()
		{
			// The header has eight columns; atlas names in a content row go past the last header
			// column, one tab-separated cell each.
			return "预设体名字\t实例化时间\t 反射时间\tcreateUIview时间\tshowUI时间\tInitAfter时间\t总的消耗时间\t图集个数个数\t";
		}

		public string GetFileContent()
		{
			string result = string.Empty;

			foreach (var str in AtliasNameList)
			{
				result = result + "\t" + str;
			}

			// The total column sums InstiateTime, UiInjectTime and InitAfterShowTime only, e.g. 10
			// + 5 + 20 = 35 whatever CreateUIviewTime and ShowUiTime are.
			return GameObjectName + "\t" + InstiateTime
			                      + "\t" + UiInjectTime
			                      + "\t" + CreateUIviewTime + "\t" + ShowUiTime + "\t" +
			                      InitAfterShowTime + "\t" + (InitAfterShowTime + UiInjectTime + InstiateTime) + "\t" + AtlasCount + "\t" + result;
		}
	}
}
