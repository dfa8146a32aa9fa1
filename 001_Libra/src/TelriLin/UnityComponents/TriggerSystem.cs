/*
 * Runs an ordered list of CmdHandler commands as a coroutine when its chosen activation happens:
 * entering or leaving a trigger collider, a click on the object, being enabled, or an explicit
 * ActiveTrigger call. Controllers are set statically, copied into each system by RefreshController
 * and handed to each command before it starts. A shared static flag can block activation in all
 * systems and disable their colliders. When the list ends, the run type decides whether the object
 * is deactivated, may run again or restarts, unless a parent group toggle is stopped instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	/// <summary>觸發系統</summary>
	[ExecuteInEditMode]
	public class TriggerSystem : MonoBehaviour
	{
		/// <summary>
		/// 啟動類型
		/// Enter: 進入觸發區域時啟動
		/// Exit: 離開觸發區域時啟動
		/// Manual: 只能用 ActiveTrigger() 啟動
		/// AutoWhenEnable: 當此元件被啟用時啟動
		/// Touch: 點擊自己時啟動,需要Collider與此元件在一起
		/// </summary>
		public enum ActiveType
		{
			Enter,
			Exit,
			Manual,
			AutoWhenEnable,
			Touch
		}

		/// <summary>
		/// 行為類型
		/// Once: 只啟動一次
		/// Loop: 啟動後可以再啟動
		/// Forever: 啟動就是跑到死
		/// </summary>
		public enum RunType
		{
			Once,
			Loop,
			Forever
		}

		public ActiveType acitveType;
		public RunType runType;
		/// <summary>
		/// Replaced on Start by the CmdHandlers found on this object and its children.
		/// </summary>
		public List<CmdHandler> cmdList;
		public List<CmdHandler> exitCmdList;
		/// <summary>
		/// When true, finishing stops the parent TriggerSystemGroupToggle instead of applying
		/// runType.
		/// </summary>
		public bool stopGroupToggleWhenFinish;

		/// <summary>
		/// Blocks a second concurrent run; cleared on disable, on interrupt and at the end of a
		/// Loop run, while a Forever run keeps it set.
		/// </summary>
		private bool m_IsRunning;
		private ICharacterController m_CharacterController;
		private IDialogController m_DialogController;
		private ICustomController m_CustomController;
		/// <summary>
		/// Shared by all systems: the Setup methods push them into every active system found, and
		/// Start copies them into systems that start later.
		/// </summary>
		private static ICharacterController k_CharacterController = null;
		private static IDialogController k_DialogController;
		private static ICustomController k_CustomController;
		/// <summary>
		/// Time of the last collider refresh, used to run it at most every 0.2 seconds.
		/// </summary>
		private float m_StartTime;
		/// <summary>
		/// Set by StopActiveAllTriggers; blocks TryToRunCmd in every system and disables their
		/// colliders at the next refresh.
		/// </summary>
		private static bool k_StopActiveTrigger;


		/// <summary>設置角色控制器</summary>
		public static void SetupCharacterController(ICharacterController controller)
		{
			k_CharacterController = controller;
			RefreshAllControllers();
		}

		/// <summary>設置對話框控制器</summary>
		public static void SetupDialogController(IDialogController controller)
		{
			k_DialogController = controller;
			RefreshAllControllers();
		}

		/// <summary>設置客製化控制器</summary>
		public static void SetupCustomController(ICustomController controller)
		{
			k_CustomController = controller;
			RefreshAllControllers();
		}

		/// <summary>取得所有類型是Manual的執行序並執行</summary>
		public static void ActiveAllManualTypeTrigger()
		{
			// FindObjectsOfType returns only active objects, and ActiveTrigger ignores systems
			// that are not Manual.
			TriggerSystem[] triggerSystems = FindObjectsOfType<TriggerSystem>();
			foreach (TriggerSystem trigger in triggerSystems) {
				trigger.ActiveTrigger();
			}
		}

		public static void StopActiveAllTriggers(bool stop)
		{
			// Only the flag changes; sequences already running carry on.
			k_StopActiveTrigger = stop;
		}

		/// <summary>設置角色控制器</summary>
		public void SetCharacterController(ICharacterController controller)
		{
			m_CharacterController = controller;
		}

		/// <summary>設置對話框控制器</summary>
		public void SetDialogController(IDialogController controller)
		{
			m_DialogController = controller;
		}

		/// <summary>設置客製化控制器</summary>
		public void SetCustomController(ICustomController controller)
		{
			m_CustomController = controller;
		}

		/// <summary>啟動這個觸發系統,只有當Trigger Type為Manual時才需要呼叫此函式</summary>
		public void ActiveTrigger()
		{
			if (acitveType == ActiveType.Manual) {
				TryToRunCmd();
			}
		}

		public void RefreshHandler()
		{
			// Takes the active CmdHandlers on this object and its descendants in hierarchy order,
			// which becomes the run order.
			cmdList = new List<CmdHandler>(GetComponentsInChildren<CmdHandler>());
		}

		private static void RefreshAllControllers()
		{
			TriggerSystem[] triggerSystems = FindObjectsOfType<TriggerSystem>();
			foreach (TriggerSystem trigger in triggerSystems) {
				trigger.RefreshController();
			}
		}

		private void RefreshController()
		{
			SetCharacterController(k_CharacterController);
			SetDialogController(k_DialogController);
			SetCustomController(k_CustomController);
		}

		private void Start()
		{
			// Also starts the 0.2 second timer for the first collider refresh.
			m_StartTime = Time.time;
			RefreshController();
			RefreshHandler();
		}

		private void OnEnable()
		{
			// Only in play mode, since the component also runs in the editor.
			if (Application.isPlaying && acitveType == ActiveType.AutoWhenEnable) {
				TryToRunCmd();
			}
		}

		private void OnDisable()
		{
			// Clearing the flag lets the next activation start a fresh run; a Once run deactivates
			// its object and lands here.
			m_IsRunning = false;
		}
		private void Update()
		{
			// Every 0.2 seconds the colliders are enabled or disabled to match the shared stop
			// flag, so a stopped system receives no enter, exit or click hits.
			if ((Time.time - m_StartTime) > 0.2f) {
				m_StartTime = Time.time;

				Collider collider = gameObject.GetComponent<Collider>();
				if (collider != null) {
					collider.enabled = !k_StopActiveTrigger;
				}

				Collider2D collider2D = gameObject.GetComponent<Collider2D>();
				if (collider2D != null) {
					collider2D.enabled = !k_StopActiveTrigger;
				}
			}

			// A left-button release is tested with a 3D ray and a 2D point check, both limited to
			// this object's layer and 100 units; hitting both may call TryToRunCmd twice, which
			// m_IsRunning turns into one run.
			if (acitveType == ActiveType.Touch && Input.GetMouseButtonUp(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;

				if (Physics.Raycast(ray, out hit, 100.0f, 1 << gameObject.layer)) {
					if (ReferenceEquals(hit.transform.gameObject, gameObject)) {
						TryToRunCmd();
					}
				}

				// The screen point is pushed to the far clip plane before conversion, and a
				// zero-direction 2D ray tests only that point.
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, Camera.main.farClipPlane));
				RaycastHit2D hit2D = Physics2D.Raycast(pos, Vector2.zero, 100.0f, 1 << gameObject.layer);
				if (hit2D != null && hit2D.transform != null) {
					if (ReferenceEquals(hit2D.transform.gameObject, gameObject)) {
						TryToRunCmd();
					}
				}
			}
		}

		private void OnTriggerEnter2D(Collider2D other)
		{
			if (acitveType == ActiveType.Enter) {
				TryToRunCmd();
			}
		}

		private void OnTriggerEnter(Collider other)
		{
			if (acitveType == ActiveType.Enter) {
				TryToRunCmd();
			}
		}

		private void OnTriggerExit2D(Collider2D other)
		{
			if (acitveType == ActiveType.Exit) {
				TryToRunCmd();
			}
		}

		private void OnTriggerExit(Collider other)
		{
			if (acitveType == ActiveType.Exit) {
				TryToRunCmd();
			}
		}

		private void TryToRunCmd()
		{
			// A run starts only when none is in progress, activation is not stopped and the object
			// is active in the hierarchy, since a coroutine cannot start on an inactive object.
			if (!m_IsRunning && !k_StopActiveTrigger && gameObject.activeInHierarchy) {
				m_IsRunning = true;
				StartCoroutine(StartToRunCmd(cmdList));
			}
		}

		private IEnumerator StartToRunCmd(List<CmdHandler> _cmdList)
		{
			// Waiting one frame lets a run started from OnEnable begin after Start has copied in
			// the controllers.
			yield return 0;
			int runIndex = 0;
			while (runIndex < _cmdList.Count) {
				BaseCmd cmd = _cmdList[runIndex].cmd;
				
				#region 初始化Cmd
				// Every field is reset before each start, so flags and a gotoCmd left from an
				// earlier run of the same command do not carry over.
				cmd.triggerSystem = this;
				cmd.finish = false;
				cmd.forceQuit = false;
				cmd.forceInterrupt = false;
				cmd.gotoCmd = null;
				cmd.characterController = m_CharacterController;
				cmd.dialogController = m_DialogController;
				cmd.customController = m_CustomController;
				#endregion

				#region 啟動Cmd
				cmd.StartCmd();
				// Polled once per frame; a command that never sets finish holds the sequence here.
				while (!cmd.finish) {
					yield return 0;
				}
				#endregion

				if (cmd.forceQuit) {//如果強制結束整個序列
					// Jumping past the end leaves the loop but still applies the end state, unlike
					// an interrupt.
					runIndex = _cmdList.Count;
				} else {
					if (cmd.forceInterrupt) {//強制意外終止,序列不再繼續，並且不做結束狀態的控制
						// Only the running flag is cleared, so the system can be activated again
						// whatever its run type.
						m_IsRunning = false;
						yield break;
					}

					if (cmd.gotoCmd != null) {//設定下個Cmd,如果找不到指定的Cmd則照原預定鍊結
						bool hasFound = false;
						for (int i = 0; i < _cmdList.Count; i++) {
							// Targets are matched by GameObject, so gotoCmd must sit on the object
							// of a handler in this list; a match may point backwards, e.g. a query
							// at index 3 whose answer names index 0's object restarts the list
							// from 0.
							if (_cmdList[i].gameObject.Equals(cmd.gotoCmd.gameObject)) {
								runIndex = i;
								hasFound = true;
								break;
							}
						}
						if (!hasFound) {
							runIndex++;
						}
					} else {
						runIndex++;
					}
				}
			}

			#region 設定結束狀態
			if (stopGroupToggleWhenFinish) {
				// Expects a TriggerSystemGroupToggle on this object or a parent; its Update then
				// deactivates all of its groups.
				TriggerSystemGroupToggle triggerSystemGroupToggle = gameObject.GetComponentInParent<TriggerSystemGroupToggle>();
				triggerSystemGroupToggle.stopRunning = true;
			} else {
				if (runType == RunType.Once) {
					// Deactivating fires OnDisable, which clears m_IsRunning for a later
					// re-enable.
					gameObject.SetActive(false);
				} else if (runType == RunType.Loop) {
					m_IsRunning = false;
				} else if (runType == RunType.Forever) {
					// A new run starts at once with m_IsRunning still true, so outside activations
					// stay blocked.
					StartCoroutine(StartToRunCmd(cmdList));
				}
			}
			#endregion
		}
	}
}
