/*
 * Combines the rate-app panel with static prompt scheduling stored in PlayerPrefs: a flag that can
 * stop prompts for good and a next-prompt Unix timestamp saved as a string. ShouldPromptRateApp is
 * true only while the flag is set and the current time has reached that timestamp. The panel's
 * star toggles choose a count that is reset to five on activation. Rate either stops prompting and
 * opens the store (at five stars) or pushes the next prompt back by the long interval, then offers
 * email feedback; Skip pushes it back by the default interval.
 */
using UnityEngine;
using UnityEngine.UI;




public class RateAppPanelController : UIViewController
{
	const string RateAppPanelPrefabInResources = "UI/RateAppPanel";


    const string KeyShouldPromptRateApp = "ShouldPromptRateApp";
    const string KeyNextPromptRateAppTime = "NextPromptRateAppTime";

    /// <summary>
    /// Both intervals are in seconds and go to DateTime.AddSeconds; the default is 600.
    /// </summary>
    const int ShowUpInterval_Default = 10 * 60;
    const int ShowUpInterval_AfterFirstRate = 2628000;


	protected static RateAppPanelController _instance;

    /// <summary>
    /// Returns the cached panel, otherwise one found in the scene, otherwise a new one instantiated
    /// from the Resources prefab.
    /// </summary>
    public static RateAppPanelController instance
    {
        get
        {
            if(_instance == null)
            {
                // Search scene
                _instance = (RateAppPanelController)FindObjectOfType(typeof(RateAppPanelController));

                // Create instance from prefab
                if(_instance == null)
                {
                    GameObject prefab = Resources.Load<GameObject>(RateAppPanelPrefabInResources);
                    GameObject o = Instantiate(prefab);

                    _instance = o.GetComponent<RateAppPanelController>();
                }
            }

            return _instance;
        }
    }


	public static bool ShouldPromptRateApp()
    {
        // Defaults to true, so prompting stays on until StopPromptRateApp stores false.
        bool result = PlayerPrefsExtensions.Get(KeyShouldPromptRateApp, true);

        if(result)
        {
            // Check if show up time has passed since last show up
            if(!PlayerPrefs.HasKey(KeyNextPromptRateAppTime))
            {
                SetNextPromptRateAppTimeAfterInterval(ShowUpInterval_Default);
            }


            // DateTime.Now is used both when storing and when comparing, so both timestamps are on
            // the same clock.
            double currentTimestamp = DateTimeHelper.ConvertDateTimeToUnixTimestamp(System.DateTime.Now);
            double nextTimestamp = GetNextPromptRateAppTime();

            if(currentTimestamp < nextTimestamp)
            {
                result = false;
            }
        }

        return result;
    }



    static void StopPromptRateApp()
    {
        PlayerPrefsExtensions.Set(KeyShouldPromptRateApp, false);
    }


    static double GetNextPromptRateAppTime()
    {
        System.DateTime defaultDateTime = System.DateTime.Now.AddSeconds(ShowUpInterval_Default);
        double defaultTimestamp = DateTimeHelper.ConvertDateTimeToUnixTimestamp(defaultDateTime);

        // The ten-minute default applies only when the key is missing; the stored string is parsed
        // back into a double.
        return double.Parse(PlayerPrefsExtensions.Get(KeyNextPromptRateAppTime, defaultTimestamp.ToString()));
    }


    static void SetNextPromptRateAppTimeAfterInterval(int interval)
    {
        System.DateTime dateTime = System.DateTime.Now.AddSeconds(interval);
        double timestamp = DateTimeHelper.ConvertDateTimeToUnixTimestamp(dateTime);

        SetNextPromptRateAppTime(timestamp);
    }


    static void SetNextPromptRateAppTime(double timestamp)
    {
        PlayerPrefsExtensions.Set(KeyNextPromptRateAppTime, timestamp.ToString());
    }



    const int MaxStarCount = 5;

    public string messageRequestFeedback;
    public string feedbackEmailRecipient;
    public string feedbackEmailSubject;
    public string feedbackEmailBody;

    public Toggle[] stars = new Toggle[0];

    int _starCount = 1;



    public int starCount
    {
        get { return _starCount; }
        private set
        {
            // Clamped to between 1 and stars.Length; for example, clicking the third toggle gives
            // 3, and a toggle that is not in the array gives IndexOf −1, so 0, which is raised to
            // 1.
            _starCount = Mathf.Clamp(value, 1, stars.Length);
            UpdateStarToggles();
        } 
    }




    protected override void ActivateView()
    {
        base.ActivateView();

        // The panel opens with every star lit, up to five.
        starCount = MaxStarCount;
    }


    public void Rate()
    {
		// Compares with the constant 5, not with stars.Length.
		if(starCount == RateAppPanelController.MaxStarCount)
		{
            // Stop prompting
            StopPromptRateApp();

			// Go to app store
			ApplicationInfo.GoToAppStoreLink();
		}
		else
		{
            // Next prompt will show up in a longer interval
            SetNextPromptRateAppTimeAfterInterval(ShowUpInterval_AfterFirstRate);
		}


        // Ask for feedback
        MessageBox.instance.Show(messageRequestFeedback,
                                 MessageBoxButtons.YesNo,
                                 (MessageBoxResult result) =>
        {
            if(result == MessageBoxResult.Yes)
            {
                RequestEmailFeedback();
            }
        });


		Close();
	}


    public void Skip()
    {
        SetNextPromptRateAppTimeAfterInterval(ShowUpInterval_Default);

        Close();
    }


    void RequestEmailFeedback()
    {
        // Subject and body are URL-escaped; the recipient goes into the mailto link as it is.
        string url = string.Format("mailto:{0}?subject={1}&body={2}", feedbackEmailRecipient, WWWHelper.EscapeURL(feedbackEmailSubject), WWWHelper.EscapeURL(feedbackEmailBody));
        Application.OpenURL(url);
    }


    void UpdateStarToggles()
    {
        for(int i = 0; i < stars.Length; ++i)
        {
            // The first starCount toggles are turned on and the rest off; for example, 3 of 5
            // turns on indices 0 to 2.
            if(i < starCount)
            {
                stars[i].isOn = true;
            }
            else
            {
                stars[i].isOn = false;
            }
        }
    }


    public void OnStarToggleClick(Toggle star)
    {
        int index = System.Array.IndexOf(stars, star);
        starCount = index + 1;
    }
}
