/*
 * Adapts ZGooglePlayGamesPlatform to Unity's ILocalUser. Authenticate and authenticated delegate
 * to the platform, which reads the client's live connection state. Every other profile member
 * returns a fixed value, and LoadFriends reports false at once.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class ZGooglePlayGamesLocalUser : IUserProfile, ILocalUser 
{
    /// <summary>
    /// Back-reference supplied by the platform's constructor, which creates one local user per
    /// platform.
    /// </summary>
    private ZGooglePlayGamesPlatform m_pPlatform;
	
	/// <summary>
	/// Internal constructor.
	/// </summary>
    internal ZGooglePlayGamesLocalUser(ZGooglePlayGamesPlatform pPlatform)
	{
        m_pPlatform = pPlatform;
	}
	
	/// <summary>
	/// Authenticates the local user with the Google API.
	/// </summary>
	public void Authenticate(System.Action<bool> callback) {
		m_pPlatform.Authenticate(callback);
	}

    public void Authenticate(System.Action<bool> callback, bool silent)
    {
        m_pPlatform.Authenticate(callback, silent);
    }

	/// <summary>
	/// Loads the friends.
	/// </summary>
	public void LoadFriends (System.Action<bool> callback) 
	{
		if (callback != null)
		{
			callback(false);
		}
	}
	
    public IUserProfile[] friends {
        get {
            // A new empty array is allocated on each read.
            return new IUserProfile [0];
        }
    }
    public bool authenticated {
        get { 
            // Not cached; each read queries the plugin.
            return m_pPlatform.IsAuthenticated();
        }
    }
    public bool underage {
        get { return true; }
    }
    public string userName {
        get { return string.Empty; }
    }
    public string id {
        get { return string.Empty; }
    }
    public bool isFriend {
        get { return true; } 
    }
    public UserState state {
        get { return UserState.Online; }
    }
    public Texture2D image {
        get { return null; }
    }
}
