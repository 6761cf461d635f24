// Ad-service stand-in (not the ad network the game calls): there is no ad service here, so an ad
// is never watched: ShowAd ends with status 2. Only a test's own call may set what it reports.
using UnityEngine;

public class UnityAds : MonoBehaviour
{
    /// <summary>0 while an ad runs, 1 when it was watched to the end, 2 when it was not.</summary>
    public static int status;

    static int answer = 2;

    /// <summary>For tests only: what the next ads report (1 watched, 2 not).</summary>
    public static void AnswerForTests(int result) { answer = result; }

    public virtual void ShowAd()
    {
        status = answer;
        EngineHost.Report("ad: " + (status == 1 ? "watched" : "not watched (no ad service)"));
    }
}
