/*
 * Times common operations on .NET collections and on a Libra ListDictionary, logging each phase's
 * cost in milliseconds from a Libra.StopWatch. Each test method fills a collection with loop
 * entries, then times separate phases such as add, read, lookup, iterate and remove, each
 * bracketed by sw.Start and sw.Stop. Keys and values are the ints or strings 0 to loop-1, so all
 * of them are distinct. Start runs only the List, LinkedList and HashSet object tests, in that
 * order.
 */
using Libra.Collections.Generic;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 为了测试C#数据集合结构的性能差异
/// </summary>


public class CollectionTest : MonoBehaviour
{
    //循环次数
    public int loop = 10000;

    // Use this for initialization
    void Start()
    {
        //测试容器list
        TestListObject();
        //测试容器链表
        TestLinkedListObject();
        //测试容器HashSet
        TestHashSetObject();
    }

    /// <summary>
    /// Times two phases on a List&lt;int&gt;: appending loop ints, then reading each back by index.
    /// </summary>
    void TestListValue()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        // value only gives each read a target; it is never used afterwards.
        int value;
        List<int> list = new List<int>();
        for (int i = 0; i < loop; i++)
        {
            list.Add(i);
        }
        sw.Stop();
        Debug.Log("List-添加值-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            value = list[i];
        }
        sw.Stop();
        Debug.Log("List-取值-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times four phases on a List&lt;string&gt; holding "0" to loop-1: append, indexed read,
    /// Contains and Remove.
    /// </summary>
    void TestListObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string value;
        List<string> list = new List<string>();
        for (int i = 0; i < loop; i++)
        {
            list.Add(i.ToString());
        }
        sw.Stop();
        Debug.Log("List-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            value = list[i];
        }
        sw.Stop();
        Debug.Log("List-取对象-操作耗时 " + sw.millisecondsCost);

        // list2 holds equal strings built separately, so Contains and Remove match by string
        // value; it is filled between Stop and Start, so building it is not timed.
        List<string> list2 = new List<string>();
        for (int i = 0; i < loop; i++)
        {
            list2.Add(i.ToString());
        }

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            // Contains scans from the front, so item i is found after i+1 comparisons; for loop =
            // 10000 that is 10000 * 10001 / 2 = 50,005,000 comparisons in all.
            if (list.Contains(list2[i]))
            {
            }
        }
        sw.Stop();
        Debug.Log("List-检查存在-操作耗时 " + sw.millisecondsCost);


        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            // Removing in ascending order always hits the current first element, so each call
            // shifts every remaining item down one slot; the list ends empty.
            list.Remove(list2[i]);
        }
        sw.Stop();
        Debug.Log("List-移除值-操作耗时 " + sw.millisecondsCost);
    }


    /// <summary>
    /// Same phases as the List test, on a LinkedList&lt;string&gt;.
    /// </summary>
    void TestLinkedListObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string value;
        LinkedList<string> list = new LinkedList<string>();
        for (int i = 0; i < loop; i++)
        {
            list.AddLast(i.ToString());
        }
        sw.Stop();
        Debug.Log("LinkedList-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        // LinkedList has no indexer, so reading walks the nodes from First until Next is null.
        for (LinkedListNode<string> n = list.First; n != null; n = n.Next)
        {
            value = n.Value;
        }
        sw.Stop();
        Debug.Log("LinkedList-取对象-操作耗时 " + sw.millisecondsCost);

        List<string> list2 = new List<string>();
        for (int i = 0; i < loop; i++)
        {
            list2.Add(i.ToString());
        }

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            if (list.Contains(list2[i]))
            {
            }
        }
        sw.Stop();
        Debug.Log("LinkedList-检查存在-操作耗时 " + sw.millisecondsCost);


        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            // Find scans from the head and returns the first matching node, which Remove then
            // unlinks; every value is present once, so Find always returns a node here.
            list.Remove(list.Find(list2[i]));
        }
        sw.Stop();
        Debug.Log("LinkedList-移除值-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times add, Contains and Remove on a HashSet&lt;string&gt;; reading by position has no phase
    /// because a set has no indexer.
    /// </summary>
    void TestHashSetObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string value;
        HashSet<string> hashSet = new HashSet<string>();
        for (int i = 0; i < loop; i++)
        {
            hashSet.Add(i.ToString());
        }
        sw.Stop();
        Debug.Log("HashSet-添加对象-操作耗时 " + sw.millisecondsCost);

        // list2 is filled from the set's own enumeration, outside timing, so it holds exactly loop
        // items in the set's order and list2[i] stays in range below.
        List<string> list2 = new List<string>();
        HashSet<string>.Enumerator en = hashSet.GetEnumerator();
        while (en.MoveNext())
        {
            list2.Add(en.Current);
        }

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            if (hashSet.Contains(list2[i]))
            {
            }
        }
        sw.Stop();
        Debug.Log("HashSet-检查存在-操作耗时 " + sw.millisecondsCost);


        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            // Removing each enumerated item once leaves the set empty.
            hashSet.Remove(list2[i]);
        }
        sw.Stop();
        Debug.Log("HashSet-移除值-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times adding loop int pairs to a Dictionary&lt;int, int&gt; and reading each back by key.
    /// </summary>
    void TestDictionaryValue()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        int value;
        Dictionary<int, int> Dictionary = new Dictionary<int, int>();
        for (int i = 0; i < loop; i++)
        {
            Dictionary.Add(i, i);
        }
        sw.Stop();
        Debug.Log("Dictionary-添加值-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            value = Dictionary[i];
        }
        sw.Stop();
        Debug.Log("Dictionary-取值-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times add, keyed read and iteration over the values of a Dictionary&lt;string, string&gt;.
    /// </summary>
    void TestDictionaryObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string key;
        Dictionary<string, string> Dictionary = new Dictionary<string, string>();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            Dictionary.Add(key, key);
        }
        sw.Stop();
        Debug.Log("Dictionary-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            // The key string is rebuilt each iteration, so this phase's time includes making and
            // hashing a new string, not just the lookup.
            key = i.ToString();
            key = Dictionary[key];
        }
        sw.Stop();
        Debug.Log("Dictionary-取对象-操作耗时 " + sw.millisecondsCost);

        // The Values view is taken before timing starts, so only the foreach itself is timed.
        Dictionary<string, string>.ValueCollection vc = Dictionary.Values;
        sw.Start();
        foreach (string v in vc)
        {
            key = v;
        }
        sw.Stop();
        Debug.Log("Dictionary-遍历所有对象-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Hashtable stores object, so each int is boxed on Add and unboxed by the cast on read, which
    /// this phase's time includes.
    /// </summary>
    void TestHashTableValue()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        int value;
        Hashtable Hashtable = new Hashtable();
        for (int i = 0; i < loop; i++)
        {
            Hashtable.Add(i, i);
        }
        sw.Stop();
        Debug.Log("HashTable-添加值-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            value = (int)Hashtable[i];
        }
        sw.Stop();
        Debug.Log("HashTable-取值-操作耗时 " + sw.millisecondsCost);
    }

    void TestHashTableObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string key;
        Hashtable Hashtable = new Hashtable();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            Hashtable.Add(key, key);
        }
        sw.Stop();
        Debug.Log("HashTable-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            // as string yields null rather than throwing if the stored value were not a string;
            // here every value is one.
            key = Hashtable[key] as string;
        }
        sw.Stop();
        Debug.Log("HashTable-取对象-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// SortedList keeps keys in string order, not numeric order, so inserting "10" lands between
    /// "1" and "2" and shifts later entries; that shifting is part of the add time.
    /// </summary>
    void TestSortListObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string key;
        SortedList<string, string> sortedList = new SortedList<string, string>();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            sortedList.Add(key, key);
        }
        sw.Stop();
        Debug.Log("SortList-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            key = sortedList[key];
        }
        sw.Stop();
        Debug.Log("SortList-取对象-操作耗时 " + sw.millisecondsCost);

        // values is indexed by sorted position, so values[i] is generally not the value stored
        // under key i; for loop = 11, values[2] is "10".
        IList<string> values = sortedList.Values;
        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = values[i];
        }
        sw.Stop();
        Debug.Log("SortList-遍历所有对象-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times add, keyed read, indexed read of Values and a foreach over Values on the Libra
    /// ListDictionary, so indexed and enumerated reads can be compared.
    /// </summary>
    void TestCustomListDictionaryObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string key;
        ListDictionary<string, string> mListDictionary = new ListDictionary<string, string>();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            mListDictionary.Add(key, key);
        }
        sw.Stop();
        Debug.Log("CustomListDictionary-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            key = mListDictionary[key];
        }
        sw.Stop();
        Debug.Log("CustomListDictionary-取对象-操作耗时 " + sw.millisecondsCost);

        IList<string> values = mListDictionary.Values;
        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = values[i];
        }
        sw.Stop();
        Debug.Log("CustomListDictionary-遍历所有对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        foreach (string v in values)
        {
            key = v;
        }
        sw.Stop();
        Debug.Log("CustomListDictionary-Foreach遍历所有对象-操作耗时 " + sw.millisecondsCost);
    }

    /// <summary>
    /// Times add, keyed read and iteration on a SortedDictionary; the foreach visits values in
    /// string-sorted key order.
    /// </summary>
    void TestSortedDictionaryObject()
    {
        Libra.StopWatch sw = new Libra.StopWatch();
        sw.Start();
        string key;
        SortedDictionary<string, string> sortedDictionary = new SortedDictionary<string, string>();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            sortedDictionary.Add(key, key);
        }
        sw.Stop();
        Debug.Log("SortedDictionary-添加对象-操作耗时 " + sw.millisecondsCost);

        sw.Start();
        for (int i = 0; i < loop; i++)
        {
            key = i.ToString();
            key = sortedDictionary[key];
        }
        sw.Stop();
        Debug.Log("SortedDictionary-取对象-操作耗时 " + sw.millisecondsCost);

        SortedDictionary<string, string>.ValueCollection vc = sortedDictionary.Values;
        sw.Start();
        foreach (string v in vc)
        {
            key = v;
        }
        sw.Stop();
        Debug.Log("SortedDictionary-遍历所有对象-操作耗时 " + sw.millisecondsCost);
    }
}
