/*
 * Gives static access to one news label found by name, appending lines and keeping only the last
 * 260 characters.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Buluo_News_Label : MonoBehaviour
{
    static NextYear_ActionManager Instance;

    /// <summary>
    /// Static and set only in Start, so GetText and AddText throw until an instance has started.
    /// </summary>
    static UILabel newsLabel;

    void Start()
    {
        newsLabel = GameObject.Find("Buluo_News_Label").GetComponent<UILabel>();
    }

    public static string GetText()
    {
        return newsLabel.text;
    }

    public static void AddText(string text)
    {
        string out_text = newsLabel.text + "\n" + text;
        if (out_text.Length > 260)
        {
            // For example, 250 existing characters plus "\n" plus 20 new ones makes 271, so
            // Substring(11, 260) drops the oldest 11 characters, possibly in the middle of a line.
            out_text = out_text.Substring(out_text.Length - 260, 260);
        }

        if (out_text.IndexOf("\\n") != -1)
        {
            // Literal backslash-n pairs become real newlines only after trimming, so each pair
            // counted as two characters toward the 260 limit.
            out_text = out_text.Replace("\\n", "\n");
        }

        newsLabel.text = out_text;
    }
}
