/*
 * Declares connection start and close hooks, request sending, taking one LResponse per call, and
 * reporting a server timestamp and a millisecond offset.
 */
using UnityEngine;

namespace Libra.Runtime.Network
{
    public interface INetworkProcess
    {
        void OnStartToConnect();
        void OnSendRequest(LRequest request);
        void OnCloseConnection();

        LResponse PopResponse();

        long OnGetServerTimeStamp();
        int OnGetOffsetMillisecond();
    }
}
