/*
 * These are public no-argument handlers that drive menu flow from animations. They toggle the
 * cloud transition, loading and tips objects, restore the back button through
 * MenuSystem.isBackDisabled, play HUD and star sounds, and start onboarding or a level-up popup
 * after result animations. Most handlers check MenuSystem.instance.CurrentStateID and skip HUD and
 * onboarding work while the city selection state is active. LoadCityForDemoLevel disables back,
 * records the tutorial start event once, and loads the City1 scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AnimationEvents : MonoBehaviour
{
		public SoundManagerForSplash soundManagerForSplashObj;
		public AudioClip cloudWoosh;
		public GameObject loadingObject;
		public GameObject tipsObject;
		public GameObject[] stars;
            	public LevelSelection levelselection;

		public void DisableToolTipAnimator()
		{
					levelselection.spaceStreetToolTip.transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;

		}
		/// <summary>
		/// Back is re-enabled first, so it is restored even on the early return. In the first city
		/// (cityID 0), an open rate-us popup keeps the menu HUD hidden.
		/// </summary>
		public void LevelResultAnimationEnd()
	{
		MenuSystem.isBackDisabled = false;
		if(MenuSystem.instance.CurrentStateID!=StateID.CitySelectionState)
		{
			if(Global.cityID==0)
			{
                   if(MenuSystem.instance.GetComponent<LevelResultState>().RateUspopup.activeSelf)
				{
					return;
				}
			}
			// The parent is activated as well, because a child stays hidden while its parent is
			// inactive.
			CitySelectionState.instance.menuHUD.transform.parent.gameObject.SetActive(true);
			CitySelectionState.instance.menuHUD.SetActive(true);
		}
	}
	
		public void Disable30Gems()
	{
					levelselection.gems30.SetActive(false);

	}

	
		public void ShowOnBoardingOfHand()
	{
    
	}

	/// <summary>
	/// The level-up coroutine runs on this component, so it stops if this object is disabled or
	/// destroyed.
	/// </summary>
	public void ShowPlayerLevelUp()
	{
		if(MenuSystem.instance.CurrentStateID!=StateID.CitySelectionState)
		{
			if(Global.isPlayerLevelUp)
				StartCoroutine(MainMenuState.instance.ShowPlayerLevelUp());
		}
	}

	/// <summary>
	/// Achievement onboarding takes precedence over mission onboarding, and neither starts while
	/// Global.isPlayerLevelUp is set. Achievement onboarding also needs the first custom
	/// achievement to be unlocked.
	/// </summary>
	public void ShowMissionOrAchievementOnBoarding()
	{
		if(MenuSystem.instance.CurrentStateID!=StateID.CitySelectionState)
		   {
				if(MenuSystem.instance.GetComponent<LevelResultState>())
						  MenuSystem.instance.GetComponent<LevelResultState>().resultScreenNextButton.enabled=true;
                
            if(Global.isPlayerLevelUp==false)
				 {
				if(Global.isAchievementOnBoardingDone==false&&CustomAchievementsManager.customAchievements[0].isUnlocked)
				  {
					  OnBoarding.instance.onBoardingPlaying=true;
								OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.achievementTapOnMissionBtn);

				  }
				else if(Global.isMissionOnBoardingDone==false&&Global.showOnBoardingForMissions)
				{
					  OnBoarding.instance.onBoardingPlaying=true;
					OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.missionTapHereMsg1);
				}
				}
				}
		// The mission button becomes interactable in any state other than city selection, whether
		// or not onboarding started.
		if(MenuSystem.instance.CurrentStateID!=StateID.CitySelectionState) {
				if(MenuSystem.instance.GetComponent<LevelResultState>())
						  MenuSystem.instance.GetComponent<LevelResultState>().missionButton.interactable=true;
            }

	}
	
	public void PlayHUDCoinAddSound()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_COIN_ADD_HUD);
	}

	public void PlayHUDGemAddSound()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_GEM_ADD_HUD);
	}

	public void PlayHUDXPAddSound()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_XP_ADD_HUD);
	}

	public void StartStateTransition()
	{
		MenuSystem.instance.StartStateTransition();
	}
	
	public void DisableCloudObject()
	{
		MenuSystem.isBackDisabled = false;
		MenuSystem.instance.cloudObject.transform.parent.gameObject.SetActive(false);
		MenuSystem.instance.cloudObject.SetActive(false);
	}

	public void HideHourGlass()
	{
		OnBoarding.instance.hourGlassObject.SetActive(false);
	}


	public void EnableLoading()
	{
		// Tips are shown only when the language is English; DisableLoading hides both objects
		// regardless of language.
		if(Global.oldLanguageSelected.Equals("English"))
		{
			MenuSystem.instance.tipsObj.SetActive(true);
		}
		MenuSystem.instance.loadingObj.SetActive(true);
	}

	
	public void DisableLoading()
	{
		MenuSystem.instance.tipsObj.SetActive(false);
		MenuSystem.instance.loadingObj.SetActive(false);
	}

	public void FewSecondsBeforeDisableCloud()
	{
		MenuSystem.isBackDisabled = false;
		
	}

	/// <summary>
	/// Mute is refreshed from Global.isSfxOn on every play, so a sound setting change applies to
	/// the next star.
	/// </summary>
	public void PlaySoundStar1()
	{
		if(stars.Length>0){
			if(stars[0] != null && stars[0].activeSelf == true)
			{
				stars[0].GetComponent<AudioSource>().mute = !Global.isSfxOn;
				stars[0].GetComponent<AudioSource>().Play();
			}
		}

	}

	public void PlaySoundStar2()
	{
		if(stars.Length>1)
        {
			if (stars[1] != null && stars[1].activeSelf == true)
			{
				stars[1].GetComponent<AudioSource>().mute = !Global.isSfxOn;
				stars[1].GetComponent<AudioSource>().Play();
			}
		}

	}

	public void QuestAnimationOver()
	{
		Global.dailyQuestAnimationOver = true;
	}

	public void PlaySoundStar3()
	{
		if(stars.Length>2)
		{
			if (stars[2] != null && stars[2].activeSelf == true)
			{
				stars[2].GetComponent<AudioSource>().mute = !Global.isSfxOn;
				stars[2].GetComponent<AudioSource>().Play();
			}
		}
	}

	public void LoadCityForDemoLevel()
	{
		Global.isGamePlayState=true;
		// Back stays disabled while the scene loads; DisableCloudObject and the other handlers
		// here turn it back on.
		MenuSystem.isBackDisabled = true;
		// The global flag means ftue_l1_level_start is sent only the first time this runs while
		// the flag is unset.
		if(!Global.IsFTUEGoaLShownEventRegistered)
		{
			Global.IsFTUEGoaLShownEventRegistered =true;      
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_level_start);
		}
		SceneManager.LoadScene("City1");
	}

	
	public void PlayCloudSound()
	{
		// Both references are optional; if either is missing, no sound plays.
		if(soundManagerForSplashObj != null && cloudWoosh != null)
		{
			soundManagerForSplashObj.sfxSource.PlayOneShot(cloudWoosh);
		}
	}
}
