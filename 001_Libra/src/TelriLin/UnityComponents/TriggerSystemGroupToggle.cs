/*
 * Activates at most one child TriggerSystemGroup, the one at index runningGroup, or none when
 * stopRunning is set, and reapplies that choice every frame. The static GetToggle and SetToggle
 * save and restore stopRunning and runningGroup of every active toggle, matched by object name,
 * with ToggleRecord as the binary record.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class TriggerSystemGroupToggle : MonoBehaviour
	{
		/// <summary>在關卡回復的時候使用這個記錄值
		/// 用來記錄所有群組開關物件的狀態
		/// </summary>
		public class ToggleRecord
		{
			public string name {
				get;
				set;
			}
			public bool stopRunning {
				get;
				set;
			}
			public byte runningGroup {
				get;
				set;
			}

			/// <summary>
			/// Reads in the order Write writes, string, bool, then byte; the two must stay in step.
			/// </summary>
			public void Read(BinaryReader br)
			{
				name = br.ReadString();
				stopRunning = br.ReadBoolean();
				runningGroup = br.ReadByte();
			}
			public void Write(BinaryWriter bw)
			{
				bw.Write(name);
				bw.Write(stopRunning);
				bw.Write(runningGroup);
			}
		}

		public bool stopRunning;
		public byte runningGroup;
		public TriggerSystemGroup[] triggerSystemGroups = new TriggerSystemGroup[0];

		public void RefreshGroup()
		{
			triggerSystemGroups = GetComponentsInChildren<TriggerSystemGroup>(true);
		}

		public void UpdateRunning()
		{
			int length = triggerSystemGroups.Length;
			if (length > 0) {
				for (int i = 0; i < length; i++) {
					// For example runningGroup 2 with four groups activates only index 2, and a
					// runningGroup at or beyond the count activates none.
					bool result = stopRunning ? false : i == runningGroup;
					triggerSystemGroups[i].gameObject.SetActive(result);
				}
			}
		}

		void Awake()
		{
			RefreshGroup();
			UpdateRunning();
		}

		void Update()
		{
			// Reapplied each frame, so field changes from TriggerGroupIndexCmd or a finished
			// TriggerSystem take effect without a further call.
			UpdateRunning();
		}

		/// <summary>強制設定所有群組開關物件的狀態</summary>
		public static void SetToggle(List<ToggleRecord> recordList)
		{
			TriggerSystemGroupToggle[] tsgts = FindObjectsOfType<TriggerSystemGroupToggle>();
			foreach (TriggerSystemGroupToggle tsgt in tsgts) {
				foreach (ToggleRecord record in recordList) {
					// The first record with a matching name wins; toggles without one keep their
					// values and are still reapplied.
					if (tsgt.name.Equals(record.name)) {
						tsgt.stopRunning = record.stopRunning;
						tsgt.runningGroup = record.runningGroup;
						break;
					}
				}
				tsgt.UpdateRunning();
			}
		}

		/// <summary>取得所有群組開關物件的狀態</summary>
		public static List<ToggleRecord> GetToggle()
		{
			List<ToggleRecord> result = new List<ToggleRecord>();
			TriggerSystemGroupToggle[] tsgts = FindObjectsOfType<TriggerSystemGroupToggle>();
			foreach (TriggerSystemGroupToggle tsgt in tsgts) {
				ToggleRecord record = new ToggleRecord();
				record.name = tsgt.name;
				record.stopRunning = tsgt.stopRunning;
				record.runningGroup = tsgt.runningGroup;
				result.Add(record);
			}
			return result;
		}
	}
}
