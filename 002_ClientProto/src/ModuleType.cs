/*
 * Names the UI panels as string keys, one static readonly field each; the shown code only declares
 * them, each value being the panel name in PascalCase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModuleType
{
    /// <summary>
    /// Being static readonly rather than const, these values are read at run time instead of being
    /// copied into calling assemblies when they compile.
    /// </summary>
    public static readonly string LOGIN_PANEL = "LoginPanel";

    public static readonly string REGISTER_PANEL = "RegisterPanel";

    public static readonly string GUIDE_PANEL = "GuidePanel";

    public static readonly string MAIN_PANEL = "MainPanel";

    public static readonly string COLLECT_PANEL = "CollectPanel";

    public static readonly string POKEDEX_PANEL = "PokedexPanel";

    public static readonly string ALBUM_PANEL = "AlbumPanel";

    public static readonly string GAMEPLAY_PANEL = "GamePlayPanel";

    public static readonly string MESSAGE_PANEL = "MessagePanel";

    public static readonly string REWARD_PANEL = "RewardPanel";

    public static readonly string OPERATION_PANEL = "OperationPanel";

    public static readonly string GAMEOVER_PANEL = "GameOverPanel";

    public static readonly string SHOP_PANEL = "ShopPanel";

    public static readonly string SUITCASE_PANEL = "SuitcasePanel";

    public static readonly string BAG_PANEL = "BagPanel";
}
