/*
 * Wraps a list of FriendInfo records in friendInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class SocialDataResult
    {
        public List<FriendInfo> friendInfos;
    }
}
