/*
 * Field attribute that carries injection settings: a path, an array range and a self flag. The
 * constructor used decides which settings are filled, and the others keep their defaults.
 */
using System;

namespace com.bribevex.Context
{
    /// <summary>
    /// 界面字段自动注入：按路径在界面预设中找到节点，取节点本身或其上的组件
    /// [AutoUIInject] 路径为字段名；[AutoUIInject("A/B")] 指定路径；
    /// [AutoUIInject("A/B?", start, count)] 数组，'?' 依次替换为 start..start+count-1；[AutoUIInject(true)] 根节点自身
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AutoUIInject : Attribute
    {
        public string Path { get; private set; }

        public int Start { get; private set; }

        public int Count { get; private set; }

        public bool IsSelf { get; private set; }

        /// <summary>
        /// Path stays null, Count stays 0 and IsSelf stays false.
        /// </summary>
        public AutoUIInject()
        {
        }

        public AutoUIInject(string path)
        {
            Path = path;
        }

        public AutoUIInject(string path, int start, int count)
        {
            Path = path;
            Start = start;
            Count = count;
        }

        public AutoUIInject(bool isSelf)
        {
            IsSelf = isSelf;
        }
    }
}
