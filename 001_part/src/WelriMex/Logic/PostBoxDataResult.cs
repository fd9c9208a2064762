/*
 * Wraps a list of PostInfo entries in postList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class PostBoxDataResult
    {
        public List<PostInfo> postList;
    }
}
