// Stand-in for the game's account database and account sign-in service (stubs/GameServer): users in memory,
// found by user id, by device account (guest login) or by sign-in account (LoginModel.RequestLoginGarvoBex).
// Callers lock the store while they use it (the servers answer on several threads).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Libra.Util;

namespace GameServer
{
    /// <summary>One user: a character once registered (Name set), its money, bag, pictures, tutorial and pet.</summary>
    public class Account
    {
        public uint UserId;
        /// <summary>The device account (guest) or the sign-in account name.</summary>
        public string Device = "";
        /// <summary>MD5 of the password, for sign-in accounts only.</summary>
        public string PasswordMd5;
        /// <summary>The session of the last sign-in, checked by the login server (0x0100).</summary>
        public string Session;

        public string Name = "";
        public uint CharId;
        public uint Gold = 100;
        /// <summary>The beans waiting in Town; the client holds them as the user's score (login reply, 0x3146).</summary>
        public uint Beans = 5;
        /// <summary>Item id to count: a new account starts with 3 bombs (7001) and 3 fills (7002).</summary>
        public Dictionary<uint, uint> Items = new Dictionary<uint, uint> { { 7001, 3 }, { 7002, 3 } };
        /// <summary>Picture id to state (0 owned, 1 finished); a picture's unique id is its id. Picture 1 is the first one played.</summary>
        public SortedDictionary<uint, uint> Pictures = new SortedDictionary<uint, uint> { { 1, 0 } };
        /// <summary>Bits of the finished tutorials, as TutorialModel sends them.</summary>
        public uint LearnStep;

        public uint MoleIconId = 1;
        public uint MoleCharId;
        public string MoleName = "Mole";
        /// <summary>0 at home, 1 on holiday, 2 travelling, 3 run away (MoleModel).</summary>
        public uint MoleState;

        public bool Registered { get { return Name != ""; } }
    }

    public class AccountStore
    {
        readonly Dictionary<uint, Account> m_Users = new Dictionary<uint, Account>();
        readonly Dictionary<string, Account> m_Devices = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> m_SignIns = new Dictionary<string, Account>();
        uint m_NextId = 10001;

        public IEnumerable<Account> Users { get { return m_Users.Values; } }

        /// <summary>The user of that id, or null.</summary>
        public Account Find(uint userId)
        {
            Account a;
            return m_Users.TryGetValue(userId, out a) ? a : null;
        }

        /// <summary>The user of a device account, or null.</summary>
        public Account FindDevice(string device)
        {
            Account a;
            return m_Devices.TryGetValue(device, out a) ? a : null;
        }

        /// <summary>The user of a device account, made (not yet registered) if there is none.</summary>
        public Account AddDevice(string device)
        {
            Account a = FindDevice(device);
            if (a == null) m_Devices[device] = a = NewUser(device);
            return a;
        }

        /// <summary>An account for the sign-in page; returns its user id (the same one if it exists: the password is replaced).</summary>
        public uint AddSignInAccount(string account, string password)
        {
            Account a;
            if (!m_SignIns.TryGetValue(account, out a)) m_SignIns[account] = a = NewUser(account);
            a.PasswordMd5 = MD5Util.MD5(password);
            return a.UserId;
        }

        /// <summary>Answers the sign-in form (account, passwd = MD5 of the password) as the sign-in page does:
        /// JSON in parentheses, with result 0 and data.uid, data.session, or result 1 and err_desc.</summary>
        public string SignIn(NameValueCollection form)
        {
            Account a;
            string json;
            if (m_SignIns.TryGetValue(form["account"] ?? "", out a) && a.PasswordMd5 == form["passwd"])
            {
                a.Session = Guid.NewGuid().ToString("N");
                json = "{\"result\":0,\"data\":{\"uid\":" + a.UserId + ",\"session\":\"" + a.Session + "\"}}";
            }
            else json = "{\"result\":1,\"err_desc\":\"wrong account or password\"}";
            return "callback(" + json + ")";
        }

        /// <summary>Whether session is the one the last sign-in of that user was given.</summary>
        public bool CheckSession(uint userId, string session)
        {
            Account a = Find(userId);
            return a != null && a.Session != null && a.Session == session;
        }

        Account NewUser(string device)
        {
            Account a = new Account { UserId = m_NextId++, Device = device };
            m_Users[a.UserId] = a;
            return a;
        }
    }
}
