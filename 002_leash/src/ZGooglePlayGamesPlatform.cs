using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

/// <summary>
/// ISocialPlatform built on ZGooglePlayGamesClient. Every call reads
/// ZGooglePlayGamesClient.instance, so that component must have run Awake first.
/// </summary>
public class ZGooglePlayGamesPlatform : ISocialPlatform 
{
    private ZGooglePlayGamesLocalUser m_pLocalUser;
    private Action<bool> m_pAuthenticationCallback;
	bool m_bManuallyDeclinedService = false;

    private ZGooglePlayGamesPlatform() 
	{        
		m_pLocalUser = new ZGooglePlayGamesLocalUser( this );

		// Subscribes to the static events once per instance, and the singleton keeps this to a
		// single subscription.
		ZGooglePlayGamesClient.ServiceConnectedEvent += OnServiceConnected;
		ZGooglePlayGamesClient.ServiceNotConnectedEvent += OnServiceNotConnected;
	}
	
    private static volatile ZGooglePlayGamesPlatform ms_pInstance = null;
    public static void InitializeInstance()
    {
        if (ms_pInstance != null)
        {
            return;
        }
		
        ms_pInstance = new ZGooglePlayGamesPlatform();
    }
    public static ZGooglePlayGamesPlatform Instance 
    {
		get
        {
            if( ms_pInstance == null ) 
                InitializeInstance();
            return ms_pInstance;
        }
    }
	
	/// <summary>
	/// Whether the user manually declined to connect to the service.
	/// </summary>
	public bool ManuallyDeclinedService()
	{
		return m_bManuallyDeclinedService;
	}

	/// <summary>
	/// Activate the Google Play Games platform to be the used one
	/// </summary>
	public static ZGooglePlayGamesPlatform Activate()
	{
        // From here on, calls through Social are routed to this platform.
        Social.Active = Instance;
        return Instance;
	}

	/// <summary>
	/// Authenticate the local user
	/// </summary>
	public void Authenticate(Action<bool> callback)
	{
		Authenticate(callback, false);
	}

	/// <summary>
	/// Authenticate via PlayServices plugin.
	/// Note that we don't authenticate for a specific user, since only one user is supported.
	/// </summary>
    public void Authenticate(Action<bool> callback, bool silent)
    {
		// Only the latest callback is kept, so an earlier pending caller never hears the result.
		// The callback also stays stored after it fires, so later connect or failure events call
		// it again.
		m_pAuthenticationCallback = callback;

        if (!ZGooglePlayGamesClient.instance.IsInited())
        {
            ZGooglePlayGamesClient.instance.InitPlayServices();
        }

        // Init only succeeds when the plugin object exists. Otherwise fail right away rather than
        // wait for an event that cannot arrive.
        if (!ZGooglePlayGamesClient.instance.IsInited())
        {
            if (callback != null)
            {
                callback(false);
            }
            return;
        }

        ZGooglePlayGamesClient.instance.SignIn();
    }

	public void Authenticate(ILocalUser unused, Action<bool> callback) 
	{
		Authenticate(callback, false);
	}

	void OnServiceConnected()
	{
		if (m_pAuthenticationCallback != null)
		{
			m_pAuthenticationCallback(true);
		}
	}

	void OnServiceNotConnected(bool bManuallyDeclined)
	{
		// Overwritten on every failure, so it reflects only the latest failed attempt.
		m_bManuallyDeclinedService = bManuallyDeclined;

		if (m_pAuthenticationCallback != null)
		{
			m_pAuthenticationCallback(false);
		}
	}

	/// <summary>
	/// Determines if has authenticated.
	/// </summary>
	public bool IsAuthenticated() 
	{
        return ZGooglePlayGamesClient.instance.IsConnected();
	}
	
	/// <summary>
	/// Proper sign-out.
	/// </summary>
	public void SignOut() 
	{
		ZGooglePlayGamesClient.instance.Disconnect();
	}

    #region USERPROFILE STUFF

    /// <summary>
    /// Load a set of user profiles for the given ID list.
    /// </summary>
    public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) 
	{
		if (callback != null)
		{
			callback(new IUserProfile[0]);
		}
    }

	/// <summary>
	/// Gets the local user id.
	/// </summary>
	public string GetUserId()
	{
		return string.Empty;
	}
	
	/// <summary>
	/// Gets the local user display name.
	/// </summary>
	public string GetUserDisplayName()
	{
		return string.Empty;
	}

	/// <summary>
	/// Gets the user image URL.
	/// </summary>
	public string GetUserImageUrl()
	{
		return null;
    }

    #endregion

    #region INTERNAL(ACHIEVEMENTS, LEADERBOARDS) stuff

    /// <summary>
    /// Reports achievement progress
    /// </summary>
    public void ReportProgress(string achievementID, double progress, Action<bool> callback) {}

	/// <summary>
	/// Increment achievement by steps.
	/// </summary>
	public void IncrementAchievement(string sAchievementID, int nNumSteps, Action<bool> callback)
	{
		// true means the request was handed to the plugin, not that the service accepted it. When
		// not authenticated, false is reported and the plugin is not called.
		if (!IsAuthenticated())
		{
			if (callback != null)
			{
				callback(false);
			}
			return;
		}
		
		ZGooglePlayGamesClient.instance.IncrementAchievement(sAchievementID, nNumSteps);
		
		if (callback != null)
		{
			callback(true);
		}
	}

	/// <summary>
	/// Set the step for given achievement in PlayServices.
	/// </summary>
	public void SetAchievementSteps(string sAchievementID, int nNumSteps, Action<bool> callback)
	{
		// Follows the same rule as IncrementAchievement.
		if (!IsAuthenticated())
		{
			if (callback != null)
			{
				callback(false);
			}
			
			return;
		}
		
		ZGooglePlayGamesClient.instance.SetAchievementSteps(sAchievementID, nNumSteps);
		
		if (callback != null)
		{
			callback(true);
		}
	}
	
	/// <summary>
	/// Unlocks the achievement via PlayServicesPlugin.
	/// </summary>
	public void UnlockAchievement(string sAchievementID, Action<bool> callback) 
	{
		if (!IsAuthenticated())
		{
			if (callback != null)
			{
				callback(false);
			}
			return;
		}
		
		ZGooglePlayGamesClient.instance.UnlockAchievement(sAchievementID);
		
		if (callback != null)
		{
			callback(true);
		}
	}

	/// <summary>
	/// Loads the achievement descriptions.
	/// </summary>
	public void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) 
	{
		// Nothing is loaded. Callers always receive an empty array, synchronously.
		if (callback != null)
		{
			callback(new IAchievementDescription[0]);
		}
	}
	
	/// <summary>
	/// Loads the player's achievements.
	/// </summary>
	public void LoadAchievements (Action<IAchievement[]> callback) 
	{
		if (callback != null)
		{
			callback(new IAchievement[0]);
		}
    }

	/// <summary>
	/// Creates an achievement.
	/// </summary>
	public IAchievement CreateAchievement()
	{
        //Not implemented in PlayServices
        return null;
	}
	
	/// <summary>
	/// Reports the score for current user via PlayServices plugin.
	/// </summary>
	public void ReportScore(long score, string board, Action<bool> callback) {
		// As with achievements, true only means the score was forwarded.
		if (!IsAuthenticated())
		{
			if (callback != null)
			{
				callback(false);
			}
			return;
		}
		
		ZGooglePlayGamesClient.instance.SubmitLeaderboardScore(board, score);

		if (callback != null)
		{
			callback(true);
		}
	}

	/// <summary>
	/// Loads the scores.
	/// </summary>
	public void LoadScores(string leaderboardID, Action<IScore[]> callback) 
	{
		if (callback != null)
		{
			callback(new IScore[0]);
		}
	}
	
	/// <summary>
	/// Creates the leaderboard.
	/// </summary>
	public ILeaderboard CreateLeaderboard() 
	{
        //Not implemented in PlayServices
        return null;
	}

	/// <summary>
	/// Shows the achievements UI.
	/// </summary>
	public void ShowAchievementsUI()
	{
		// Does nothing when signed out and shows no sign-in prompt.
		if (!IsAuthenticated()) 
		{
			return;
		}
		
		ZGooglePlayGamesClient.instance.ShowAchievementsUI();
	}
	
	/// <summary>
	/// Shows the leaderboard UI.
	/// </summary>
	public void ShowLeaderboardUI()
	{
		if (!IsAuthenticated()) 
		{
			return;
		}
		
		ZGooglePlayGamesClient.instance.ShowLeaderboardsUI();
	}

    public void ShowLeaderboardUI(string lbId)
    {
        //Not implemented in PlayServices
    }

    public void SetDefaultLeaderboardForUI(string lbid)
    {

    }

    public void LoadFriends(ILocalUser user, Action<bool> callback)
    {
        if (callback != null)
        {
            callback(false);
        }
    }

    public void LoadScores(ILeaderboard board, Action<bool> callback)
    {
        if (callback != null)
        {
            callback(false);
        }
    }

    public bool GetLoading(ILeaderboard board)
    {
        return false;
    }

	#endregion
	
    #region UNSUPPORTED STUFF

    /// <summary>
    /// Gets the local user instance.
    /// </summary>
    /// <value>The local user instance.</value>
    public ILocalUser localUser 
    {
        // Always the same instance, created in the constructor.
        get { return m_pLocalUser; }
    }
    #endregion

}
