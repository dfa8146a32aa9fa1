// Stand-in for Unity's networking classes: UnityWebRequest and its handlers, WWW, WWWForm, AssetBundle,
// AssetBundleManifest and Hash128.
// HTTP is real (HttpClient); a request runs on a background task from SendWebRequest and is handed over on the
// main thread: isDone flips there, and engine objects (Texture2D, AssetBundle) are made there, when first read.
// While requests are in flight each frame waits up to FrameWaitMs of real time for one of them to answer, so a
// test that steps frames quickly sees the response a frame after sending, not after its frame budget ran out.
// "file://" URLs read the local file. A request without a timeout gives up after 30 s without data.
// An AssetBundle file is a zip: an entry "X.view" is a view (prefab), "X.png" a picture, an entry named
// "AssetBundleManifest" the manifest (one line a bundle: "name hash dep1,dep2"), anything else a TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
            m_IsDone = () => request.isDone;
            m_Progress = () => request.downloadProgress;
        }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        string m_Url, m_Method = kHttpVerbGET;
        DownloadHandler m_Download;
        UploadHandler m_Upload;
        readonly List<KeyValuePair<string, string>> m_RequestHeaders = new List<KeyValuePair<string, string>>();
        bool m_Sent, m_Done, m_Disposed, m_NetworkError, m_HttpError;
        string m_Error;
        long m_ResponseCode = -1;
        Dictionary<string, string> m_ResponseHeaders;
        internal string m_StatusLine;
        Task<Outcome> m_Task;
        CancellationTokenSource m_Abort;
        readonly Counter m_Counter = new Counter();
        long m_UploadSize;
        UnityWebRequestAsyncOperation m_Operation;

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            m_Url = url; this.method = method; m_Download = downloadHandler; m_Upload = uploadHandler;
        }

        // ---- Factories ----
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            byte[] payload = formData == null ? null : formData.data;
            if (payload != null && payload.Length == 0) payload = null;
            r.m_Upload = new UploadHandlerRaw(payload);
            if (formData != null)
                foreach (KeyValuePair<string, string> h in formData.headers)
                {
                    if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) r.m_Upload.contentType = h.Value;
                    else r.SetRequestHeader(h.Key, h.Value);
                }
            return r;
        }
        public string method
        {
            get { return m_Method; }
            set
            {
                CheckNotSent();
                if (string.IsNullOrEmpty(value)) throw new ArgumentException("Cannot set a UnityWebRequest's method to an empty or null string");
                m_Method = value.ToUpperInvariant();
            }
        }
        public DownloadHandler downloadHandler { get { return m_Download; } set { CheckNotSent(); m_Download = value; } }
        /// <summary>Seconds; 0 means none (the stand-in still gives up after 30 s without data).</summary>
        public int timeout { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;

        void CheckNotSent()
        {
            if (m_Sent) throw new InvalidOperationException("UnityWebRequest has already been sent; its properties cannot be modified");
        }

        static readonly HashSet<string> s_ForbiddenHeaders = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "accept-charset", "access-control-request-headers", "access-control-request-method", "connection", "date", "dnt",
            "expect", "host", "keep-alive", "origin", "referer", "te", "trailer", "transfer-encoding", "upgrade", "via",
            "content-length", "x-unity-version"
        };

        public void SetRequestHeader(string name, string value)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("Cannot set a Request Header with a null or empty name");
            if (value == null) throw new ArgumentException("Cannot set a Request header with a null");
            CheckNotSent();
            if (s_ForbiddenHeaders.Contains(name)) throw new ArgumentException("Cannot override system-specified headers");
            m_RequestHeaders.RemoveAll(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase));
            m_RequestHeaders.Add(new KeyValuePair<string, string>(name, value));
        }

        // ---- Sending ----
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Disposed) throw new InvalidOperationException("The UnityWebRequest has been disposed");
            if (m_Sent) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            m_Sent = true;
            m_Operation = new UnityWebRequestAsyncOperation(this);
            if (string.IsNullOrEmpty(m_Url))
            {
                Finish(0, null, null, "<url> is empty", null);
                return m_Operation;
            }
            Snapshot s = new Snapshot
            {
                url = m_Url, method = m_Method, timeoutSec = timeout,
                headers = new List<KeyValuePair<string, string>>(m_RequestHeaders),
                body = m_Upload != null && m_Upload.data != null ? (byte[])m_Upload.data.Clone() : null,
                contentType = m_Upload != null ? m_Upload.contentType : null,
                filePath = m_Download is DownloadHandlerFile ? ((DownloadHandlerFile)m_Download).m_Path : null,
                removeFileOnAbort = m_Download is DownloadHandlerFile && ((DownloadHandlerFile)m_Download).removeFileOnAbort,
                counter = m_Counter,
            };
            m_UploadSize = s.body != null ? s.body.Length : 0;
            m_Abort = new CancellationTokenSource();
            CancellationToken token = m_Abort.Token;
            m_Task = Task.Run(() => Transport.Run(s, token));
            RequestPump.Add(this);
            return m_Operation;
        }
        [Obsolete("Use SendWebRequest")]
        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

        internal Task WaitHandle { get { return m_Task; } }

        /// <summary>Main thread: takes over the background result once it is in.</summary>
        internal void TryComplete()
        {
            if (m_Done || m_Task == null || !m_Task.IsCompleted) return;
            Outcome o;
            if (m_Task.IsFaulted || m_Task.IsCanceled) o = new Outcome { networkError = m_Task.Exception != null ? m_Task.Exception.GetBaseException().Message : "Unknown Error" };
            else o = m_Task.Result;
            Finish(o.code, o.reason, o.headers, o.networkError, o.body);
        }

        void Finish(long code, string reason, Dictionary<string, string> headers, string networkError, byte[] body)
        {
            if (m_Done) return;
            m_Done = true;
            RequestPump.Remove(this);
            m_ResponseCode = code;
            m_ResponseHeaders = headers;
            m_StatusLine = code > 0 ? "HTTP/1.1 " + code + " " + (string.IsNullOrEmpty(reason) ? StatusText(code) : reason) : null;
            if (networkError != null) { m_NetworkError = true; m_Error = networkError; }
            else if (code >= 400) { m_HttpError = true; m_Error = m_StatusLine; }
            if (m_Download != null)
            {
                string ct = null;
                if (headers != null) headers.TryGetValue("Content-Type", out ct);
                m_Download.Complete(body ?? new byte[0], ct, networkError == null);
            }
        }

        public bool isDone { get { TryComplete(); return m_Done; } }
        public bool isNetworkError { get { TryComplete(); return m_NetworkError; } }
        public bool isHttpError { get { TryComplete(); return m_HttpError; } }
        public string error { get { TryComplete(); return m_Error; } }
        /// <summary>-1 before a response; 0 after a network error.</summary>
        public long responseCode { get { TryComplete(); return m_NetworkError && m_ResponseCode < 0 ? 0 : m_ResponseCode; } }
        public float downloadProgress
        {
            get
            {
                if (isDone) return 1f;
                if (!m_Sent) return 0f;
                long len = Interlocked.Read(ref m_Counter.length), got = Interlocked.Read(ref m_Counter.received);
                return len > 0 ? Mathf.Clamp01((float)got / len) : 0f;
            }
        }

        /// <summary>Stops a request in flight: it is done at once, with the network error "Request aborted".</summary>
        public void Abort()
        {
            TryComplete();
            if (!m_Sent || m_Done) return;
            m_Abort.Cancel();
            // Let the transfer wind down so that a file it wrote is closed (and removed if asked) on return.
            try { m_Task.Wait(2000); } catch (Exception) { }
            Finish(0, null, null, "Request aborted", null);
        }

        public void Dispose()
        {
            if (m_Disposed) return;
            Abort();
            m_Disposed = true;
            RequestPump.Remove(this);
            if (disposeDownloadHandlerOnDispose && m_Download != null) m_Download.Dispose();
            if (disposeUploadHandlerOnDispose && m_Upload != null) m_Upload.Dispose();
        }

        internal static string StatusText(long code)
        {
            switch (code)
            {
                case 200: return "OK";
                case 201: return "Created";
                case 204: return "No Content";
                case 206: return "Partial Content";
                case 301: return "Moved Permanently";
                case 302: return "Found";
                case 304: return "Not Modified";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 403: return "Forbidden";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                case 408: return "Request Timeout";
                case 409: return "Conflict";
                case 410: return "Gone";
                case 413: return "Payload Too Large";
                case 429: return "Too Many Requests";
                case 500: return "Internal Server Error";
                case 501: return "Not Implemented";
                case 502: return "Bad Gateway";
                case 503: return "Service Unavailable";
                case 504: return "Gateway Timeout";
                default: return "Unknown";
            }
        }
    }

    // ---- The transfer, off the main thread: touches only its snapshot and plain data ----
    internal sealed class Counter { public long received, length = -1; }

    internal sealed class Snapshot
    {
        public string url, method, contentType, filePath;
        public int timeoutSec;
        public bool removeFileOnAbort;
        public List<KeyValuePair<string, string>> headers;
        public byte[] body;
        public Counter counter;
    }

    internal sealed class Outcome
    {
        public long code;
        public string reason, networkError;
        public Dictionary<string, string> headers;
        public byte[] body;
    }

    internal static class Transport
    {
        internal const int StallMs = 30000;
        static readonly HttpClient s_Client = new HttpClient(new SocketsHttpHandler
        {
            AllowAutoRedirect = true,
            MaxAutomaticRedirections = 32,
            UseCookies = false,
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            ConnectTimeout = TimeSpan.FromMilliseconds(StallMs),
        })
        { Timeout = Timeout.InfiniteTimeSpan };

        public static async Task<Outcome> Run(Snapshot s, CancellationToken abort)
        {
            Outcome o = new Outcome { headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            Stream sink = null;
            bool aborted = false;
            using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(abort))
            {
                cts.CancelAfter(s.timeoutSec > 0 ? s.timeoutSec * 1000 : StallMs);
                try
                {
                    string localPath = LocalPath(s.url);
                    if (localPath != null)
                    {
                        byte[] bytes;
                        try { bytes = File.ReadAllBytes(localPath); }
                        catch (IOException) { o.networkError = "Cannot connect to destination host"; return o; }
                        catch (UnauthorizedAccessException) { o.networkError = "Cannot connect to destination host"; return o; }
                        Interlocked.Exchange(ref s.counter.length, bytes.Length);
                        o.code = 200; o.reason = "OK";
                        o.headers["Content-Length"] = bytes.Length.ToString();
                        sink = OpenSink(s);
                        sink.Write(bytes, 0, bytes.Length);
                        Interlocked.Exchange(ref s.counter.received, bytes.Length);
                    }
                    else
                    {
                        using (HttpRequestMessage msg = new HttpRequestMessage(new HttpMethod(s.method), s.url))
                        {
                            if (s.body != null)
                            {
                                msg.Content = new ByteArrayContent(s.body);
                                msg.Content.Headers.TryAddWithoutValidation("Content-Type", s.contentType ?? "application/octet-stream");
                            }
                            msg.Headers.TryAddWithoutValidation("User-Agent", "UnityPlayer/" + Application.unityVersion + " (UnityWebRequest/1.0)");
                            foreach (KeyValuePair<string, string> h in s.headers)
                            {
                                if (string.Equals(h.Key, "User-Agent", StringComparison.OrdinalIgnoreCase)) msg.Headers.Remove("User-Agent");
                                if (msg.Headers.TryAddWithoutValidation(h.Key, h.Value)) continue;
                                if (msg.Content == null) msg.Content = new ByteArrayContent(new byte[0]);
                                msg.Content.Headers.Remove(h.Key);
                                msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                            using (HttpResponseMessage resp = await s_Client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, cts.Token).ConfigureAwait(false))
                            {
                                o.code = (int)resp.StatusCode;
                                o.reason = resp.ReasonPhrase;
                                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) o.headers[h.Key] = string.Join(", ", h.Value);
                                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) o.headers[h.Key] = string.Join(", ", h.Value);
                                if (resp.Content.Headers.ContentLength.HasValue) Interlocked.Exchange(ref s.counter.length, resp.Content.Headers.ContentLength.Value);
                                sink = OpenSink(s);
                                using (Stream body = await resp.Content.ReadAsStreamAsync(cts.Token).ConfigureAwait(false))
                                {
                                    byte[] buf = new byte[81920];
                                    int n;
                                    while ((n = await body.ReadAsync(buf, 0, buf.Length, cts.Token).ConfigureAwait(false)) > 0)
                                    {
                                        sink.Write(buf, 0, n);
                                        Interlocked.Add(ref s.counter.received, n);
                                        if (s.timeoutSec <= 0) cts.CancelAfter(StallMs);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    aborted = abort.IsCancellationRequested;
                    o.networkError = aborted ? "Request aborted" : "Request timeout";
                }
                catch (HttpRequestException e) { o.networkError = Describe(e); }
                catch (Exception e) { o.networkError = e.GetBaseException().Message; }
                finally
                {
                    if (sink is MemoryStream) o.body = ((MemoryStream)sink).ToArray();
                    if (sink != null) sink.Dispose();
                    if (aborted && s.filePath != null && s.removeFileOnAbort)
                        try { File.Delete(s.filePath); } catch (Exception) { }
                }
            }
            return o;
        }

        static Stream OpenSink(Snapshot s)
        {
            if (s.filePath == null) return new MemoryStream();
            string dir = Path.GetDirectoryName(Path.GetFullPath(s.filePath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            return new FileStream(s.filePath, FileMode.Create, FileAccess.Write);
        }

        static string Describe(HttpRequestException e)
        {
            switch (e.HttpRequestError)
            {
                case HttpRequestError.NameResolutionError: return "Cannot resolve destination host";
                case HttpRequestError.ConnectionError: return "Cannot connect to destination host";
                case HttpRequestError.SecureConnectionError: return "Unable to complete SSL connection";
                case HttpRequestError.ResponseEnded: return "Received no data in response";
                case HttpRequestError.InvalidResponse: return "Malformed HTTP response";
            }
            SocketException se = e.InnerException as SocketException;
            if (se != null && (se.SocketErrorCode == SocketError.HostNotFound || se.SocketErrorCode == SocketError.TryAgain || se.SocketErrorCode == SocketError.NoData))
                return "Cannot resolve destination host";
            if (se != null) return "Cannot connect to destination host";
            return e.GetBaseException().Message;
        }

        /// <summary>The local path of a "file://" URL (or of a plain rooted path), else null.</summary>
        internal static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string p = url.Substring(7);
                if (p.StartsWith("localhost/", StringComparison.OrdinalIgnoreCase)) p = p.Substring(9);
                p = Uri.UnescapeDataString(p);
                if (p.Length >= 3 && p[0] == '/' && p[2] == ':') p = p.Substring(1);
                return p;
            }
            if (url.IndexOf("://", StringComparison.Ordinal) < 0 && Path.IsPathRooted(url)) return url;
            return null;
        }
    }

    /// <summary>Hands finished transfers over on the main thread, and keeps frames from running ahead of them.</summary>
    internal static class RequestPump
    {
        /// <summary>Real milliseconds a frame waits, at most, for one of the requests in flight to answer.</summary>
        internal const int FrameWaitMs = 100;
        static readonly List<UnityWebRequest> s_InFlight = new List<UnityWebRequest>();
        static bool s_Hooked;

        internal static void Add(UnityWebRequest r)
        {
            if (!s_Hooked)
            {
                s_Hooked = true;
                EngineLoop.OnBeforeUpdate += BeforeUpdate;
                EngineLoop.OnWorldReset += WorldReset;
            }
            s_InFlight.Add(r);
        }
        internal static void Remove(UnityWebRequest r) { s_InFlight.Remove(r); }

        static void BeforeUpdate()
        {
            if (s_InFlight.Count == 0) return;
            List<Task> tasks = new List<Task>();
            foreach (UnityWebRequest r in s_InFlight) if (r.WaitHandle != null) tasks.Add(r.WaitHandle);
            if (tasks.Count > 0) { try { Task.WaitAny(tasks.ToArray(), FrameWaitMs); } catch (Exception) { } }
            foreach (UnityWebRequest r in s_InFlight.ToArray()) r.TryComplete();
        }

        static void WorldReset()
        {
            foreach (UnityWebRequest r in s_InFlight.ToArray()) r.Abort();
            s_InFlight.Clear();
        }
    }

    // ---- Handlers ----
    public abstract class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        internal string m_ContentType;
        bool m_Done;
        public bool isDone { get { return m_Done; } }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }
        protected virtual byte[] GetData() { return m_Data; }
        protected virtual string GetText()
        {
            byte[] d = GetData();
            return d != null && d.Length > 0 ? TextEncoding(m_ContentType).GetString(d) : "";
        }
        /// <summary>Main thread: the whole body has arrived (for a file handler it is already on disk).</summary>
        internal virtual void Complete(byte[] body, string contentType, bool ok)
        {
            m_Data = body; m_ContentType = contentType; m_Done = true;
        }
        public virtual void Dispose() { }

        internal static Encoding TextEncoding(string contentType)
        {
            if (contentType != null)
            {
                int i = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                if (i >= 0)
                {
                    string cs = contentType.Substring(i + 8).Split(';')[0].Trim().Trim('"', '\'');
                    try { return Encoding.GetEncoding(cs); } catch (Exception) { }
                }
            }
            return Encoding.UTF8;
        }

        internal static T CheckedHandler<T>(UnityWebRequest www) where T : DownloadHandler
        {
            if (www == null) throw new ArgumentNullException("www");
            if (!www.isDone) throw new InvalidOperationException("Cannot get content from an unfinished UnityWebRequest object");
            if (www.isNetworkError) throw new InvalidOperationException(www.error);
            T h = www.downloadHandler as T;
            if (h == null) throw new InvalidOperationException("The UnityWebRequest's download handler is not a " + typeof(T).Name);
            return h;
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public DownloadHandlerBuffer() { }
    }

    /// <summary>Writes the body to a file as it arrives (folders made as needed).</summary>
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        internal readonly string m_Path;
        public bool removeFileOnAbort { get; set; }
        protected override byte[] GetData() { throw new NotSupportedException("Raw data access is not supported"); }
        protected override string GetText() { throw new NotSupportedException("String access is not supported"); }
        internal override void Complete(byte[] body, string contentType, bool ok) { base.Complete(null, contentType, ok); }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        readonly bool m_Readable = true;
        Texture2D m_Texture;
        public DownloadHandlerTexture(bool readable) { m_Readable = readable; }
        /// <summary>Made on first read, on the main thread; null if the body is not a picture.</summary>
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && isDone && m_Data != null && m_Data.Length > 0)
                {
                    Texture2D t = new Texture2D(2, 2);
                    if (t.LoadImage(m_Data, !m_Readable)) m_Texture = t;
                }
                return m_Texture;
            }
        }
        public static Texture2D GetContent(UnityWebRequest www) { return CheckedHandler<DownloadHandlerTexture>(www).texture; }
    }

    public abstract class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_Data = data; }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) { return GetTexture(uri, false); }
        public static UnityWebRequest GetTexture(string uri, bool nonReadable)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(!nonReadable), null);
        }
    }
}

namespace UnityEngine
{
    /// <summary>The old download class: a UnityWebRequest underneath, sent on construction; yield it to wait.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_Uwr;

        public override bool keepWaiting { get { return !m_Uwr.isDone; } }

        /// <summary>Null until done and on success; "404 Not Found" for an HTTP error; the network error text otherwise.</summary>
        public string error
        {
            get
            {
                if (!m_Uwr.isDone) return null;
                if (m_Uwr.isNetworkError) return m_Uwr.error;
                if (m_Uwr.responseCode >= 400) return m_Uwr.m_StatusLine.Substring("HTTP/1.1 ".Length);
                return null;
            }
        }

        public void Dispose() { m_Uwr.Dispose(); }
    }

    /// <summary>Percent-encoding as Unity's WWWTranscoder does it.</summary>
    internal static class WWWTranscoder
    {
        const string Forbidden = "@&;:<>=?\"'/\\!#%+$,{}|^[]`";
        static byte[] Encode(byte[] input, string space, bool upper)
        {
            string hex = upper ? "0123456789ABCDEF" : "0123456789abcdef";
            List<byte> o = new List<byte>(input.Length * 2);
            foreach (byte b in input)
            {
                if (b == ' ') { foreach (char c in space) o.Add((byte)c); }
                else if (b < 32 || b > 126 || Forbidden.IndexOf((char)b) >= 0) { o.Add((byte)'%'); o.Add((byte)hex[b >> 4]); o.Add((byte)hex[b & 15]); }
                else o.Add(b);
            }
            return o.ToArray();
        }
        /// <summary>For form bodies: spaces become "%20".</summary>
        public static byte[] DataEncode(byte[] input) { return Encode(input, "%20", true); }
    }

    /// <summary>Form fields for a POST: url-encoded, or multipart once binary data is added.</summary>
    public class WWWForm
    {
        readonly List<byte[]> m_Data = new List<byte[]>();
        readonly List<string> m_Names = new List<string>();
        readonly List<string> m_FileNames = new List<string>();
        readonly List<string> m_Types = new List<string>();
        readonly string m_Boundary;
        bool m_ContainsFiles;

        public WWWForm()
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            System.Random r = new System.Random();
            char[] b = new char[40];
            for (int i = 0; i < b.Length; i++) b[i] = chars[r.Next(chars.Length)];
            m_Boundary = new string(b);
        }

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
        public void AddField(string fieldName, string value, Encoding e)
        {
            m_Names.Add(fieldName);
            m_FileNames.Add(null);
            m_Data.Add(e.GetBytes(value));
            m_Types.Add("text/plain; charset=\"" + e.WebName + "\"");
        }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_ContainsFiles ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                if (m_ContainsFiles)
                {
                    for (int i = 0; i < m_Names.Count; i++)
                    {
                        Write(ms, "--" + m_Boundary + "\r\n");
                        Write(ms, "Content-Type: " + m_Types[i] + "\r\n");
                        Write(ms, "Content-disposition: form-data; name=\"" + m_Names[i] + "\"");
                        if (m_FileNames[i] != null) Write(ms, "; filename=\"" + m_FileNames[i] + "\"");
                        Write(ms, "\r\n\r\n");
                        ms.Write(m_Data[i], 0, m_Data[i].Length);
                        Write(ms, "\r\n");
                    }
                    Write(ms, "--" + m_Boundary + "--\r\n");
                }
                else
                {
                    for (int i = 0; i < m_Names.Count; i++)
                    {
                        if (i > 0) ms.WriteByte((byte)'&');
                        byte[] n = WWWTranscoder.DataEncode(Encoding.UTF8.GetBytes(m_Names[i]));
                        byte[] v = WWWTranscoder.DataEncode(m_Data[i]);
                        ms.Write(n, 0, n.Length);
                        ms.WriteByte((byte)'=');
                        ms.Write(v, 0, v.Length);
                    }
                }
                return ms.ToArray();
            }
        }
        static void Write(MemoryStream ms, string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
    }

    /// <summary>A zip of asset files (see the top of this file). As in Unity, a bundle of the same name can't be loaded
    /// twice until the first is unloaded (null and an error), and Unload(true) destroys what was loaded from it.</summary>
    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        static bool s_Hooked;

        sealed class Entry { public string path, lowerPath, file, stem, ext; public byte[] bytes; }
        readonly List<Entry> m_Entries = new List<Entry>();
        readonly Dictionary<string, Object> m_Cache = new Dictionary<string, Object>();

        AssetBundle() { }

        /// <summary>Opens bundle bytes; logs an error and returns null if they are not a bundle or the name is taken.</summary>
        internal static AssetBundle Open(byte[] bytes, string name, string source)
        {
            if (!s_Hooked)
            {
                s_Hooked = true;
                EngineLoop.OnWorldReset += () => { foreach (AssetBundle b in s_Loaded.ToArray()) b.Unload(false); };
            }
            // A clash is found by bundle file name, ignoring case; Unity refuses a second load of
            // the same bundle contents, so a copy under another file name fails there but loads
            // here.
            if (!string.IsNullOrEmpty(name))
                foreach (AssetBundle other in s_Loaded)
                    if (string.Equals(other.name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        Debug.LogError("The AssetBundle '" + source + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                        return null;
                    }
            AssetBundle bundle = new AssetBundle();
            bundle.name = name ?? "";
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry ze in zip.Entries)
                    {
                        if (ze.FullName.EndsWith("/") || ze.FullName.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                        MemoryStream ms = new MemoryStream();
                        using (Stream s = ze.Open()) s.CopyTo(ms);
                        string path = ze.FullName.Replace('\\', '/');
                        string file = path.Substring(path.LastIndexOf('/') + 1);
                        bundle.m_Entries.Add(new Entry
                        {
                            path = path, lowerPath = path.ToLowerInvariant(), file = file,
                            stem = Path.GetFileNameWithoutExtension(file), ext = Path.GetExtension(file).ToLowerInvariant(),
                            bytes = ms.ToArray(),
                        });
                    }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + source + "'.");
                return null;
            }
            s_Loaded.Add(bundle);
            return bundle;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        /// <summary>
        /// The crc argument is ignored here; Unity compares the content against a non-zero CRC
        /// before loading and fails the load when they differ.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] bytes = File.ReadAllBytes(path);
            if (offset > 0)
            {
                if (offset >= (ulong)bytes.Length) { Debug.LogError("Unable to read header from archive file: " + path); return null; }
                byte[] rest = new byte[bytes.Length - (int)offset];
                Array.Copy(bytes, (int)offset, rest, 0, rest.Length);
                bytes = rest;
            }
            return Open(bytes, Path.GetFileName(path), path);
        }
        public bool Contains(string name) { return Matches(name).Count > 0; }

        // Case-insensitive, with or without the extension and any leading folders: "Cube", "cube.view",
        // "Prefabs/Cube" and "assets/prefabs/cube.view" all name the entry "Assets/Prefabs/Cube.view".
        List<Entry> Matches(string name)
        {
            List<Entry> res = new List<Entry>();
            if (string.IsNullOrEmpty(name)) return res;
            string n = name.Replace('\\', '/').ToLowerInvariant();
            foreach (Entry e in m_Entries)
            {
                string noExt = e.ext.Length > 0 ? e.lowerPath.Substring(0, e.lowerPath.Length - e.ext.Length) : e.lowerPath;
                if (n == e.lowerPath || n == noExt || e.lowerPath.EndsWith("/" + n) || noExt.EndsWith("/" + n)) res.Add(e);
            }
            return res;
        }

        static void CheckArgs(string name, Type type)
        {
            if (name == null) throw new NullReferenceException("The input asset name cannot be null.");
            if (name.Length == 0) throw new ArgumentException("The input asset name cannot be empty.");
            if (type == null) throw new NullReferenceException("The input type cannot be null.");
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            CheckArgs(name, type);
            if (m_Destroyed) { Debug.LogError("The AssetBundle has been unloaded."); return null; }
            foreach (Entry e in Matches(name))
            {
                Object o = Make(e, type);
                if (o != null) return o;
            }
            return null;
        }

        /// <summary>The asset of an entry as the asked type, or null if the entry is not of that type. Cached per entry and kind.</summary>
        Object Make(Entry e, Type type)
        {
            bool isView = e.ext == ".view";
            bool isPicture = e.ext == ".png" || e.ext == ".jpg" || e.ext == ".jpeg";
            bool isManifest = e.ext.Length == 0 && string.Equals(e.stem, "AssetBundleManifest", StringComparison.OrdinalIgnoreCase);
            string kind;
            if ((type == typeof(AssetBundleManifest) && !isView && !isPicture) || (isManifest && type == typeof(Object))) kind = "manifest";
            else if (isView && (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))) kind = "view";
            else if (isPicture && type == typeof(Sprite)) kind = "sprite";
            else if (isPicture && (type == typeof(Object) || type == typeof(Texture) || type == typeof(Texture2D))) kind = "texture";
            else if (!isView && (type == typeof(Object) || type == typeof(TextAsset))) kind = "text";
            else return null;

            string key = e.path + "|" + kind;
            Object o;
            if (!m_Cache.TryGetValue(key, out o) || !o)
            {
                switch (kind)
                {
                    case "manifest": o = AssetBundleManifest.Parse(new TextAsset(e.bytes).text); break;
                    case "view": o = ViewLoader.BuildAsset(new TextAsset(e.bytes).text, e.stem); break;
                    case "texture":
                    case "sprite":
                        Texture2D t = new Texture2D(2, 2);
                        if (!t.LoadImage(e.bytes)) return null;
                        t.name = e.stem;
                        o = kind == "sprite" ? (Object)Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)) : t;
                        break;
                    default: o = new TextAsset(e.bytes); break;
                }
                if (o == null) return null;
                o.name = e.stem;
                m_Cache[key] = o;
            }
            if (o is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)o).GetComponent(type);
            return type.IsInstanceOfType(o) ? o : null;
        }

        /// <summary>Frees the bundle; with true, also destroys every asset loaded from it.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            s_Loaded.Remove(this);
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Cache.Values) if (o) DestroyImmediate(o, true);
            m_Cache.Clear();
            m_Destroyed = true;
        }

        internal override void DestroyNow() { Unload(false); }
    }

    /// <summary>The bundles of a build, their hashes and dependencies: an entry "AssetBundleManifest" of lines
    /// "name hash dep1,dep2" (hash and dependencies optional; '#' starts a comment line).</summary>
    public sealed class AssetBundleManifest : Object
    {
        readonly List<string> m_Names = new List<string>();
        readonly Dictionary<string, Hash128> m_Hashes = new Dictionary<string, Hash128>();
        readonly Dictionary<string, string[]> m_Deps = new Dictionary<string, string[]>();

        AssetBundleManifest() { }

        internal static AssetBundleManifest Parse(string text)
        {
            AssetBundleManifest m = new AssetBundleManifest();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string name = t[0];
                if (!m.m_Hashes.ContainsKey(name)) m.m_Names.Add(name);
                m.m_Hashes[name] = t.Length > 1 ? Hash128.Parse(t[1]) : new Hash128();
                m.m_Deps[name] = t.Length > 2 ? t[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            }
            return m;
        }

        public string[] GetAllAssetBundles() { return m_Names.ToArray(); }
        public string[] GetDirectDependencies(string assetBundleName)
        {
            string[] d;
            return assetBundleName != null && m_Deps.TryGetValue(assetBundleName, out d) ? (string[])d.Clone() : new string[0];
        }
        /// <summary>Every bundle that the bundle needs, directly or not, without itself.</summary>
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> res = new List<string>();
            Stack<string> todo = new Stack<string>();
            todo.Push(assetBundleName);
            while (todo.Count > 0)
                foreach (string d in GetDirectDependencies(todo.Pop()))
                    if (d != assetBundleName && !res.Contains(d)) { res.Add(d); todo.Push(d); }
            return res.ToArray();
        }
    }

    /// <summary>A 128-bit hash, written as 32 hex digits.</summary>
    public struct Hash128 : IComparable, IComparable<Hash128>, IEquatable<Hash128>
    {
        ulong m_u64_0, m_u64_1;
        public Hash128(ulong u64_0, ulong u64_1) { m_u64_0 = u64_0; m_u64_1 = u64_1; }

        /// <summary>Up to 32 hex digits (shorter strings are padded with zeros; a non-hex digit counts as 0).</summary>
        public static Hash128 Parse(string hashString)
        {
            string s = (hashString ?? "").Trim();
            if (s.Length > 32) s = s.Substring(0, 32);
            s = s.PadRight(32, '0');
            return new Hash128(Half(s, 0), Half(s, 16));
        }
        static ulong Half(string s, int start)
        {
            ulong v = 0;
            for (int i = start; i < start + 16; i++)
            {
                char c = char.ToLowerInvariant(s[i]);
                int d = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : 0;
                v = (v << 4) | (uint)d;
            }
            return v;
        }
        public override string ToString() { return m_u64_0.ToString("x16") + m_u64_1.ToString("x16"); }

        public bool Equals(Hash128 other) { return m_u64_0 == other.m_u64_0 && m_u64_1 == other.m_u64_1; }
        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return m_u64_0.GetHashCode() ^ (m_u64_1.GetHashCode() * 397); }
        public int CompareTo(Hash128 rhs)
        {
            int c = m_u64_0.CompareTo(rhs.m_u64_0);
            return c != 0 ? c : m_u64_1.CompareTo(rhs.m_u64_1);
        }
        public int CompareTo(object obj)
        {
            if (!(obj is Hash128)) return 1;
            return CompareTo((Hash128)obj);
        }
    }
}
