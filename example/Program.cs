// The start: does Unity's part for the game (loads its first scene, which holds the boot behaviour, and runs frames)
// and passes the player's input from standard input to the screen: "press <Type>[n].<Method> [arg]" calls that
// handler of the n-th active component of that type (0 = first, in printed order; without [n] the last, or the hidden view
// that showed a view in its place, whose buttons it holds) as a prefab's button would, "type <field> <text>" fills that InputField of the active screen. After each input it
// prints each toast and story line that appeared ("~ text"), the active screens (the story and tutorial canvases among them), the
// texts and slider values they show. It ends on end of input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // The screen has settled when it shows the same for this many frames and this long, with no request on its way.
    private const int m_kSettledFrames = 30;
    private const int m_kSettledMilliseconds = 300;
    private const int m_kMaxFrames = 3000;

    private sealed class InputException : Exception
    {
        public InputException(string message) : base(message) { }
    }

    private static Exception m_lastError;
    // The toast lines and the time each had played when last seen: a line that starts again shows a new toast.
    private static readonly Dictionary<UIDescriptionTextComponent, float> m_toastTimes = new Dictionary<UIDescriptionTextComponent, float>();
    // The story line on screen when last seen.
    private static string m_storyLine;

    public static int Main()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
        Console.Write(settle());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                handle(line);
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine("! " + error.Message);
                if (!(error is InputException))
                {
                    Console.Error.WriteLine(error);
                }
            }
            Console.Write(settle());
        }
        return 0;
    }

    private static void handle(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "press" && words.Length >= 2 && words[1].Contains('.'))
        {
            string typeName = words[1].Substring(0, words[1].LastIndexOf('.'));
            string methodName = words[1].Substring(words[1].LastIndexOf('.') + 1);
            int index = -1;
            if (typeName.EndsWith("]") && typeName.Contains('['))
            {
                index = int.Parse(typeName.Substring(typeName.IndexOf('[') + 1).TrimEnd(']'));
                typeName = typeName.Substring(0, typeName.IndexOf('['));
            }
            MonoBehaviour target = findActive(typeName, index);
            if (target == null)
            {
                throw new InputException("no active " + typeName + (index >= 0 ? "[" + index + "]" : string.Empty));
            }
            // Of handlers of one name, the one that takes as many arguments as given.
            MethodInfo[] methods = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(m => m.Name == methodName).ToArray();
            MethodInfo method = methods.Length > 1 ? methods.FirstOrDefault(m => m.GetParameters().Length == (words.Length > 2 ? 1 : 0)) : methods.FirstOrDefault();
            if (method == null)
            {
                throw new InputException(typeName + " has no public " + methodName);
            }
            ParameterInfo[] parameters = method.GetParameters();
            // An event argument that text can't give (a pointer event) is left null.
            bool convertible = parameters.Length > 0 && typeof(IConvertible).IsAssignableFrom(parameters[0].ParameterType);
            object[] args = parameters.Length == 0 ? null : new object[] { convertible ? Convert.ChangeType(words.Length > 2 ? words[2] : "0", parameters[0].ParameterType) : null };
            method.Invoke(target, args);
        }
        else if (words[0] == "type" && words.Length >= 2)
        {
            InputField field = null;
            foreach (MonoBehaviour screen in activeScreens())
            {
                foreach (Component c in walk(screen.transform, false))
                {
                    if (c is InputField input && (input.name == words[1] || input.name == "m_" + words[1]))
                    {
                        field = input;
                    }
                }
            }
            if (field == null)
            {
                throw new InputException("no input field " + words[1]);
            }
            field.text = words.Length > 2 ? words[2] : string.Empty;
        }
        else
        {
            throw new InputException("use: press <Type>[n].<Method> [arg] | type <field> <text>");
        }
    }

    // The n-th active component of that type among the screens, in printed order (n < 0: the top-most one), else a
    // manager of that name.
    private static MonoBehaviour findActive(string typeName, int index)
    {
        List<MonoBehaviour> found = new List<MonoBehaviour>();
        foreach (GameObject root in roots())
        {
            foreach (Component c in walk(root.transform, false))
            {
                if (c is MonoBehaviour mb && mb.GetType().Name == typeName)
                {
                    found.Add(mb);
                }
            }
        }
        if (index >= 0)
        {
            return index < found.Count ? found[index] : null;
        }
        // A shown view's buttons may be wired to the hidden view that showed it in its place (one it holds).
        foreach (GameObject root in found.Count == 0 ? roots() : new GameObject[0])
        {
            found.AddRange(hidden(root.transform, typeName).Where(holdsShownView));
        }
        GameObject manager = found.Count == 0 ? GameObject.Find(typeName) : null;
        return found.Count > 0 ? found[found.Count - 1] : manager != null ? manager.GetComponent(typeName) as MonoBehaviour : null;
    }

    private static bool holdsShownView(MonoBehaviour mb)
    {
        return mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Any(f => f.GetValue(mb) is Component c && c != null && c.gameObject.activeInHierarchy);
    }

    private static IEnumerable<MonoBehaviour> hidden(Transform t, string typeName)
    {
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            if (c is MonoBehaviour mb && mb.GetType().Name == typeName)
            {
                yield return mb;
            }
        }
        foreach (Transform child in t)
        {
            foreach (MonoBehaviour mb in hidden(child, typeName))
            {
                yield return mb;
            }
        }
    }

    // The boot (until the login scene), the scene's UI Root and the story and tutorial canvases over it.
    private static IEnumerable<GameObject> roots()
    {
        foreach (string name in new[] { "GameBoot", "UI Root", "StoryCanvas(Clone)", "TutorialCanvas(Clone)" })
        {
            GameObject root = GameObject.Find(name);
            if (root != null)
            {
                yield return root;
            }
        }
    }

    // The active components under t, in hierarchy order; inactive branches are skipped.
    private static IEnumerable<Component> walk(Transform t, bool stopAtScreens)
    {
        if (!t.gameObject.activeInHierarchy)
        {
            yield break;
        }
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            yield return c;
            if (stopAtScreens && isScreen(c))
            {
                yield break;
            }
        }
        foreach (Transform child in t)
        {
            foreach (Component c in walk(child, stopAtScreens))
            {
                yield return c;
            }
        }
    }

    private static bool isScreen(Component c)
    {
        return c is IUI || c is IUIPopUp || c is UILoadingSceneDownload || c is StoryCanvas || c is TutorialCanvas;
    }

    private static List<MonoBehaviour> activeScreens()
    {
        List<MonoBehaviour> screens = new List<MonoBehaviour>();
        foreach (GameObject root in roots())
        {
            foreach (Component c in walk(root.transform, true))
            {
                if (isScreen(c))
                {
                    screens.Add((MonoBehaviour)c);
                }
            }
        }
        return screens;
    }

    private static string describe()
    {
        StringBuilder text = new StringBuilder();
        text.Append("[").Append(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name).Append("]");
        text.AppendLine(UIIndicator.IsEnable() ? " (waiting)" : string.Empty);
        foreach (MonoBehaviour screen in activeScreens())
        {
            text.Append("  ").AppendLine(screen.GetType().Name);
            foreach (Component c in walk(screen.transform, false))
            {
                string shown = c is Text t ? t.text : c is TMPro.TMP_Text tmp ? tmp.text : c is InputField input ? input.text
                    : c is Slider slider ? slider.value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) : null;
                if (!string.IsNullOrEmpty(shown))
                {
                    text.Append("    ").Append(c.name).Append(": ").AppendLine(shown.Replace("\n", " / "));
                }
            }
        }
        return text.ToString();
    }

    // Runs frames until the screen shows the same for a while; errors the frames raised are printed first.
    private static string settle()
    {
        StringBuilder errors = new StringBuilder();
        toasts(errors);
        string shown = describe();
        int same = 0;
        Stopwatch since = Stopwatch.StartNew();
        for (int frame = 0; frame < m_kMaxFrames && (same < m_kSettledFrames || since.ElapsedMilliseconds < m_kSettledMilliseconds); frame++)
        {
            EngineLoop.Step();
            Thread.Sleep(5);
            if (EngineLoop.LastError != null && EngineLoop.LastError != m_lastError)
            {
                m_lastError = EngineLoop.LastError;
                errors.Append("! ").AppendLine(m_lastError.Message);
            }
            toasts(errors);
            string now = describe();
            if (now != shown || UIIndicator.IsEnable())
            {
                same = 0;
                since.Restart();
            }
            else
            {
                same++;
            }
            shown = now;
        }
        return errors.ToString() + shown;
    }

    // Adds "~ text" for each toast line that started playing since it was last seen, and for each story line.
    private static void toasts(StringBuilder shown)
    {
        GameObject canvas = GameObject.Find("DescriptionCanvas");
        foreach (Component c in canvas == null ? new Component[0] : walk(canvas.transform, false))
        {
            if (!(c is UIDescriptionTextComponent line))
            {
                continue;
            }
            float time = line.getPlaybackTime();
            if (m_toastTimes.TryGetValue(line, out float seen) && time < seen)
            {
                shown.Append("~ ").AppendLine(line.transform.Find("m_text").GetComponent<Text>().text.Replace("\n", " / "));
            }
            m_toastTimes[line] = time;
        }
        GameObject story = GameObject.Find("StoryCanvas(Clone)");
        string storyLine = story != null && story.activeInHierarchy ? story.transform.Find("m_textDialog").GetComponent<Text>().text : null;
        if (!string.IsNullOrEmpty(storyLine) && storyLine != m_storyLine)
        {
            shown.Append("~ ").AppendLine(storyLine.Replace("\n", " / "));
        }
        m_storyLine = storyLine;
    }
}
