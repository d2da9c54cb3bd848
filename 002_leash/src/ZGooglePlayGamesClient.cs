/*
 * Bridges to an Android Java plugin for sign-in, achievement and leaderboard calls, and turns its
 * string callbacks into static events. Each outgoing method calls the matching Java method only
 * while m_pAndroidPlugin is non-null and otherwise does nothing, with IsConnected returning false.
 * The four string-taking methods raise ServiceConnectedEvent, ServiceNotConnectedEvent or
 * ServiceManualSignoutDetectedEvent. ZGooglePlayGamesPlatform subscribes to the first two.
 */
using System;
using UnityEngine;

public class ZGooglePlayGamesClient : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake; ZGooglePlayGamesPlatform routes every plugin call through it.
    /// </summary>
    public static ZGooglePlayGamesClient instance { get; private set; }

	public static event System.Action ServiceConnectedEvent;
	public static event System.Action<bool> ServiceNotConnectedEvent;
    public static event System.Action ServiceManualSignoutDetectedEvent;

	AndroidJavaObject m_pAndroidPlugin = null;

	bool m_bInited = false;

	void Awake()
	{
		instance = this;
		name = GetType().ToString();
		DontDestroyOnLoad(this);
	}
	
	public bool IsInited()
	{
		return m_bInited;
	}

	public void InitPlayServices()
	{
		if (m_pAndroidPlugin != null)
		{
			// The flag is set only when a plugin exists, so ZGooglePlayGamesPlatform.Authenticate
			// reports failure at once when IsInited stays false after this call.
			m_bInited = true;
			m_pAndroidPlugin.Call("initPlayServices");
		}
	}

	public void SignIn()
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("signIn");
		}
	}

	public void Disconnect()
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("disconnectService");
		}
	}
	
	public bool IsConnected()
	{
		if (m_pAndroidPlugin != null)
		{
			return m_pAndroidPlugin.Call<bool>("isConnected");
		}
		
		return false;
	}
	
	public void UnlockAchievement(string sAchievementID)
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("unlockAchievement", sAchievementID);
		}
	}
	
	public void RevealAchievement(string sAchievementID)
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("revealAchievement", sAchievementID);
		}
	}
	
	public void IncrementAchievement(string sAchievementID, int nNumSteps)
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("incrementAchievement", sAchievementID, nNumSteps);
		}
	}

	public void SetAchievementSteps(string sAchievementID, int nNumSteps)
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("setAchievementSteps", sAchievementID, nNumSteps);
		}
	}

	public void ShowAchievementsUI()
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("showAchievementsUI");
		}
	}

	public void SubmitLeaderboardScore(string sLeaderboardID, long nScore)
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("submitLeaderboardScore", sLeaderboardID, nScore);
		}
	}
	
	public void ShowLeaderboardsUI()
	{
		if (m_pAndroidPlugin != null)
		{
			m_pAndroidPlugin.Call("showLeaderboardsUI");
		}
	}	
	
	public void ServiceConnected(string param)
	{
		// The null check avoids a NullReferenceException when nothing has subscribed.
		if (ServiceConnectedEvent != null)
		{
			ServiceConnectedEvent();
		}
	}
	
	public void ServiceConnectionResolutionFailed(string sManuallyDeclined)
	{
		if (ServiceNotConnectedEvent != null)
		{
			// bool.TryParse writes false on failure, so this initial true is overwritten: "True"
			// gives true, while "yes" or null gives false.
			bool bManuallyDeclined = true;
			bool.TryParse(sManuallyDeclined, out bManuallyDeclined);
			ServiceNotConnectedEvent(bManuallyDeclined);
		}
	}
	
	public void ServiceConnectionFailed(string errorMsg)
	{
		if (ServiceNotConnectedEvent != null)
		{
			// Any connection failure is reported as manually declined, and
			// ZGooglePlayGamesPlatform stores that for ManuallyDeclinedService.
			ServiceNotConnectedEvent(true);
		}
	}

    public void ServiceManualSignoutDetected(string param)
    {
        if (ServiceManualSignoutDetectedEvent != null)
        {
            ServiceManualSignoutDetectedEvent();
        }
    }
}
