/*
 * Animates a waiting label by cycling one to three trailing dots. It moves on one step whenever
 * more than 0.4 seconds have passed since the last step.
 */
using UnityEngine;

public class NextYear_ZhanLueZhong : MonoBehaviour {
    
    public UILabel info;

    private float time_current = 0.0f;
    private float time_previous = 0.0f;
    private int time_index = 0;

    // Use this for initialization
    void Start () {

        info.text = "战略中.";

        time_current = Time.time;
        time_previous = time_current;
        time_index = 0;

	}

    void Update()
    {
        time_current = Time.time;
        if (Mathf.Abs(time_current - time_previous) > 0.4f)
        {
            time_previous = time_current;
            // The text follows time_index modulo 3: index 1 shows two dots, 2 shows three, and 3
            // wraps back to one.
            time_index ++;
            if (time_index % 3 == 0)
            {
                info.text = "战略中.";
            }
            else if (time_index % 3 == 1)
            {
                info.text = "战略中..";
            }
            else if (time_index % 3 == 2)
            {
                info.text = "战略中...";
            }
        }
    }

}
