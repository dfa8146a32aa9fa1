/*
 * Holds static settings and fixed names shared across the client. These are debug switches, two
 * read-through properties over the Initiator instance's asset-bundle and local-sheet flags, and
 * sync timing and range values. It also holds bone hierarchy paths for attach and hit points,
 * effect and prop asset names, and player preference flags. The const members are baked into
 * callers at compile time. The static fields, including china, are read at run time and can be
 * changed while the game runs, and every reader sees the new value.
 */
using UnityEngine;
using Libra.Runtime;

public class Global
{
    #region Debug
    /// <summary>
    /// Plain mutable static fields rather than consts, so any code can flip these switches at
    /// runtime for the whole process.
    /// </summary>
    public static bool IsDebug = true;

    public static bool IsSupportPcControl = false;
    public static bool IsTraceSocketLog = false;
    #endregion

    #region AB&Log
    /// AB包功能是否开启
    public static bool IsUseAB
    {
        // Reads Initiator.instance on every access with no caching, so the value follows the live
        // Initiator but requires that instance to be assigned before the first read.
        get { return Initiator.instance.useAB; }
    }

    public static bool IsUseLocalSheet
    {
        // Same read-through pattern as IsUseAB, so the same requirement holds that
        // Initiator.instance exists before use.
        get { return Initiator.instance.localSheet; }
    }
    #endregion

    #region Other
    /// 遥感跟随
    public static bool isJoystickFollow = false;
    #endregion

    #region Game Const
    /// <summary>
    /// 中国
    /// </summary>
    public static readonly int china = 156;


    /// <summary>
    /// 像素点与米点的换算比例
    /// </summary>
    public const float PixelDeltaToSpeed = 0.075f;

    /// <summary>
    /// 玩家，怪物同步时间间隔
    /// </summary>
    public const float Sync_Pos_Interval = 0.1f;

    /// <summary>
    /// 玩家与玩家同步的范围
    /// </summary>
    public const float Sync_Hero_Pos_Range = 600;
    /// <summary>
    /// 载具的同步位置比玩家范围多一倍
    /// </summary>
    public const float Sync_Hero_Vehicle_Pos_Range = 1200;

    /// <summary>
    /// 枪火口与枪管的Transform名称
    /// 枪火口用于射击效果的显示
    /// 枪管用于掉落弹壳的显示
    /// </summary>
    public const string Trans_Gun_Fire = "Bone002/Bone001/Weapon01";

    /// <summary>
    /// The Trans_ paths are slash-separated child paths that must match the model's bone names
    /// exactly, spaces included; renaming a bone in the art breaks the lookup silently rather than
    /// at compile time.
    /// </summary>
    public const string Trans_Gun_Bullet_Drop = "Bone002/Bone001/Weapon02";
    /// <summary>
    /// 弓箭发射位置
    /// </summary>
    public const string Trans_Crossbow_Arrow = "Bone002/Bone001/Bone003/Weapon002";

    /// <summary>
    /// 角色右手绑定
    /// </summary>
    public const string Trans_Character_RightHand = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy_R_Hand";
    /// <summary>
    /// 角色左手绑定
    /// </summary>
    public const string Trans_Character_LeftHand = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/Dummy_L_Hand";
    /// <summary>
    /// 降落伞绑定
    /// </summary>
    public const string Trans_Character_Parachute = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Dummy_Spine";
    /// <summary>
    /// 角色可受击位置
    /// </summary>
    public const string Trans_Character_Body = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Dummy02_Chest";
    /// <summary>
    /// 怪物可受击位置
    /// </summary>
    public const string Trans_Monster_Body = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Dummy01_Chest";

    /// <summary>
    /// 汽车受击挂点
    /// </summary>
    public const string Trans_Car_Body = "Bone001/Dummy00_body";

    /// <summary>
    /// 坦克受击挂点
    /// </summary>
    public const string Trans_Tank_Body = "Bone023/Bone001/Dummy00_body";

    /// <summary>
    /// 坦克炮台发射位置
    /// </summary>
    public const string Trans_Tank_Cannon_Barrel = "Bone023/Bone001/Dummy001";

    /// <summary>
    /// 大炮发射位置
    /// </summary>
    public const string Trans_Cannon_Muzzle = "Bone010/Bone020/Weapon01";

    /// <summary>
    /// 开镜特效
    /// </summary>
    public const string Effect_TelescopeSubline = "TelescopeSubline";

    /// <summary>
    /// The string differs from the member name, so search by the string value when locating the
    /// asset.
    /// </summary>
    public const string Effect_GunSubline = "ShotgunSubline";

    /// <summary>
    /// As with Effect_GunSubline, the asset name here does not follow the member name.
    /// </summary>
    public const string Effect_GrenadeSubline = "ParabolaSubline";
    /// <summary>
    /// Ak47射击特效
    /// </summary>
    public const string Effect_AK47_Fire = "gunfire_ak47";
    /// <summary>
    /// 大炮射击特效
    /// </summary>
    public const string Effect_Cannon_Fire = "gunfire_zhuangjiache";

    /// <summary>
    /// 子弹弹壳特效
    /// </summary>
    public const string Effect_Bullet_Drop = "gunfire_danke";

    /// <summary>
    /// 受击特效
    /// </summary>
    public const string Effect_Hurt = "bullet_atk_hum";
    /// <summary>
    /// 车子爆炸特效
    /// </summary>
    public const string Effect_Vehicle_Explode = "Vehicle_explode";
    /// <summary>
    /// 炸弹爆炸特效
    /// </summary>
    public const string Effect_Cannon_Explode = "bullet_baozha_zhuangjiache";
    /// <summary>
    /// 持续的伤害
    /// </summary>
    public const string Effect_Hurt_Continue = "shouji_pingmu";
    /// <summary>
    /// 区域伤害
    /// </summary>
    public const string Effect_Hurt_Area = "shouji_pingmu";


    //************* 受击特效：受伤期间一直存在的特效， ************//
    /// <summary>
    /// 子弹方向受击，特效为裂血1条（左右2条流淌）
    /// </summary>
    public const string Effect_Hurt_Direction = "UI_atklight_zhong";

    /// <summary>
    /// Part1 to Part3 are separate effect names kept alongside the combined Effect_Hurt_Direction
    /// name above.
    /// </summary>
    public const string Effect_Hurt_Direction_Part1 = "zhongdu_pingmu_xuezhi01";

    public const string Effect_Hurt_Direction_Part2 = "zhongdu_pingmu_xuezhi02";

    public const string Effect_Hurt_Direction_Part3 = "zhongdu_pingmu_xuezhi03";


    //************  受击特效： 伤口出现闪光，且流血进度条出现1~2秒爆开扩散， ************//

    public const string Effect_Hurt_Circle_All = "UI_zhongdu_pingmu";

    /// <summary>
    /// Circle parts follow the same scheme as the direction parts, with their own numbered names
    /// beside Effect_Hurt_Circle_All.
    /// </summary>
    public const string Effect_Hurt_Circle_Part1 = "zhongdu_pingmu_wuzi01";

    public const string Effect_Hurt_Circle_Part2 = "zhongdu_pingmu_wuzi02";

    public const string Effect_Hurt_Circle_Part3 = "zhongdu_pingmu_wuzi03";

    /// <summary>
    /// 道具提示特效
    /// </summary>
    public const string Effect_Prop_Item = "effect_wupingtishi";
    /// <summary>
    /// 物资空投盒烟雾特效
    /// </summary>
    public const string Effect_SupplyBox = "Airdrop_smoke";

    /// <summary>
    /// 水中行动特效1
    /// </summary>
    public const string Effect_Swim1 = "Swim_zhoushenshuihua";

    /// <summary>
    /// 水中行动特效2
    /// </summary>
    public const string Effect_Swim2 = "Swim_paidashuihua";

    /// <summary>
    /// Unlike most effects here, this name carries no summary, so its value is the only link to the
    /// asset.
    /// </summary>
    public const string Effect_FootStep = "shengyin_tishi";

    /// <summary>
    /// 道具模型
    /// </summary>
    public const string Prop_Parachute = "Parachute";
    /// <summary>
    /// Prop names are asset names for models, so a renamed asset must be renamed here too.
    /// </summary>
    public const string Prop_Drug = "Drug";
    public const string Prop_Injection = "Injection";
    /// <summary>
    /// The value does not follow the member name, so search for it by its string.
    /// </summary>
    public const string Prop_Arrow = "crossbow_1";

    #endregion

    #region GameData
    /// <summary>
    /// GameData defaults live only in memory in this class; nothing here saves or restores them
    /// between runs.
    /// </summary>
    public static bool isFirstLogin = true;
    /// <summary>
    /// Defaults to true, so code reading it before any setting is applied treats the player as
    /// left-handed.
    /// </summary>
    public static bool isLeftHand = true;

    /// <summary>
    /// Microphone and sound flags all start enabled until other code overwrites them.
    /// </summary>
    public static bool IsShowMicphone = true;
    public static bool IsMicphoneOp = true;
    public static bool IsSoundON = true;
    public static bool IsMusicON = true;

    #endregion
}
