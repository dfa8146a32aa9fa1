/*
 * Records which child TriggerSystem objects start active and restores those states each time the
 * group is enabled in play mode, so a group switched off and on again resets its triggers.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	[ExecuteInEditMode]
	public class TriggerSystemGroup : MonoBehaviour
	{
		public TriggerSystem[] triggerSystems = new TriggerSystem[0];
		public bool[] triggerInitActive = new bool[0];

		public void RefreshTrigger()
		{
			triggerSystems = GetComponentsInChildren<TriggerSystem>(true);

			int length = triggerSystems.Length;
			triggerInitActive = new bool[length];
			for(int i = 0; i < length; i++) {
				// activeSelf is stored, so a trigger counts as active by its own flag even while a
				// parent is inactive.
				triggerInitActive[i] = triggerSystems[i].gameObject.activeSelf;
			}
		}

		void Start()
		{
			RefreshTrigger();
		}

		void OnEnable()
		{
			if (Application.isPlaying) {
				for (int i = 0, length = triggerSystems.Length; i < length; i++)
				{
					triggerSystems[i].gameObject.SetActive(triggerInitActive[i]);
				}
			}
		}
	}
}
