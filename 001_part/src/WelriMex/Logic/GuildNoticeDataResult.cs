/*
 * Wraps a list of GuildNoticeInfo records in noticeInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildNoticeDataResult
    {
        public List<GuildNoticeInfo> noticeInfos;
    }
}
