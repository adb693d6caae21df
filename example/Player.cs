/*
 * Carries out one text command on the live object tree and returns the text to print. The engine
 * then advances one frame, even when the command failed. Run splits off the verb and Command
 * dispatches on it. An exception from any command becomes an "error:" line instead of ending the
 * input loop. Resolve reads paths by walking down from the scene roots one part at a time, and
 * Show and Name write paths in that same name[i] form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

// The player's commands, one a line; a frame of 0.1 s runs after each. Paths are full and
// '/'-separated from a root; siblings that share a name are told apart as name[i].
public sealed class Player
{
    public const float Frame = 0.1f;

    public string Run(string line)
    {
        // Splits into at most two parts, so "slide UI Root/Bar 0.5" gives the verb "slide" and the
        // rest "UI Root/Bar 0.5". A blank line gives the verb "", which falls to the
        // unknown-command reply.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        string output;
        try
        {
            output = Command(words[0], rest);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            output = "error: " + e.Message + "\n";
        }
        Engine.Tick(Frame);
        return output;
    }

    string Command(string verb, string rest)
    {
        switch (verb)
        {
            case "click":
                UIButton button = Active<UIButton>(rest);
                if (button == null) return "no active button at " + rest + "\n";
                EventDelegate.Execute(button.onClick);
                return "";
            case "slide":
                // Paths may hold spaces, so the value is whatever follows the last space. With no
                // space the path is not looked up at all, and the reply is the no-slider line.
                int space = rest.LastIndexOf(' ');
                UIScrollBar slider = space < 0 ? null : Active<UIScrollBar>(rest.Substring(0, space));
                if (slider == null) return "no active slider at " + rest + "\n";
                slider.value = float.Parse(rest.Substring(space + 1), CultureInfo.InvariantCulture);
                return "";
            case "toggle":
                UIToggle toggle = Active<UIToggle>(rest);
                if (toggle == null) return "no active toggle at " + rest + "\n";
                toggle.value = !toggle.value;
                return "";
            case "open":
                GameObject go = Resolve(rest);
                if (go == null) return "nothing at " + rest + "\n";
                go.SetActive(true);
                return "";
            case "wait":
                // Run ticks once more after this, so "wait 0.5" gives 5 frames: 4 here and 1
                // there. Any value under 0.05 s rounds to 0 here, but Run still passes one frame.
                int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Frame);
                for (int i = 1; i < frames; i++) Engine.Tick(Frame);
                return "";
            case "show":
                StringBuilder text = new StringBuilder();
                if (rest == "") foreach (GameObject root in Engine.Roots.ToArray()) Show(root, Name(root, Engine.Roots), text);
                else if (Resolve(rest) is GameObject shown) Show(shown, rest, text);
                else return "nothing at " + rest + "\n";
                return text.ToString();
            default:
                return "unknown command: " + verb + "\n";
        }
    }

    static T Active<T>(string path) where T : Component
    {
        GameObject go = Resolve(path);
        if (go == null || !go.activeInHierarchy) return null;
        return go.TryGetComponent(out T component) ? component : null;
    }

    public static GameObject Resolve(string path)
    {
        IEnumerable<GameObject> level = Engine.Roots;
        GameObject found = null;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int index = 0, open = part.LastIndexOf('[');
            // The check open > 0 keeps a part that starts with "[" as a plain name. If the
            // brackets hold no integer, as in "a[x]", TryParse leaves index at 0 and the whole
            // part stays the name. A negative index makes ElementAtOrDefault give null, so nothing
            // is found.
            if (open > 0 && part.EndsWith("]") && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out index))
                name = part.Substring(0, open);
            found = level.Where(g => g.name == name).ElementAtOrDefault(index);
            if (found == null) return null;
            level = Children(found);
        }
        return found;
    }

    static IEnumerable<GameObject> Children(GameObject go)
    {
        return Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject);
    }

    static string Name(GameObject go, IEnumerable<GameObject> siblings)
    {
        List<GameObject> same = siblings.Where(g => g.name == go.name).ToList();
        // The index counts only same-named siblings, which matches Resolve. Three "Label" children
        // print as Label[0] to Label[2]. A lone one prints as "Label", which Resolve reads as
        // index 0.
        return same.Count > 1 ? go.name + "[" + same.IndexOf(go) + "]" : go.name;
    }

    static void Show(GameObject go, string path, StringBuilder text)
    {
        if (!go.activeInHierarchy) return;
        // Line breaks become " | " so each object stays on one output line. "\r\n" is replaced
        // first so that it yields one separator rather than two.
        if (go.TryGetComponent(out UILabel label)) text.Append(path + ": " + label.text.Replace("\r\n", " | ").Replace("\n", " | ") + "\n");
        if (go.TryGetComponent(out UIButton _)) text.Append(path + " [button]\n");
        if (go.TryGetComponent(out UIScrollBar slider)) text.Append(path + " [slider " + slider.value.ToString("0.00", CultureInfo.InvariantCulture) + "]\n");
        if (go.TryGetComponent(out UIToggle toggle)) text.Append(path + " [toggle " + (toggle.value ? "on" : "off") + "]\n");
        List<GameObject> children = Children(go).ToList();
        foreach (GameObject child in children) Show(child, path + "/" + Name(child, children), text);
    }
}
