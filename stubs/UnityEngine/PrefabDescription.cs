// Stand-in for what a Unity prefab or scene file holds (Unity engine): read from "<path>.prefab" under the game's
// Resources, one statement a line, '#' starts a comment:
//   <Class>                        (a bare word, first line) the component the root carries
//   <field path>: x<N>             the list/array holds N elements: new child objects carrying the element type,
//   <field path>: <Class> x<N>     or <Class>; blank placeholders for sprites, materials and clips
//   <field path>: hidden           the field's object starts inactive
//   <field path>: <Class>          the field's object carries <Class> (more class names: it carries those too)
//   <field path>: under <path>     the field's object sits under the object of that field path (not under its owner),
//                                  as a button's label under its button; <path> may pick a list element: m_pages[1],
//                                  or be ".": the prefab's root
//   <field path> = <value>         a string/number/bool/enum value, or the prefab (or asset) at that Resources path
//   <field path>: ... named <Name> the field's object is named <Name> (else after the field)
//   <field path>/<name>/...: <Class> ...  an object of that name under the field's object (path as in a scene), e.g.
//                                  children a component finds by name; "/<name>" is under the prefab's root; such an
//                                  object's own fields are "<field path>/<name>.<field>"
// A field path names the fields through the filled objects, dotted (m_view.m_slots); a list's elements share one path,
// and one element's own statements take its index (m_buttons[0].m_buttonType = free).
// A scene ("Scenes/<name>.prefab", see SceneManagement) lists objects instead of fields, in order:
//   <object path>: <Class> ...     an object at that path (slash-separated names from the scene's roots) carrying those
//   <object path> = <prefab path>  a copy of that prefab, named after the path's last name; "hidden" as above
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class PrefabDescription
    {
        internal sealed class Statement
        {
            internal readonly List<string> m_classes = new List<string>();
            internal int m_count = -1;
            internal bool m_hidden;
            internal string m_value;
            internal string m_name;
            internal string m_under;
        }

        internal readonly string m_file;
        internal string m_component;
        internal readonly List<string> m_paths = new List<string>();
        readonly Dictionary<string, Statement> m_statements = new Dictionary<string, Statement>();

        internal PrefabDescription(string file, string text)
        {
            m_file = file;
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                int comment = line.IndexOf('#');
                line = (comment >= 0 ? line.Substring(0, comment) : line).Trim();
                if (line.Length == 0) continue;
                int equals = line.IndexOf('=');
                int colon = line.IndexOf(':');
                if (equals > 0 && (colon < 0 || equals < colon))
                {
                    at(line.Substring(0, equals).Trim()).m_value = line.Substring(equals + 1).Trim();
                }
                else if (colon > 0)
                {
                    Statement s = at(line.Substring(0, colon).Trim());
                    string[] words = line.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    for (int w = 0; w < words.Length; w++)
                    {
                        string word = words[w];
                        if (word == "hidden") s.m_hidden = true;
                        else if (word == "named" && w + 1 < words.Length) s.m_name = words[++w];
                        else if (word == "under" && w + 1 < words.Length) s.m_under = words[++w];
                        else if (word.Length > 1 && word[0] == 'x' && int.TryParse(word.Substring(1), out int n)) s.m_count = n;
                        else s.m_classes.Add(word);
                    }
                }
                else if (m_component == null && m_statements.Count == 0 && line.IndexOf(' ') < 0)
                {
                    m_component = line;
                }
                else
                {
                    throw new FormatException(file + ":" + (i + 1) + ": not a statement: " + line);
                }
            }
        }

        Statement at(string path)
        {
            if (!m_statements.TryGetValue(path, out Statement s))
            {
                m_statements[path] = s = new Statement();
                m_paths.Add(path);
            }
            return s;
        }

        readonly HashSet<string> m_used = new HashSet<string>();

        internal Statement Find(string path)
        {
            if (!m_statements.TryGetValue(path, out Statement s)) return null;
            m_used.Add(path);
            return s;
        }

        // A statement whose field path the prefab never reached is a slip in the file: says which.
        internal void CheckAllUsed()
        {
            foreach (string path in m_paths)
                if (!m_used.Contains(path)) throw new FormatException(m_file + ": no field at " + path);
        }

        // One list element's own statements take its index (m_buttons[0].m_buttonType = free) and go before the ones
        // its list's elements share (m_buttons.m_buttonType).
        internal Statement FindElement(string path)
        {
            Statement s = Find(path);
            for (int open = path.LastIndexOf('['); s == null && open >= 0; open = open > 0 ? path.LastIndexOf('[', open - 1) : -1)
            {
                s = FindElement(path.Substring(0, open) + path.Substring(path.IndexOf(']', open) + 1));
            }
            return s;
        }
    }
}
