// The start: does Unity's part for the game (scene roots, the boot behaviour, frames) and passes the player's input
// from standard input to the screen: "press <Type>.<Method> [arg]" calls that handler of the active component as a
// prefab's button would, "type <field> <text>" fills that InputField of the active screen. After each input it
// prints the active screens and the texts they show. It ends on end of input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // The screen has settled when it shows the same for this many frames and this long, with no request on its way.
    private const int SettledFrames = 30;
    private const int SettledMilliseconds = 300;
    private const int MaxFrames = 3000;

    private sealed class InputException : Exception
    {
        public InputException(string message) : base(message) { }
    }

    private static GameObject s_uiRoot;
    private static GameObject s_boot;
    private static Exception s_lastError;

    public static int Main()
    {
        buildSceneRoots();

        s_boot = new GameObject("GameBoot");
        s_boot.AddComponent<GameBoot>();
        // The slideshow is a canvas of its own, as in the scene.
        s_boot.GetComponentInChildren<UILoadingSceneDownload>(true).gameObject.AddComponent<Canvas>();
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

    // The roots the game finds by name. Each scene has its own UI Root: the stand-in's LoadScene destroys the
    // roots not kept through loads, and the one going builds the next scene's before the game looks for it.
    // The indicator's and the toasts' canvases keep themselves (their Awake/Initialize).
    private static void buildSceneRoots()
    {
        buildUIRoot();

        GameObject indicatorCanvas = new GameObject("IndicatorCanvas", typeof(Canvas));
        new GameObject("BottomText", typeof(Text)).transform.SetParent(indicatorCanvas.transform, false);
        GameObject indicator = new GameObject("UIIndicator");
        indicator.transform.SetParent(indicatorCanvas.transform, false);
        indicator.AddComponent<UIIndicator>();

        // The message toasts: their list of text slots is filled before Awake, as the scene would have it.
        GameObject descriptionCanvas = new GameObject("DescriptionCanvas", typeof(Canvas));
        GameObject description = new GameObject("UIDescriptionText");
        description.transform.SetParent(descriptionCanvas.transform, false);
        description.SetActive(false);
        UIDescriptionText descriptionText = description.AddComponent<UIDescriptionText>();
        GameObject slot = new GameObject("UIDescriptionTextComponent");
        slot.transform.SetParent(description.transform, false);
        typeof(UIDescriptionText).GetField("m_textList", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(descriptionText, new List<UIDescriptionTextComponent> { slot.AddComponent<UIDescriptionTextComponent>() });
        description.SetActive(true);
    }

    private static void buildUIRoot()
    {
        s_uiRoot = new GameObject("UI Root");
        new GameObject("Canvas", typeof(Canvas)).transform.SetParent(s_uiRoot.transform, false);
        new GameObject("PopupCanvas", typeof(Canvas)).transform.SetParent(s_uiRoot.transform, false);
        s_uiRoot.AddComponent<SceneRoot>();
    }

    private sealed class SceneRoot : MonoBehaviour
    {
        private void OnDestroy()
        {
            buildUIRoot();
        }
    }

    private static void handle(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "press" && words.Length >= 2 && words[1].Contains('.'))
        {
            string typeName = words[1].Substring(0, words[1].LastIndexOf('.'));
            string methodName = words[1].Substring(words[1].LastIndexOf('.') + 1);
            MonoBehaviour target = findActive(typeName);
            if (target == null)
            {
                throw new InputException("no active " + typeName);
            }
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
            if (method == null)
            {
                throw new InputException(typeName + " has no public " + methodName);
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null : new object[] { Convert.ChangeType(words.Length > 2 ? words[2] : "0", parameters[0].ParameterType) };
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
            throw new InputException("use: press <Type>.<Method> [arg] | type <field> <text>");
        }
    }

    // The top-most active component of that type among the screens, else a manager of that name.
    private static MonoBehaviour findActive(string typeName)
    {
        MonoBehaviour found = null;
        foreach (GameObject root in roots())
        {
            foreach (Component c in walk(root.transform, false))
            {
                if (c is MonoBehaviour mb && mb.GetType().Name == typeName)
                {
                    found = mb;
                }
            }
        }
        GameObject manager = found == null ? GameObject.Find(typeName) : null;
        return found != null ? found : manager != null ? manager.GetComponent(typeName) as MonoBehaviour : null;
    }

    private static IEnumerable<GameObject> roots()
    {
        if (s_boot != null)
        {
            yield return s_boot;
        }
        yield return s_uiRoot;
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
        return c is IUI || c is IUIPopUp || c is UILoadingSceneDownload;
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
                string shown = c is Text t ? t.text : c is TMPro.TMP_Text tmp ? tmp.text : c is InputField input ? input.text : null;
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
        string shown = describe();
        int same = 0;
        Stopwatch since = Stopwatch.StartNew();
        for (int frame = 0; frame < MaxFrames && (same < SettledFrames || since.ElapsedMilliseconds < SettledMilliseconds); frame++)
        {
            EngineLoop.Step();
            Thread.Sleep(5);
            if (EngineLoop.LastError != null && EngineLoop.LastError != s_lastError)
            {
                s_lastError = EngineLoop.LastError;
                errors.Append("! ").AppendLine(s_lastError.Message);
            }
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
}
