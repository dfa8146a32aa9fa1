/*
 * Tracks which tutorials are finished as bits of a Bit indexed by PixelTutorialType value, and
 * keeps that set in step with the game server's learn step. Init, given the step received after
 * login, builds the prerequisite chain and one tutorial object per type, queues each unfinished
 * one with TutorialManager unless Initiator.SkipTutorial is set, and listens for later learn-step
 * messages. FinishTutorial sets a bit and sends the set back; each incoming learn-step message
 * replaces the whole set and removes finished tutorials from TutorialManager. Init must run before
 * the dictionaries are read.
 */
using System.Collections.Generic;
using Libra.Runtime.Tutorial;
using Libra;
public class TutorialModel : SingletonBase<TutorialModel>, BaseTutorial.IHandler
{
    /// <summary>
    /// Replaced as a whole by Init and by each learn-step message.
    /// </summary>
    private Bit m_TutorialBit = new Bit(new byte[1]);

    /// <summary>
    /// One message object is reused for every send.
    /// </summary>
    private BattleClientProto.CSSetLearnStep_0x3147 m_SetLearnStepMsg;

    private Dictionary<PixelTutorialType, PixelTutorialBase> m_TutorialDic;

    // 需要各先导引导完成才能出现的
    private Dictionary<PixelTutorialType, PixelTutorialType> m_PrevDic = new Dictionary<PixelTutorialType, PixelTutorialType>();

    public bool IsFinish(PixelTutorialType tutorialType)
    {
        return m_TutorialBit[(byte)tutorialType];
    }

    /// <summary>
    /// 完成一个教程
    /// </summary>
    /// <param name="tutorialId"></param>
    public void FinishTutorial(byte tutorialId)
    {
        m_TutorialBit[tutorialId] = true;

        _SyncTutorial();
    }

    /// <summary>
    /// 这个教程的前置教程是否都完成了
    /// </summary>
    /// <param name="tutorialId"></param>
    /// <returns></returns>
    public bool IsPreviousFinsh(byte tutorialId)
    {
        // Id 0 returns true without a lookup; any other id must be a key of m_PrevDic, or the
        // dictionary indexer throws KeyNotFoundException.
        if (tutorialId == 0)
        {
            return true;
        }

        byte prevId = (byte)m_PrevDic[(PixelTutorialType)tutorialId];

        // Only the direct predecessor's bit is checked.
        return m_TutorialBit[prevId];
    }

    /// <summary>
    /// 开始一个教程
    /// </summary>
    /// <param name="tutorialId">Tutorial identifier.</param>
    public void StartTutorial(byte tutorialId)
    {

    }

    public void Init(int tutorialData)
    {
        // Chain: Harvest, GoHome, Shopping, Food, Blessing, Dungeon, Gift, each needing the one
        // before; Harvest has no entry.
        m_PrevDic = new Dictionary<PixelTutorialType, PixelTutorialType>();
        {
            m_PrevDic.Add(PixelTutorialType.GoHome, PixelTutorialType.Harvest);
            m_PrevDic.Add(PixelTutorialType.Shopping, PixelTutorialType.GoHome);
            m_PrevDic.Add(PixelTutorialType.Food, PixelTutorialType.Shopping);
            m_PrevDic.Add(PixelTutorialType.Blessing, PixelTutorialType.Food);
            m_PrevDic.Add(PixelTutorialType.Dungeon, PixelTutorialType.Blessing);
            m_PrevDic.Add(PixelTutorialType.Gift, PixelTutorialType.Dungeon);
        }

        m_TutorialDic = new Dictionary<PixelTutorialType, PixelTutorialBase>();
        m_TutorialDic.Add(PixelTutorialType.Harvest, new	PixelTutorialHarvest(this));
        m_TutorialDic.Add(PixelTutorialType.GoHome, new	PixelTutorialGoHome(this));
        m_TutorialDic.Add(PixelTutorialType.Shopping, new	PixelTutorialShopping(this));
        m_TutorialDic.Add(PixelTutorialType.Food, new	PixelTutorialFood(this));
        m_TutorialDic.Add(PixelTutorialType.Gift, new PixelTutorialGift(this));
        m_TutorialDic.Add(PixelTutorialType.Blessing, new	PixelTutorialBlessing(this));
        m_TutorialDic.Add(PixelTutorialType.Dungeon, new PixelTutorialDungeon(this));

        m_SetLearnStepMsg = new BattleClientProto.CSSetLearnStep_0x3147();

        // The server step's bits become the finished set, so a tutorial whose bit is set is never
        // queued below.
        m_TutorialBit = new Bit(tutorialData);

        if (!Initiator.SkipTutorial)
        {
            foreach (var pair in m_TutorialDic)
            {
                if (!m_TutorialBit[(byte)pair.Key])
                {
                    TutorialManager.AddTutorial(pair.Value);
                }
            }
        }

        // From here on every learn-step message is handled by _OnSyncTutorial.
        SocketProtobufManager.AddCmdListener<BattleClientProto.SCSetLearnStep_0x3147>(ProtoCMD.CLIENT_SET_LEARN_STEP, _OnSyncTutorial);
    }

    private void _OnSyncTutorial(object obj)
    {
        var msg = obj as BattleClientProto.SCSetLearnStep_0x3147;
        // The server's step replaces the local bits rather than merging with them.
        m_TutorialBit = new Bit((int)msg.step);

        var names = System.Enum.GetNames(typeof(PixelTutorialType));
        // Indexes 0 up to the number of PixelTutorialType names minus one are read as type values;
        // each set bit removes that type's tutorial from TutorialManager, so every such index must
        // be a key of m_TutorialDic.
        for (int i = 0, iMax = names.Length; i < iMax; ++i)
        {
            if (m_TutorialBit[i])
            {
                TutorialManager.RemoveTutorial(m_TutorialDic[(PixelTutorialType)i]);
            }
        }
    }

    private void _SyncTutorial()
    {
        // Only the first byte of ByteArray() is sent as the step.
        m_SetLearnStepMsg.step = m_TutorialBit.ByteArray()[0];
        SocketProtobufManager.Send<BattleClientProto.CSSetLearnStep_0x3147>(ProtoCMD.CLIENT_SET_LEARN_STEP, m_SetLearnStepMsg);
    }
}
