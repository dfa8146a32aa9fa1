/*
 * Keeps a BaseCmd component on its GameObject in step with a chosen CmdType, in edit mode as well
 * as play mode. Setting cmdType replaces the command and clears the children, then adds the
 * component that GetCmdComponentType maps the new type to. Reading cmdType walks the same mapping
 * back through IsMatchCmd. TriggerSystem reads cmd from each handler to run its sequence.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	[ExecuteInEditMode]
	public class CmdHandler : MonoBehaviour
	{
		public CmdType cmdType {
			get {
				return GetCmdType();
			}
			set {
				// A rebuild happens only on a change of type, so a matching command keeps its
				// inspector values and children; with no command present IsMatchCmd is false and
				// the new type's component is added.
				if (!IsMatchCmd(value, cmd)) {
					DestroyImmediate(cmd);
					// The count is taken once and child 0 is destroyed on each pass, because
					// DestroyImmediate removes the child at once and shifts the rest down;
					// indexing by i would skip every other child.
					int childCount = transform.childCount;
					for (int i = 0; i < childCount; i++) {
						DestroyImmediate(transform.GetChild(0).gameObject);
					}
					AddCmd(value);
				}
			}
		}
		/// <summary>
		/// Looked up on each read rather than cached, so it reflects what the cmdType setter has
		/// just added or destroyed.
		/// </summary>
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
			System.Type type = GetCmdComponentType(cmdType);
			if (type != null) {
				gameObject.AddComponent(type);
			}
		}

		/// <summary>
		/// True when cmd is an instance of the mapped type, subclasses included; a null cmd never
		/// matches, and a type with no mapping matches any command.
		/// </summary>
		private bool IsMatchCmd(CmdType cmdType, BaseCmd cmd)
		{
			if (cmd == null) {
				return false;
			}
			System.Type type = GetCmdComponentType(cmdType);
			return type == null || type.IsInstanceOfType(cmd);
		}

		/// <summary>
		/// The command component of each type; null for a type with none.
		/// </summary>
		private static System.Type GetCmdComponentType(CmdType cmdType)
		{
			switch (cmdType) {
				case CmdType.SetOtherTriggers:
					return typeof(SetOtherTriggersCmd);
				case CmdType.Interrupt:
					return typeof(InterruptCmd);
				case CmdType.Exit:
					return typeof(ExitCmd);
				case CmdType.Sleep:
					return typeof(SleepCmd);
				case CmdType.TriggerGroupIndex:
					return typeof(TriggerGroupIndexCmd);
				case CmdType.PlayerInput:
					return typeof(PlayerInputCmd);
				case CmdType.PopDialog:
					return typeof(PopDialogCmd);
				case CmdType.PopQuery:
					return typeof(PopQueryCmd);
				case CmdType.PlayAnimation:
					return typeof(PlayAnimationCmd);
				case CmdType.CreatePlayer:
					return typeof(CreatePlayerCmd);
				case CmdType.CreateEnemy:
					return typeof(CreateEnemyCmd);
				case CmdType.CreateMassiveEnemys:
					return typeof(CreateMassiveEnemysCmd);
				case CmdType.UntilEnemyClear:
					return typeof(UntilEnemyClearCmd);
				case CmdType.GameObjectActive:
					return typeof(GameObjectActiveCmd);
				case CmdType.Custom:
					return typeof(CustomCmd);
				case CmdType.UntilCustomFinish:
					return typeof(UntilCustomFinishCmd);
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns the first type, in this fixed order, whose component matches, and falls back to
		/// Custom when there is no command or none matches; for example a SleepCmd fails the
		/// SetOtherTriggers, Interrupt and Exit tests and returns Sleep at the fourth.
		/// </summary>
		private CmdType GetCmdType()
		{
			BaseCmd cmd = GetComponent<BaseCmd>();
			if (cmd == null) {
				return CmdType.Custom;
			}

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
