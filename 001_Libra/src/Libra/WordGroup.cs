namespace Libra
{
    using System.Collections.Generic;

    /// <summary>
    ///     文字集合
    /// </summary>
    class WordGroup
    {
        // 集合列表
        private List<string> groupList;

        /// <summary>
        ///     构造
        /// </summary>
        public WordGroup()
        {
            this.groupList = new List<string>();
        }

        /// <summary>
        ///     添加文字
        /// </summary>
        /// <param name="word">文字</param>
        public void Add(string word)
        {
            this.groupList.Add(word);
        }

        /// <summary>
        ///     获取组数
        /// </summary>
        /// <returns>组数</returns>
        public int Count()
        {
            return this.groupList.Count;
        }

        /// <summary>
        ///     获取序号中的字符
        /// </summary>
        /// <param name="index">序号</param>
        /// <returns>文字</returns>
        public string GetWord(int index)
        {
            // The index must be from 0 to Count() - 1, or List throws ArgumentOutOfRangeException.
            return this.groupList[index];
        }
    }
}
