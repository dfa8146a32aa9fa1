// Stand-in for XLua (namespace XLua): LuaEnv, LuaTable, LuaFunction, LuaException, the
// CSharpCallLua/LuaCallCSharp marks and SignatureLoader, handing the Lua itself on to MoonSharp.
// A Lua table is mapped to a C# interface by a DispatchProxy that calls the table's functions
// (as methods: the table is passed as self) and reads or writes its fields (as properties).
// SignatureLoader really checks RSA signatures: see its comment for the signed-file layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Loaders;
using UnityEngine;

namespace XLua
{
    /// <summary>Marks a C# interface or delegate that Lua values are mapped to (only a mark here: mapping works by reflection).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class CSharpCallLuaAttribute : Attribute { }

    /// <summary>A Lua error (syntax or run time) seen from C#.</summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
        public LuaException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>One Lua virtual machine.</summary>
    public class LuaEnv : IDisposable
    {
        /// <summary>Finds a module for require: gets its name (and may rewrite it to the file's path, used
        /// as the chunk name); returns its bytes, or null if this loader does not have it.</summary>
        public delegate byte[] CustomLoader(ref string filepath);

        internal readonly Script m_Script;
        readonly List<CustomLoader> m_Loaders = new List<CustomLoader>();
        readonly LuaTable m_Global;
        bool m_Disposed;

        public LuaEnv()
        {
            m_Script = new Script(CoreModules.Preset_Complete);
            m_Script.Options.DebugPrint = s => Debug.Log("LUA: " + s);
            m_Script.Options.ScriptLoader = new Loader(this);
            m_Global = new LuaTable(this, m_Script.Globals);
        }

        /// <summary>The global table (_G).</summary>
        public LuaTable Global { get { CheckAlive(); return m_Global; } }

        /// <summary>Runs a chunk of Lua; returns what it returns. env: the table its globals live in (default _G).</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            CheckAlive();
            DynValue r;
            try
            {
                r = m_Script.DoString(chunk, env == null ? null : env.m_Table, chunkName);
            }
            catch (InterpreterException e) { throw new LuaException(e.DecoratedMessage ?? e.Message, e); }
            return LuaConvert.Results(this, r);
        }

        /// <summary>Adds a loader that require tries, in the order added.</summary>
        public void AddLoader(CustomLoader loader)
        {
            CheckAlive();
            if (loader == null) throw new ArgumentNullException("loader");
            m_Loaders.Add(loader);
        }

        /// <summary>Per-frame housekeeping. MoonSharp's tables are .NET objects that the .NET collector
        /// frees, so there are no released references to hand back: this only counts.</summary>
        public void Tick() { CheckAlive(); TickCount++; }
        public int TickCount { get; private set; }

        public void Dispose() { m_Disposed = true; }

        void CheckAlive() { if (m_Disposed) throw new InvalidOperationException("LuaEnv is disposed"); }

        /// <summary>require goes through the custom loaders; the first one that has the module wins.</summary>
        sealed class Loader : IScriptLoader
        {
            readonly LuaEnv m_Env;
            readonly Dictionary<string, byte[]> m_Found = new Dictionary<string, byte[]>();
            public Loader(LuaEnv env) { m_Env = env; }

            public string ResolveModuleName(string modname, Table globalContext)
            {
                foreach (CustomLoader l in m_Env.m_Loaders)
                {
                    string path = modname;
                    byte[] bytes;
                    try { bytes = l(ref path); }
                    catch (InterpreterException) { throw; }
                    catch (Exception e) { throw new ScriptRuntimeException("error loading module '" + modname + "': " + e.Message); }
                    if (bytes == null) continue;
                    string key = "@" + path;
                    m_Found[key] = bytes;
                    return key;
                }
                return null;
            }

            public string ResolveFileName(string filename, Table globalContext) { return filename; }

            public object LoadFile(string file, Table globalContext)
            {
                byte[] bytes;
                if (m_Found.TryGetValue(file, out bytes)) { m_Found.Remove(file); return LuaConvert.Text(bytes); }
                throw new ScriptRuntimeException("cannot load '" + file + "'");
            }
        }
    }

    /// <summary>A reference to a Lua value held from C#.</summary>
    public abstract class LuaBase : IDisposable
    {
        internal readonly LuaEnv m_Env;
        internal LuaBase(LuaEnv env) { m_Env = env; }
        public virtual void Dispose() { }
    }

    public class LuaTable : LuaBase
    {
        internal readonly Table m_Table;
        internal LuaTable(LuaEnv env, Table table) : base(env) { m_Table = table; }

        /// <summary>The field's value as T: numbers, strings, bools, LuaTable, LuaFunction, or a C# interface
        /// that the table (or a table in the field) is mapped to.</summary>
        public T Get<T>(string key) { return (T)LuaConvert.FromLua(m_Env, m_Table.Get(key), typeof(T)); }
        public override string ToString() { return "table :" + m_Table.GetHashCode(); }
    }

    public class LuaFunction : LuaBase
    {
        internal readonly DynValue m_Function;
        internal LuaFunction(LuaEnv env, DynValue function) : base(env) { m_Function = function; }
    }

    /// <summary>Values between C# and MoonSharp.</summary>
    internal static class LuaConvert
    {
        internal static string Text(byte[] b)
        {
            int start = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, start, b.Length - start);
        }

        internal static DynValue Call(LuaEnv env, DynValue fn, object[] args)
        {
            DynValue[] a = new DynValue[args.Length];
            for (int i = 0; i < args.Length; i++) a[i] = ToLua(env, args[i]);
            try { return env.m_Script.Call(fn, a); }
            catch (InterpreterException e) { throw new LuaException(e.DecoratedMessage ?? e.Message, e); }
        }

        internal static DynValue Nth(DynValue r, int i)
        {
            if (r == null || r.Type == DataType.Void) return DynValue.Nil;
            if (r.Type == DataType.Tuple) return i < r.Tuple.Length ? r.Tuple[i] : DynValue.Nil;
            return i == 0 ? r : DynValue.Nil;
        }

        internal static object[] Results(LuaEnv env, DynValue r)
        {
            if (r == null || r.Type == DataType.Void) return new object[0];
            if (r.Type == DataType.Tuple) return Array.ConvertAll(r.Tuple, v => FromLua(env, v, typeof(object)));
            return new[] { FromLua(env, r, typeof(object)) };
        }

        internal static DynValue ToLua(LuaEnv env, object o)
        {
            if (o == null) return DynValue.Nil;
            if (o is DynValue) return (DynValue)o;
            if (o is LuaTable) return DynValue.NewTable(((LuaTable)o).m_Table);
            if (o is LuaFunction) return ((LuaFunction)o).m_Function;
            LuaInterfaceProxy p = o as LuaInterfaceProxy;
            if (p != null) return DynValue.NewTable(p.m_Table);
            if (o is string || o is bool || o is char || o.GetType().IsPrimitive || o is decimal || o is Enum || o is Delegate || o is Table)
                return o is Enum ? DynValue.NewNumber(Convert.ToDouble(o)) : DynValue.FromObject(env.m_Script, o);
            // Any other C# object reaches Lua as userdata, its members by reflection.
            if (!UserData.IsTypeRegistered(o.GetType())) UserData.RegisterType(o.GetType());
            return UserData.Create(o);
        }

        internal static object FromLua(LuaEnv env, DynValue v, Type t)
        {
            if (t == typeof(DynValue)) return v;
            if (v == null || v.IsNil()) return t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null;
            if (t == typeof(LuaTable) || (t == typeof(object) && v.Type == DataType.Table))
                return v.Type == DataType.Table ? new LuaTable(env, v.Table) : Mismatch(v, t);
            bool isFn = v.Type == DataType.Function || v.Type == DataType.ClrFunction;
            if (t == typeof(LuaFunction) || (t == typeof(object) && isFn))
                return isFn ? new LuaFunction(env, v) : Mismatch(v, t);
            if (t.IsInterface && v.Type == DataType.Table) return LuaInterfaceProxy.Create(env, v.Table, t);
            if (t == typeof(object)) return v.ToObject();
            if (t.IsEnum && v.Type == DataType.Number) return Enum.ToObject(t, (long)v.Number);
            try { return v.ToObject(t); }
            catch (InterpreterException) { return Mismatch(v, t); }
        }

        static object Mismatch(DynValue v, Type t)
        {
            throw new InvalidCastException("can not assign a Lua " + v.Type.ToLuaTypeString() + " to " + t.FullName);
        }
    }

    /// <summary>A C# interface over a Lua table: methods call table functions as methods (self first),
    /// properties read and write the table's fields.</summary>
    public class LuaInterfaceProxy : DispatchProxy
    {
        internal LuaEnv m_Env;
        internal Table m_Table;

        internal static object Create(LuaEnv env, Table table, Type iface)
        {
            object o = DispatchProxy.Create(iface, typeof(LuaInterfaceProxy));
            LuaInterfaceProxy p = (LuaInterfaceProxy)o;
            p.m_Env = env; p.m_Table = table;
            return o;
        }

        protected override object Invoke(MethodInfo m, object[] args)
        {
            if (m.IsSpecialName && m.Name.StartsWith("get_") && args.Length == 0)
                return LuaConvert.FromLua(m_Env, m_Table.Get(m.Name.Substring(4)), m.ReturnType);
            if (m.IsSpecialName && m.Name.StartsWith("set_") && args.Length == 1)
            {
                m_Table.Set(m.Name.Substring(4), LuaConvert.ToLua(m_Env, args[0]));
                return null;
            }
            if (m.IsSpecialName && m.Name.StartsWith("get_") && args.Length == 1)
                return LuaConvert.FromLua(m_Env, m_Table.Get(LuaConvert.ToLua(m_Env, args[0])), m.ReturnType);
            if (m.IsSpecialName && m.Name.StartsWith("set_") && args.Length == 2)
            {
                m_Table.Set(LuaConvert.ToLua(m_Env, args[0]), LuaConvert.ToLua(m_Env, args[1]));
                return null;
            }
            DynValue fn = m_Table.Get(m.Name);
            if (fn.Type != DataType.Function && fn.Type != DataType.ClrFunction)
                throw new LuaException("the Lua table has no function '" + m.Name + "' for " + m.DeclaringType.FullName);
            ParameterInfo[] ps = m.GetParameters();
            List<object> callArgs = new List<object> { DynValue.NewTable(m_Table) };
            for (int i = 0; i < ps.Length; i++) if (!ps[i].IsOut) callArgs.Add(args[i]);
            DynValue r = LuaConvert.Call(m_Env, fn, callArgs.ToArray());
            // First result is the return value (if any); further results fill ref/out parameters in order.
            int k = 0;
            object ret = null;
            if (m.ReturnType != typeof(void)) ret = LuaConvert.FromLua(m_Env, LuaConvert.Nth(r, k++), m.ReturnType);
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef)
                    args[i] = LuaConvert.FromLua(m_Env, LuaConvert.Nth(r, k++), ps[i].ParameterType.GetElementType());
            return ret;
        }
    }

    /// <summary>
    /// A loader that hands on only files whose RSA signature checks with the given public key.
    /// Key: a base64 Windows CryptoAPI PUBLICKEYBLOB (RSA1), as the game passes it.
    /// Signed file layout: the first (key bits / 8) bytes (128 for the game's 1024-bit key) are a
    /// PKCS#1 v1.5 signature, SHA-1, over the rest of the file; the rest is the Lua source that is
    /// handed on. A file the inner loader does not have stays null (not found); a file that is too short
    /// or whose signature does not check throws (require fails with that error).
    /// </summary>
    public class SignatureLoader
    {
        readonly LuaEnv.CustomLoader m_Loader;
        readonly RSAParameters m_Key;
        readonly int m_SignatureLength;

        public SignatureLoader(string publicKey, LuaEnv.CustomLoader loader)
        {
            if (loader == null) throw new ArgumentNullException("loader");
            m_Loader = loader;
            m_Key = ReadPublicKeyBlob(Convert.FromBase64String(publicKey), out m_SignatureLength);
        }

        public static implicit operator LuaEnv.CustomLoader(SignatureLoader signatureLoader)
        {
            return signatureLoader.Load;
        }

        byte[] Load(ref string filepath)
        {
            byte[] data = m_Loader(ref filepath);
            if (data == null) return null;
            if (data.Length < m_SignatureLength) throw new InvalidProgramException(filepath + " length less than " + m_SignatureLength + ": it is not signed");
            byte[] sig = new byte[m_SignatureLength];
            byte[] body = new byte[data.Length - m_SignatureLength];
            Buffer.BlockCopy(data, 0, sig, 0, sig.Length);
            Buffer.BlockCopy(data, sig.Length, body, 0, body.Length);
            using (RSA rsa = RSA.Create())
            {
                rsa.ImportParameters(m_Key);
                if (!rsa.VerifyData(body, sig, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1))
                    throw new InvalidProgramException(filepath + " has invalid signature!");
            }
            return body;
        }

        /// <summary>PUBLICKEYBLOB: BLOBHEADER (type 6, version 2, reserved, alg id), "RSA1", bit length,
        /// public exponent (all little-endian), then the modulus, little-endian.</summary>
        static RSAParameters ReadPublicKeyBlob(byte[] blob, out int modulusLength)
        {
            if (blob.Length < 20 || blob[0] != 0x06 || blob[1] != 0x02 || Encoding.ASCII.GetString(blob, 8, 4) != "RSA1")
                throw new ArgumentException("the public key is not a CryptoAPI RSA PUBLICKEYBLOB");
            int bits = BitConverter.ToInt32(blob, 12);
            uint exp = BitConverter.ToUInt32(blob, 16);
            modulusLength = bits / 8;
            if (blob.Length < 20 + modulusLength) throw new ArgumentException("the public key blob is cut short");
            byte[] modulus = new byte[modulusLength];
            for (int i = 0; i < modulusLength; i++) modulus[i] = blob[20 + modulusLength - 1 - i];
            List<byte> e = new List<byte> { (byte)(exp >> 24), (byte)(exp >> 16), (byte)(exp >> 8), (byte)exp };
            while (e.Count > 1 && e[0] == 0) e.RemoveAt(0);
            return new RSAParameters { Modulus = modulus, Exponent = e.ToArray() };
        }
    }
}
