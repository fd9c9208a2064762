/*
 * Wraps a list of TutorialInfo entries in clearTutorialInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class TutorialSkipResult
    {
        public List<TutorialInfo> clearTutorialInfos;
    }
}
