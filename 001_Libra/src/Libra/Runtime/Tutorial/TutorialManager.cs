using System.Collections.Generic;
using UnityEngine;

namespace Libra.Runtime.Tutorial
{
    /// <summary>
    /// Runs the added tutorials every frame: one that can start is started, a started one is
    /// updated, and one that is removed after it started is ended.
    /// </summary>
    public class TutorialManager : MonoBehaviour
    {
        private static List<ITutorial> k_TutorialList = new List<ITutorial>();
        private static List<ITutorial> k_StartedList = new List<ITutorial>();
        private static TutorialManager k_Instance;

        /// <summary>
        /// The static constructor creates one persistent host object that updates the tutorials.
        /// </summary>
        static TutorialManager()
        {
            GameObject gameObject = new GameObject("TutorialManager");
            k_Instance = gameObject.AddComponent<TutorialManager>();
            DontDestroyOnLoad(gameObject);
        }

        public static void AddTutorial(ITutorial tutorial)
        {
            if (!k_TutorialList.Contains(tutorial))
            {
                k_TutorialList.Add(tutorial);
            }
        }

        public static void RemoveTutorial(ITutorial tutorial)
        {
            k_TutorialList.Remove(tutorial);
            if (k_StartedList.Remove(tutorial))
            {
                tutorial.OnEnd();
            }
        }

        void Update()
        {
            foreach (ITutorial tutorial in k_TutorialList.ToArray())
            {
                if (!k_TutorialList.Contains(tutorial))
                {
                    continue;
                }
                if (k_StartedList.Contains(tutorial))
                {
                    tutorial.OnUpdate();
                }
                else if (tutorial.IsCanStart())
                {
                    k_StartedList.Add(tutorial);
                    tutorial.OnStart();
                }
            }
        }
    }
}
