/*
 * Keeps one persistent object across scene loads that also owns an on-screen log text. Awake marks
 * the object persistent, keeps the first instance, destroys later copies and turns off Unity's
 * debug logging. Start then finds the log text, clears it and hides it unless logging is on.
 * Static log appends lines only while logging is on and the text is active, and switch_logicko
 * toggles both.
 */
using UnityEngine;
using UnityEngine.UI;

public class singleton : MonoBehaviour
{
    private static singleton instance; //sigleton

    public static bool logicko_zapnute = false;

    public static Text logicko;
    public static int pocet_riadkov;
    void Awake()
    {
        DontDestroyOnLoad(this); //sigleton
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            DestroyObject(gameObject);
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Debug.unityLogger.logEnabled = false; //vypnutie debug messages

    }

    public static void log(string str)
    {

        if (!logicko_zapnute) { return; }


        if (logicko_zapnute)
        {
            if (logicko != null)
            {
                if (logicko.gameObject.activeSelf)
                {

                    logicko.text += str + "\n";
                    pocet_riadkov++;
                    //max 10 riadkov
                    if (pocet_riadkov > 10)
                    {
                        string ostatne = logicko.text;
                        logicko.text = ostatne.Substring(ostatne.IndexOf("\n") + 1, ostatne.Length - ostatne.IndexOf("\n") - 1);
                    }

                }
            }

        }
    }

    void Start()
    {
        logicko = GameObject.Find("Canvas_singleton/logicko").GetComponent<Text>(); 
        logicko.gameObject.SetActive(true);
        logicko.text = ">>>\n";
        logicko.text = string.Empty;

        if (!logicko_zapnute)
        {
            logicko.gameObject.SetActive(false);
        }

    }
    public   void switch_logicko()
    {


        logicko_zapnute = !logicko_zapnute;
        logicko.gameObject.SetActive(logicko_zapnute);
            log("logicko_zapnute: " + logicko_zapnute);
    }
}
