// Stand-in for the game's game server ("town server", stubs/GameServer), as the client's models talk to it:
//   0x3000 login (userID from the login server): flag 1 while the user has no character, else flag 0 with name,
//          charid, gold, score (the beans) and the server time, followed by the learn step (0x3147) and the
//          pet's info (CLIENT_INIT_MOLE_INFO); an unknown user id gets error PLAYER_NOT_EXIST (23);
//   0x3001 register (name, charid): an empty 0x3001 reply, the pictures the new character owns (0x3136, picture 1)
//          and its items (0x3132; both told before the login, as the name entry opens picture 1 on it), then the
//          login reply again (flag 0);
//   0x3132 all items; 0x3133 change an item count by change_cnt: the new count (0x3133), or, below 0, the
//          unchanged count (ClientErrorProto.Error has no code for too few items, so no error is sent);
//   0x3135 all pictures: a 0x3136 for each picture owned (unique id = picture id; state 0 owned, 1 finished);
//   0x3138 finish a picture: marks it finished (owned from then on), no reply;
//   0x3145 collect beans: the beans go into gold, an empty 0x3145 reply, the bean count 0 (0x3146), then, if there
//          were any, the harvest shown as a reward of that many beans (item 6001; 0x3310, the bag is not changed);
//   0x3147 learn step: stored and sent back;
//   0x3320 help go home: the pet comes home (mole state 0); 0x3321 help go to the dungeon: the pet goes out
//          (state 1); 0x3322 help reward: a bomb and a fill, pushed as a reward.
// Pushes (console and tests): PushReward, PushMoleInfo, PushMoleState, PushError, PushBeans; each stores what it
// gives, and returns whether the user was online to be told.
using System;
using System.Collections.Generic;
using System.IO;
using BattleClientProto;
using ClientProto;
using commonproto;
using ProtoBuf;

namespace GameServer
{
    public class TownServer : FrameServer
    {
        /// <summary>Error code of 0x0001 (ClientErrorProto.Error) for a login of an unknown user.</summary>
        public const uint ErrorUnknownUser = (uint)ClientErrorProto.Error.PLAYER_NOT_EXIST;
        /// <summary>The beans as an item (Item.xml), as a harvest shows them.</summary>
        public const uint BeanItem = 6001;

        readonly Dictionary<uint, Connection> m_Online = new Dictionary<uint, Connection>();

        public TownServer(AccountStore store, int port) : base(store, "game", port, CmdUtil.PROTO_SEND_PACKAGE_SIZE) { }

        /// <summary>Whether the user is logged in on a connection.</summary>
        public bool IsOnline(uint userId)
        {
            lock (Store) return m_Online.ContainsKey(userId);
        }

        protected override void Handle(Connection c, int cmd, MemoryStream body)
        {
            Account a = Store.Find(c.UserId);
            if (a == null && cmd != ProtoCMD.Cmd_LoginGameServer)
            {
                Tell("0x" + cmd.ToString("x4") + " before login");
                return;
            }
            switch (cmd)
            {
                case ProtoCMD.Cmd_LoginGameServer:
                {
                    CSLogin_0x3000 msg = Serializer.Deserialize<CSLogin_0x3000>(body);
                    a = Store.Find(msg.userID);
                    Tell("0x3000 user " + msg.userID + " (" + msg.account + ")" + (a == null ? ": unknown" : ""));
                    if (a == null)
                    {
                        c.Send(ProtoCMD.CLIENT_ERROR_NOTIFY_CMD, new SCErrorNotify_0x0001 { cmd = (uint)cmd, dwErrorCode = ErrorUnknownUser });
                        return;
                    }
                    c.UserId = a.UserId;
                    m_Online[a.UserId] = c;
                    Login(c, a);
                    break;
                }
                case ProtoCMD.Cmd_RegisterGameServer:
                {
                    CSRegister_0x3001 msg = Serializer.Deserialize<CSRegister_0x3001>(body);
                    a.Name = msg.name;
                    a.CharId = a.MoleCharId = msg.charid;
                    Tell("0x3001 user " + a.UserId + ": " + a.Name + ", charid " + a.CharId);
                    c.Send(cmd, new SCRegister_0x3001());
                    SendPictures(c, a);
                    SendItems(c, a);
                    Login(c, a);
                    break;
                }
                case ProtoCMD.CLIENT_GET_ALL_ITEMS:
                    Tell("0x3132 user " + a.UserId + ": " + SendItems(c, a) + " items");
                    break;
                case ProtoCMD.CLIENT_UPDATE_ITEM:
                {
                    CSChangeItem_0x3133 msg = Serializer.Deserialize<CSChangeItem_0x3133>(body);
                    long count = ItemCount(a, msg.type) + (long)msg.change_cnt;
                    Tell("0x3133 user " + a.UserId + ": item " + msg.type + " " + msg.change_cnt.ToString("+0;-0") + (count < 0 ? ": not enough" : " = " + count));
                    if (count >= 0) a.Items[msg.type] = (uint)count;
                    c.Send(cmd, new SCSyncItemCount_0x3133 { itemid = msg.type, count = ItemCount(a, msg.type) });
                    break;
                }
                case ProtoCMD.CLIENT_GET_ALL_PICTURE:
                    Tell("0x3135 user " + a.UserId + ": " + a.Pictures.Count + " pictures");
                    SendPictures(c, a);
                    break;
                case ProtoCMD.CLIENT_FINISH_PICTURE:
                {
                    CSFinishPicture_0x3138 msg = Serializer.Deserialize<CSFinishPicture_0x3138>(body);
                    a.Pictures[msg.uniqueid] = 1;
                    Tell("0x3138 user " + a.UserId + ": picture " + msg.uniqueid + " finished");
                    break;
                }
                case ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD:
                {
                    Tell("0x3145 user " + a.UserId + ": " + a.Beans + " beans into gold " + a.Gold);
                    SCNotifyRewardItem_0x3310 harvest = new SCNotifyRewardItem_0x3310();
                    if (a.Beans > 0) harvest.items.Add(new MoleRewardItem { itemid = BeanItem, count = a.Beans });
                    a.Gold += a.Beans;
                    a.Beans = 0;
                    c.Send(cmd, new CSColletMoleDou_0x3145());
                    c.Send(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, new SCSyncMoleDou_0x3146 { count = a.Beans });
                    if (harvest.items.Count > 0) c.Send(ProtoCMD.CLIENT_NOTIFY_REWARD_INFO, harvest);
                    break;
                }
                case ProtoCMD.CLIENT_SET_LEARN_STEP:
                    a.LearnStep = Serializer.Deserialize<CSSetLearnStep_0x3147>(body).step;
                    Tell("0x3147 user " + a.UserId + ": step " + a.LearnStep);
                    c.Send(cmd, new SCSetLearnStep_0x3147 { step = a.LearnStep });
                    break;
                case ProtoCMD.CLIENT_HELP_GO_HOME:
                case ProtoCMD.CLIENT_HELP_GO_DUNGEON:
                    Tell("0x" + cmd.ToString("x4") + " user " + a.UserId);
                    SetMoleState(a, cmd == ProtoCMD.CLIENT_HELP_GO_HOME ? 0u : 1u);
                    break;
                case ProtoCMD.CLIENT_HELP_REWARD_ITEM:
                    Tell("0x3322 user " + a.UserId);
                    Reward(a, new Dictionary<uint, uint> { { 7001, 1 }, { 7002, 1 } }, new uint[0]);
                    break;
                default:
                    Tell("unknown command 0x" + cmd.ToString("x4"));
                    break;
            }
        }

        protected override void Closed(Connection c)
        {
            Connection online;
            if (m_Online.TryGetValue(c.UserId, out online) && online == c) m_Online.Remove(c.UserId);
        }

        void Login(Connection c, Account a)
        {
            SCLogin_0x3000 ret = new SCLogin_0x3000 { flag = a.Registered ? 0u : 1u, userID = a.UserId };
            if (a.Registered)
            {
                ret.name = a.Name;
                ret.charid = a.CharId;
                ret.gold = a.Gold;
                ret.score = a.Beans;
                ret.login_server_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            c.Send(ProtoCMD.Cmd_LoginGameServer, ret);
            if (!a.Registered) return;
            c.Send(ProtoCMD.CLIENT_SET_LEARN_STEP, new SCSetLearnStep_0x3147 { step = a.LearnStep });
            SendMoleInfo(a);
        }

        static uint ItemCount(Account a, uint item)
        {
            uint count;
            return a.Items.TryGetValue(item, out count) ? count : 0;
        }

        static void SendPicture(Connection c, uint picture, uint state)
        {
            c.Send(ProtoCMD.CLIENT_ADD_PICTURE, new SCAddPictuer_0x3136 { uniqueid = picture, type = picture, state = state });
        }

        /// <summary>A 0x3136 for each picture the user owns.</summary>
        static void SendPictures(Connection c, Account a)
        {
            foreach (KeyValuePair<uint, uint> p in a.Pictures) SendPicture(c, p.Key, p.Value);
        }

        /// <summary>A 0x3132 with the items the user holds; returns how many it lists.</summary>
        static int SendItems(Connection c, Account a)
        {
            SCGetAllItems_0x3132 ret = new SCGetAllItems_0x3132();
            foreach (KeyValuePair<uint, uint> item in a.Items)
                if (item.Value > 0) ret.items.Add(new iteminfo { type = item.Key, count = item.Value });
            c.Send(ProtoCMD.CLIENT_GET_ALL_ITEMS, ret);
            return ret.items.Count;
        }

        /// <summary>The user's connection, or null when offline.</summary>
        Connection Online(Account a)
        {
            Connection c;
            return a != null && m_Online.TryGetValue(a.UserId, out c) ? c : null;
        }

        bool Reward(Account a, IDictionary<uint, uint> items, IList<uint> pictures)
        {
            SCNotifyRewardItem_0x3310 msg = new SCNotifyRewardItem_0x3310();
            List<uint> added = new List<uint>();
            foreach (KeyValuePair<uint, uint> item in items)
            {
                a.Items[item.Key] = ItemCount(a, item.Key) + item.Value;
                msg.items.Add(new MoleRewardItem { itemid = item.Key, count = item.Value });
            }
            foreach (uint picture in pictures)
            {
                msg.pictures.Add(new MoleRewardPicture { picid = picture });
                if (a.Pictures.ContainsKey(picture)) continue;
                a.Pictures[picture] = 0;
                added.Add(picture);
            }
            Connection c = Online(a);
            if (c == null) return false;
            c.Send(ProtoCMD.CLIENT_NOTIFY_REWARD_INFO, msg);
            foreach (KeyValuePair<uint, uint> item in items)
                c.Send(ProtoCMD.CLIENT_UPDATE_ITEM, new SCSyncItemCount_0x3133 { itemid = item.Key, count = ItemCount(a, item.Key) });
            foreach (uint picture in added) SendPicture(c, picture, 0);
            return true;
        }

        bool SendMoleInfo(Account a)
        {
            Connection c = Online(a);
            return c != null && c.Send(ProtoCMD.CLIENT_INIT_MOLE_INFO,
                new SCInitMoleInfo { iconid = a.MoleIconId, charid = a.MoleCharId, name = a.MoleName, state = a.MoleState });
        }

        bool SetMoleState(Account a, uint state)
        {
            a.MoleState = state;
            Connection c = Online(a);
            return c != null && c.Send(ProtoCMD.CLIENT_NOTIFY_MOLE_STATE, new SCNotifyMoleState { state = state });
        }

        /// <summary>Gives items (id to count) and pictures, then tells the user: the reward (0x3310), each item's new
        /// count (0x3133) and each new picture (0x3136).</summary>
        public bool PushReward(uint userId, IDictionary<uint, uint> items, IList<uint> pictures)
        {
            lock (Store)
            {
                Account a = Store.Find(userId);
                return a != null && Reward(a, items, pictures);
            }
        }

        /// <summary>Sets the pet's icon, character, name and state, and sends them (CLIENT_INIT_MOLE_INFO).</summary>
        public bool PushMoleInfo(uint userId, uint iconId, uint charId, string name, uint state)
        {
            lock (Store)
            {
                Account a = Store.Find(userId);
                if (a == null) return false;
                a.MoleIconId = iconId;
                a.MoleCharId = charId;
                a.MoleName = name;
                a.MoleState = state;
                return SendMoleInfo(a);
            }
        }

        /// <summary>Sets the pet's state and sends it (CLIENT_NOTIFY_MOLE_STATE).</summary>
        public bool PushMoleState(uint userId, uint state)
        {
            lock (Store)
            {
                Account a = Store.Find(userId);
                return a != null && SetMoleState(a, state);
            }
        }

        /// <summary>Sends an error notice (0x0001) with the code, naming cmd as the request that failed.</summary>
        public bool PushError(uint userId, uint code, uint cmd = 0)
        {
            lock (Store)
            {
                Connection c = Online(Store.Find(userId));
                return c != null && c.Send(ProtoCMD.CLIENT_ERROR_NOTIFY_CMD, new SCErrorNotify_0x0001 { cmd = cmd, dwErrorCode = code });
            }
        }

        /// <summary>Sets the user's beans and sends the count (0x3146).</summary>
        public bool PushBeans(uint userId, uint count)
        {
            lock (Store)
            {
                Account a = Store.Find(userId);
                if (a == null) return false;
                a.Beans = count;
                Connection c = Online(a);
                return c != null && c.Send(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, new SCSyncMoleDou_0x3146 { count = count });
            }
        }
    }
}
