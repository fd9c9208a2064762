/*
 * Holds an int errorCode, an int type, a raw byte array message and a list of new PostInfo
 * entries.
 */
using System.Collections.Generic;
using WelriMex.Logic;

namespace WelriMex.Network
{
    public class RequestResult
    {
        public int errorCode;
        public int type;
        public byte[] message;
        public List<PostInfo> newPosts;
    }
}
