/*
 * Drives a slideout that offers a Facebook login. On Awake it stays active only for an of-age user
 * when no Facebook kill switch is present. Its public methods start the login or close the top
 * popup.
 */
using UnityEngine;
using leash.core.subsystems;
using leash.core.common;
using leash.game.facebook;
using leash.core;
using leash.core.behaviour;
using leash.core.facebook;
using leash.core.logging;
using leash.game;
using leash.game.attachable;
using leash.game.displayobject;
using leash.game.ui;
using leash.core.killswitches;
using leash.core.config.model;

public class UIFacebookIncentivizedSlideout : BaseBehaviour
{
    private UIFacebookIncentivizedSlideout() : base(LogGroups.UI, "UIFacebookIncentivizedSlideout")
    {

    }

    public void LoginToFacebook()
    {
        IFacebookManager sys = SubsystemContainerSingleton<GameSystems>.Get<IFacebookManager>();
        // Login proceeds only when the Facebook manager subsystem is registered; otherwise only an
        // error is logged.
        if( sys != null )
        {
            FacebookUtil.Login(LoginLocation.ConnectPrompt);
        }
        else
        {
            Log.Error("LoginToFacebook", "cannot attempt login, no facebook manager");
        }
    }

    public void ForceCloseDialog()
    {
        Singleton<UIPopupManager>.Instance.ForceCloseTopPopup();
    }

	void Awake(){
		UIGlobal.setActiveSafe( gameObject, zCurrentUser.instance.IsOfAge && !Singleton<KillSwitchManager>.Instance.IsKillSwitchPresent(KillSwitch.FACEBOOK));
	}
}
