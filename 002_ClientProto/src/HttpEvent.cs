/*
 * Carries an event type plus an optional protobuf body stream; HasBody is false for a null or
 * empty stream.
 */
using System.IO;

public class HttpEvent : BaseEvent
{
    private MemoryStream _bodyStream;

    public HttpEvent(string type, MemoryStream bodyMStream = null) : base(type)
    {
        _bodyStream = bodyMStream;
    }

    public MemoryStream BodyStream
    {
        get { return _bodyStream; }
    }

    public bool HasBody()
    {
        if (BodyStream == null)
        {
            return false;
        }
        if (BodyStream.Length == 0)
        {
            return false;
        }

        return true;
    }

    public T GetData<T>()
    {
        // Rewinding first lets GetData be called more than once on the same stream.
        BodyStream.Position = 0L;
        return ProtoBuf.Serializer.Deserialize<T>(BodyStream);
    }
}
