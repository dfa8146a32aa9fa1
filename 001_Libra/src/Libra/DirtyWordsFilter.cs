/*
 * Masks listed words in a text: words are grouped by their first character in a table indexed by
 * that character's code, and Filter scans the text once, trying only the group for each character.
 * Set SourceText, add words, then call Filter with the mask character; the source text itself
 * stays unchanged.
 */
using UnityEngine;
using System;

namespace Libra
{
    public class DirtyWordsFilter
    {

        WordGroup[] MEMORYLEXICON = new WordGroup[0xFFFF];
        string m_SourceText = string.Empty;

        public DirtyWordsFilter()
        {

        }

        public string SourceText
        {
            get { return m_SourceText; }
            set { m_SourceText = value; }
        }

        public void AddWord(string dirtyWord)
        {
            // An empty word has no first character and throws here.
            WordGroup wordGroup = MEMORYLEXICON[(int)dirtyWord[0]];
            if (wordGroup == null)
            {
                wordGroup = new WordGroup();
                MEMORYLEXICON[(int)dirtyWord[0]] = wordGroup;
            }
            wordGroup.Add(dirtyWord);
        }

        public string Filter(char replaceChar)
        {
            if (!string.IsNullOrEmpty(m_SourceText))
            {
                // 获取文本的长度
                int len = m_SourceText.Length;
                char[] outStr = m_SourceText.ToCharArray();
                for (int i = 0; i < len; i++)
                {
                    // Only words starting with the current character are tried, in the order they
                    // were added; the first full match wins, so a shorter word added earlier beats
                    // a longer one.
                    WordGroup wordGroup = MEMORYLEXICON[(int)SourceText[i]];
                    if (wordGroup != null)
                    {
                        for (int j = 0; j < wordGroup.Count(); j++)
                        {
                            string word = wordGroup.GetWord(j);
                            int wLen = word.Length;
                            if (wLen > 0)
                            {
                                // 磁性字符串长度小于或者等于剩余文本
                                if (i + wLen <= len)
                                {
                                    bool find = true;
                                    for (int k = 0; k < wLen; k++)
                                    {
                                        if (word[k] != SourceText[i + k])
                                        {
                                            find = false;
                                            break;
                                        }
                                    }
                                    if (find)
                                    {
                                        for (int k = 0; k < wLen; k++)
                                        {
                                            outStr[i + k] = replaceChar;
                                        }
                                        // Jumps past the masked word, so matches never overlap.
                                        // Example: with word ab in text xaby, positions 1 and 2
                                        // are masked and scanning resumes at position 3.
                                        i = i + wLen - 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // 将char[] 转化成为字符串输出
                return new string(outStr);
            }
            else
            {
                // Null or empty text is returned unchanged.
                return m_SourceText;
            }
        }

    }
}
