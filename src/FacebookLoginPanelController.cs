/*
 * Runs the Facebook login panel: it either reports completion at once or shows itself and leads
 * the player through login and loading the user's profile. Login subscribes to the manager's
 * events, starts the request and plays the Loading animation. Each callback unsubscribes itself,
 * and a final outcome goes through UpdateStateWhenReady, which waits for the animation to finish
 * before it decides. Success closes the panel, and LoginCompletedEvent is raised from
 * DeactivateView, so listeners hear of it when the view deactivates. Failure logs out a
 * half-finished session and plays the failed state.
 */
using System.Collections;

using UnityEngine;

using Facebook.Unity;



public class FacebookLoginPanelController : UIViewController
{
    public event System.Action LoginCompletedEvent;


    public Animator viewAnimator;
    public bool skipLogin;

    /// <summary>
    /// Hashed once so Play and the state comparison in UpdateStateWhenReady can both use ints.
    /// </summary>
    readonly int State_Loading = Animator.StringToHash("Loading");
    readonly int State_LoadingFailed = Animator.StringToHash("LoadingFailed");




	/// <summary>
	/// Both checks are needed because a session can exist before the current user's profile has
	/// loaded.
	/// </summary>
	public bool IsLoginCompleted()
    {
        return FacebookGameServicesManager.IsLoggedIn() && FacebookGameServicesManager.currentFacebookUser != null;
    }


	void Start()
	{
		// With skipLogin the event fires at once and the panel is never shown;
		// RankingPanelController checks the same flag so that it does not post twice.
		if(skipLogin)
		{
			RaiseLoginCompletedEvent();
			return;
		}


        if(!IsLoginCompleted())
        {
            Show();
        }
        else
        {
            RaiseLoginCompletedEvent();
        }
	}
	

    /// <summary>
    /// Dropping both handlers here means a disabled panel gets no late callbacks from a login that
    /// is still running.
    /// </summary>
    void OnDisable()
    {
        FacebookGameServicesManager.LoginCompletedEvent -= OnLogInCompleted;
        FacebookGameServicesManager.UserInfoLoadedEvent -= OnUserInfoLoaded;
    }



    public void Login()
    {
        // Not logged in means log in and then load the profile; logged in without a profile means
        // only load the profile; when both are already present no request is made.
        if(!FacebookGameServicesManager.IsLoggedIn())
        {
            FacebookGameServicesManager.LoginCompletedEvent += OnLogInCompleted;
            FacebookGameServicesManager.UserInfoLoadedEvent += OnUserInfoLoaded;
            FacebookGameServicesManager.Login();
        }
        else if(FacebookGameServicesManager.currentFacebookUser == null)
        {
            FacebookGameServicesManager.UserInfoLoadedEvent += OnUserInfoLoaded;
            FacebookGameServicesManager.GetCurrentUserInfo();
        }


        viewAnimator.Play(State_Loading);
    }


    void OnLogInCompleted(bool result)
    {
        FacebookGameServicesManager.LoginCompletedEvent -= OnLogInCompleted;

        // A failed login will never deliver user info, so that handler is dropped as well; on
        // success nothing happens here and the flow waits for OnUserInfoLoaded.
        if(!result)
        {
            FacebookGameServicesManager.UserInfoLoadedEvent -= OnUserInfoLoaded;

            StartCoroutine(UpdateStateWhenReady());
        }
    }


    void OnUserInfoLoaded(FacebookUser user)
    {
        FacebookGameServicesManager.UserInfoLoadedEvent -= OnUserInfoLoaded;

        StartCoroutine(UpdateStateWhenReady());
    }



    /// <summary>
    /// Polls once per frame until layer 0 is in the Loading state with normalizedTime of at least
    /// 1, meaning one full play of the clip, so the result never cuts the loading animation short.
    /// </summary>
    IEnumerator UpdateStateWhenReady()
    {
        while(true)
        {
            var stateInfo = viewAnimator.GetCurrentAnimatorStateInfo(0);

            if(stateInfo.shortNameHash == State_Loading && stateInfo.normalizedTime >= 1)
                break;
            
            yield return null;
        }


        // Check if user is loaded
        if(FacebookGameServicesManager.IsLoggedIn() && FacebookGameServicesManager.currentFacebookUser != null)
        {
            OnLoginSucceeded();
        }
        else
        {
            // Log out if log in but current user is failed to load
            if(FacebookGameServicesManager.IsLoggedIn())
            {
                FacebookGameServicesManager.LogOut();
            }

            OnLoginFailed();
        }
    }



    void OnLoginFailed()
    {
        viewAnimator.Play(State_LoadingFailed);
    }


    void OnLoginSucceeded()
    {
        Close();
    }


    /// <summary>
    /// The event is raised after the base deactivation, so listeners run once the view has already
    /// been taken down.
    /// </summary>
    protected override void DeactivateView()
    {
        base.DeactivateView();

        RaiseLoginCompletedEvent();
    }


    void RaiseLoginCompletedEvent()
    {
        if(LoginCompletedEvent != null)
        {
            LoginCompletedEvent();
        }
    }
}
