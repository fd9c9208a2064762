// Stand-in for TextWithEvents (clickable-link text UI plug-in): a Text whose link list stays empty, as no link markup is parsed.
using System.Collections.Generic;
using UnityEngine.UI;

public class TextWithEvents : Text
{
    public List<KeyValuePair<string, List<Link>>> linksList = new List<KeyValuePair<string, List<Link>>>();
}
