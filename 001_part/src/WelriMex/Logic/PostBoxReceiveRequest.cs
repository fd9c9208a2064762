/*
 * Wraps a list of 64-bit ids in posts, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class PostBoxReceiveRequest
    {
        public List<ulong> posts;
    }
}
