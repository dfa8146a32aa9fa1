using UnityEngine;

namespace TelriLin.UnityComponents
{
	[ExecuteInEditMode]
	public class CmdHandler : MonoBehaviour
	{
		/// <summary>
		/// Reading falls back to Custom when no command is attached; assigning a different type
		/// destroys the current command and every child object.
		/// </summary>
		public CmdType cmdType {
			get {
				return GetCmdType();
			}
			set {
				if (!IsMatchCmd(value, cmd)) {
					DestroyImmediate(cmd);
					int childCount = transform.childCount;
					// Always removes child 0 because each destroy shifts the remaining children
					// down.
					for (int i = 0; i < childCount; i++) {
						DestroyImmediate(transform.GetChild(0).gameObject);
					}
					AddCmd(value);
				}
			}
		}
		public BaseCmd cmd {
			get {
				return GetComponent<BaseCmd>();
			}
		}


		/// <summary>
		/// Adds the command component of the given type, the same mapping that IsMatchCmd checks.
		/// </summary>
		private void AddCmd(CmdType cmdType)
		{
			switch (cmdType) {
				case CmdType.SetOtherTriggers:
					gameObject.AddComponent<SetOtherTriggersCmd>();
					break;
				case CmdType.Interrupt:
					gameObject.AddComponent<InterruptCmd>();
					break;
				case CmdType.Exit:
					gameObject.AddComponent<ExitCmd>();
					break;
				case CmdType.Sleep:
					gameObject.AddComponent<SleepCmd>();
					break;
				case CmdType.TriggerGroupIndex:
					gameObject.AddComponent<TriggerGroupIndexCmd>();
					break;
				case CmdType.PlayerInput:
					gameObject.AddComponent<PlayerInputCmd>();
					break;
				case CmdType.PopDialog:
					gameObject.AddComponent<PopDialogCmd>();
					break;
				case CmdType.PopQuery:
					gameObject.AddComponent<PopQueryCmd>();
					break;
				case CmdType.PlayAnimation:
					gameObject.AddComponent<PlayAnimationCmd>();
					break;
				case CmdType.CreatePlayer:
					gameObject.AddComponent<CreatePlayerCmd>();
					break;
				case CmdType.CreateEnemy:
					gameObject.AddComponent<CreateEnemyCmd>();
					break;
				case CmdType.CreateMassiveEnemys:
					gameObject.AddComponent<CreateMassiveEnemysCmd>();
					break;
				case CmdType.UntilEnemyClear:
					gameObject.AddComponent<UntilEnemyClearCmd>();
					break;
				case CmdType.GameObjectActive:
					gameObject.AddComponent<GameObjectActiveCmd>();
					break;
				case CmdType.Custom:
					gameObject.AddComponent<CustomCmd>();
					break;
				case CmdType.UntilCustomFinish:
					gameObject.AddComponent<UntilCustomFinishCmd>();
					break;
			}
		}

		/// <summary>
		/// A null command never matches, so any assigned type counts as a change.
		/// </summary>
		private bool IsMatchCmd(CmdType cmdType, BaseCmd cmd)
		{
			if (cmd == null) {
				return false;
			}
			switch (cmdType) {
				case CmdType.SetOtherTriggers:
					return cmd is SetOtherTriggersCmd;
				case CmdType.Interrupt:
					return cmd is InterruptCmd;
				case CmdType.Exit:
					return cmd is ExitCmd;
				case CmdType.Sleep:
					return cmd is SleepCmd;
				case CmdType.TriggerGroupIndex:
					return cmd is TriggerGroupIndexCmd;
				case CmdType.PlayerInput:
					return cmd is PlayerInputCmd;
				case CmdType.PopDialog:
					return cmd is PopDialogCmd;
				case CmdType.PopQuery:
					return cmd is PopQueryCmd;
				case CmdType.PlayAnimation:
					return cmd is PlayAnimationCmd;
				case CmdType.CreatePlayer:
					return cmd is CreatePlayerCmd;
				case CmdType.CreateEnemy:
					return cmd is CreateEnemyCmd;
				case CmdType.CreateMassiveEnemys:
					return cmd is CreateMassiveEnemysCmd;
				case CmdType.UntilEnemyClear:
					return cmd is UntilEnemyClearCmd;
				case CmdType.GameObjectActive:
					return cmd is GameObjectActiveCmd;
				case CmdType.Custom:
					return cmd is CustomCmd;
				case CmdType.UntilCustomFinish:
					return cmd is UntilCustomFinishCmd;
				default:
					return true;
			}
		}

		private CmdType GetCmdType()
		{
			BaseCmd cmd = GetComponent<BaseCmd>();
			if (cmd == null) {
				return CmdType.Custom;
			}

			// Checked in the same order as the enum cases; the first match wins.
			if (IsMatchCmd(CmdType.SetOtherTriggers, cmd)) {
				return CmdType.SetOtherTriggers;
			}
			if (IsMatchCmd(CmdType.Interrupt, cmd)) {
				return CmdType.Interrupt;
			}
			if (IsMatchCmd(CmdType.Exit, cmd)) {
				return CmdType.Exit;
			}
			if (IsMatchCmd(CmdType.Sleep, cmd)) {
				return CmdType.Sleep;
			}
			if (IsMatchCmd(CmdType.TriggerGroupIndex, cmd)) {
				return CmdType.TriggerGroupIndex;
			}
			if (IsMatchCmd(CmdType.PlayerInput, cmd)) {
				return CmdType.PlayerInput;
			}
			if (IsMatchCmd(CmdType.PopDialog, cmd)) {
				return CmdType.PopDialog;
			}
			if (IsMatchCmd(CmdType.PopQuery, cmd)) {
				return CmdType.PopQuery;
			}
			if (IsMatchCmd(CmdType.PlayAnimation, cmd)) {
				return CmdType.PlayAnimation;
			}
			if (IsMatchCmd(CmdType.CreatePlayer, cmd)) {
				return CmdType.CreatePlayer;
			}
			if (IsMatchCmd(CmdType.CreateEnemy, cmd)) {
				return CmdType.CreateEnemy;
			}

			if (IsMatchCmd(CmdType.CreateMassiveEnemys, cmd)) {
				return CmdType.CreateMassiveEnemys;
			}

			if (IsMatchCmd(CmdType.UntilEnemyClear, cmd)) {
				return CmdType.UntilEnemyClear;
			}

			if (IsMatchCmd(CmdType.GameObjectActive, cmd)) {
				return CmdType.GameObjectActive;
			}
			if (IsMatchCmd(CmdType.Custom, cmd)) {
				return CmdType.Custom;
			}
			if (IsMatchCmd(CmdType.UntilCustomFinish, cmd)) {
				return CmdType.UntilCustomFinish;
			}
			return CmdType.Custom;
		}
	}
}
