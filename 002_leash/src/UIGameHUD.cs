/*
 * Drives the in-puzzle HUD by reacting to puzzle events, which it subscribes to in OnEnable and
 * drops in OnDisable. While enabled, the static get points at this instance. Awake wires the HUD
 * canvas to a camera. Start builds the star markers and powerup buttons and records the starting
 * font size, alpha and powerup scale that the pulse and reset code return to. Each frame, Update
 * eases the shown score toward the last reported score and, once moves drop below a limit, fades
 * and pulses the moves text and powerups until the round ends. The objective panels are built from
 * the first objective update, after which that listener is removed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using leash.game;
using leash.core.subsystems;
using leash.game.ui;
using Assets.Pets.Scripts;

public class UIGameHUD : MonoBehaviour
{
    private const string kScore = "Score";

    /// <summary>
    /// Keyed by powerup ID. Start fills it with the built button object for each purchasable
    /// equipped powerup.
    /// </summary>
    public Dictionary<string, GameObject> PowerupMap { get; private set; }

    /// <summary>
    /// Assigned in OnEnable and cleared in OnDisable, so it is null whenever no HUD is enabled.
    /// </summary>
    public static UIGameHUD get { get; private set; }

    [Header("General")]
    public GameObject m_MovesAddTarget;
	public GameObject m_MovesBoughtFX;
    public GameObject m_CollectibleHUD;
    public GameObject[] m_Goals;
    public TextMeshProUGUI m_UnityMoves;
    public GameObject m_ExtraMovesTarget;
    /// <summary>
    /// Awake clears this, and Start falls back to the moves text transform if nothing has set it in
    /// between.
    /// </summary>
    public Transform MovesLeftRewardTransform { get; set; }

    [Header("Final Moves UI Pulse and Fade")]
    public int m_FinalMovesLimit;
    public float m_MoveCountAlphaFadeTime;
    public float m_MoveCountMinAlpha;
    public float m_MoveCountPulseTime;
    /// <summary>
    /// The moves text min and max scales multiply the starting font size. The powerup min and max
    /// below are absolute localScale values.
    /// </summary>
    public float m_MoveCountMinScale;
    public float m_MoveCountMaxScale;
    public float m_PowerupPulseTime;
    public float m_PowerupMinScale;
    public float m_PowerupMaxScale;

    public Animator m_MovesPurchasedAnimator;

    [Header("Rendering")]
    public float m_Depth = 5;

    /// <summary>
    /// Set in Awake. The viewport properties below depend on it.
    /// </summary>
    public Camera HUDCam { get; private set; }

    [Header("Objective System")]
	public GameObject m_ObjectiveHUDPrefab;
	public GameObject m_ScoreObjectivePrefab;
    public Transform m_ScoreObjectivePosition;

    public GameObject m_KatieMeter;
    public Transform m_KatieMeterPosition;

    [Header("Progress")]
	public UIMeterMarker[] m_StarMarkers;
    public float m_ScoreTweenTime = 1.0f;

    [Header("Puzzle Anchors")]
	public Transform m_TopHUDBottomLeft;
	public Transform m_AnchorPuzzleTopRight, m_AnchorPuzzleBottomLeft;
    public Transform m_AnchorOutOfMovesDisplay;
	public float m_MeterAngle = 240.0f;

	/// <summary>
	/// Top and Right both project the top-right anchor, while Bottom and Left both project the
	/// bottom-left one; the z of the viewport point is dropped.
	/// </summary>
	public Vector2 viewPortPuzzleTop { get { return HUDCam.WorldToViewportPoint( m_AnchorPuzzleTopRight.position ); } }
	public Vector2 viewPortPuzzleBottom { get {	return HUDCam.WorldToViewportPoint( m_AnchorPuzzleBottomLeft.position ); } }
	public Vector2 viewPortPuzzleRight { get { return HUDCam.WorldToViewportPoint( m_AnchorPuzzleTopRight.position ); } }
	public Vector2 viewPortPuzzleLeft { get { return HUDCam.WorldToViewportPoint( m_AnchorPuzzleBottomLeft.position ); } }

    [Header("Power-ups")]
	public List<Transform> m_Powerups;
	public GameObject m_PowerupPrefab;
    private List<UIPowerup> m_PowerupInstances;

	[Header("Objective")]
	public Transform[] m_ObjectiveTarget;
	public GameObject m_ObjectiveFlyupFX;
	/// <summary>
	/// One entry per active objective, in active-objective order, so pool index j matches
	/// GetActiveObjectiveByIndex(j).
	/// </summary>
	private List<GameObject> m_ObjectiveHUDObjectPool = new List<GameObject>();
	/// <summary>
	/// Indexed by (int)Objective.Types; each entry holds the active index of that objective type.
	/// Entries start at zero, so a type that is never mapped resolves to target 0. Type values must
	/// stay below 27.
	/// </summary>
	private int[] m_ObjectiveToTargetMap = new int[27];
    private UIScoreObjectiveHUD m_ScoreObjectiveInstance;
    private KatieMeter m_KatieMeterInstance;

    [Header("General")]
    public List<GameObject> m_PowerupDisable;
    public TextMeshProUGUI m_DebugPuzzleNameLabel;
    public UIPrefabHelper m_MoveAlert;
    public List<GameObject> m_HideForOrangeThroneLevel;
    public List<GameObject> m_ShowForOrangeThroneLevel;

    /// <summary>
    /// Lets startAlert build or clear the alert only when the requested state changes.
    /// </summary>
    private bool m_AlertShowing;
	private ZEventBank m_EventBank;
	/// <summary>
	/// Stays 0 until a PuzzleMovesEvent arrives. In timed mode only IncrementDisplayEvent changes
	/// it.
	/// </summary>
	private int m_MovesLeft;
    /// <summary>
    /// Starts false, so the first fade step raises alpha toward 1 before it turns back down.
    /// </summary>
    private bool m_FadingOutMovesCount;
    private ScaleTweenDirection m_CurrentMoveCountScaleDirection;
    private ScaleTweenDirection m_CurrentPowerupScaleDirection;
    private float m_StartingMoveCountAlpha;
    private float m_MovesStartingFontSize;
    private float m_StartingPowerupScale;
    private bool m_IsRoundStarted;
    private bool m_IsRoundOver;
    /// <summary>
    /// Ensures the final-moves visuals are restored only once after the round ends.
    /// </summary>
    private bool m_HasFinalUiBeenReset;

    public bool IsClickable { get; set; }
    private int m_DisplayedScore;
    private int m_RealScore;
    private int m_LerpScore;
    /// <summary>
    /// Progress from 0 to 1 of the tween from m_LerpScore to m_RealScore. It is reset by every
    /// progress event.
    /// </summary>
    private float mScoreInterpolation;

	void Awake()
	{
		IsClickable = true;

		// The environment's scene camera, when set, takes precedence over Camera.main.
		var hudCam = UnityEngine.Camera.main;
		if ( ZEnvironment.get.m_SceneCamera != null )
		{ hudCam = ZEnvironment.get.m_SceneCamera; }
		var uiGlobal = SubsystemContainerSingleton<GameSystems>.Get<IUIGlobal>();
		uiGlobal.HUDCanvas.worldCamera = hudCam;
		// Puts the canvas 12.5 units beyond the near clip plane; for example, a near plane of 0.3
		// gives 12.8. These settings apply when the canvas renders in screen-space-camera mode.
		uiGlobal.HUDCanvas.planeDistance = hudCam.nearClipPlane + 12.5f;

		HUDCam = hudCam;

        PowerupMap = new Dictionary<string, GameObject>();
        MovesLeftRewardTransform = null;

        m_DisplayedScore = 0;
        m_RealScore = 0;
	}

    void Start()
    {
        DebugMenu.AddBool("Puzzle/Show Resource Name", false, ShowDebugPuzzleNameOptionUpdated, true);
        if (TestSetup.get.m_ShowPuzzleResourceName)
        {
            ShowDebugPuzzleNameOptionUpdated(true);
        }

        // Each marker spans from the previous threshold to its own. For example, thresholds 1000,
        // 2500 and 4000 give 0–1000, 1000–2500 and 2500–4000. The thresholds must have at least as
        // many entries as there are markers.
        var thresholds = Puzzle.get.puzzleLevelData.PuzzleLevel.m_StarScores;
        int min = 0;
        for (int i = 0; i < m_StarMarkers.Length; i++)
        {
            m_StarMarkers[i].gameObject.SetActive(true);
            
            int max = thresholds[i];

			m_StarMarkers[i].SetScore(min, max);

			min = max;
        }

        var gameManagerLoaded = SubsystemContainerSingleton<GameSystems>.Get<IGameManager>();

        // Orange throne event levels swap the visibility of two sets of HUD objects.
        if (gameManagerLoaded.SelectedLevelRuntime.IsOrangeThroneEventLevel)
        {
            if (m_HideForOrangeThroneLevel != null)
            {
                for (int i = 0; i < m_HideForOrangeThroneLevel.Count; i++)
                {
                    UIGlobal.setActiveSafe(m_HideForOrangeThroneLevel[i], false);
                }
            }

            if (m_ShowForOrangeThroneLevel != null)
            {
                for (int i = 0; i < m_ShowForOrangeThroneLevel.Count; i++)
                {
                    UIGlobal.setActiveSafe(m_ShowForOrangeThroneLevel[i], true);
                }
            }
        }

        m_PowerupInstances = new List<UIPowerup>();

        var powerupEquipped = gameManagerLoaded.powerupInventory.getInvList(false);
        // Slot i matches inventory index i, so a non-purchasable entry leaves its slot empty
        // rather than shifting later powerups down.
        for (int i = 0; i < powerupEquipped.Count; ++i)
        {
            var powerup = powerupEquipped[i];
            if (powerup.getPowerup.m_Purchaseable)
                {
                var powerupInst = Prefabber.Build(m_PowerupPrefab, m_Powerups[i], true);
                var powerupScript = powerupInst.GetComponent<UIPowerup>();

                m_PowerupInstances.Add(powerupScript);
                powerupScript.setup(powerup);
                PowerupMap[powerup.getID] = powerupInst;
            }
        }

        if (MovesLeftRewardTransform == null)
        {
            MovesLeftRewardTransform = m_UnityMoves.transform;
            // The starting font size is captured only on this path, and both the pulse range and
            // the reset scale from it.
            m_MovesStartingFontSize = m_UnityMoves.fontSize;
        }

		ObjectiveManager.TryInitialize();

        m_StartingMoveCountAlpha = m_UnityMoves.color.a;
        // Slot 0's x scale becomes the reset scale for every instance's pulse root.
        m_StartingPowerupScale = m_Powerups[0].localScale.x;
        // Both pulses begin by shrinking.
        m_CurrentMoveCountScaleDirection = ScaleTweenDirection.ToMin;
        m_CurrentPowerupScaleDirection = ScaleTweenDirection.ToMin;
	}

	void OnEnable() 
	{
		get = this;

        // Decided once per enable: timed puzzles listen for timer events instead of moves events.
        bool timedMode = Puzzle.get != null && Puzzle.get.puzzleLevelData.isTimed;
        m_EventBank = new ZEventBank(
            ZEventBank.Listener<PuzzleProgressEvent>(OnPuzzleProgressEvent),
            ZEventBank.Listener<PuzzlePresentationEvent>(OnPuzzlePresentationEvent),
            ZEventBank.Listener<PuzzleRoundOverEvent>(OnPuzzleRoundOverEvent),
            !timedMode ? ZEventBank.Listener<PuzzleMovesEvent>(OnPuzzleMovesEvent) : ZEventBank.Listener<PuzzleTimerEvent>(OnPuzzleTimerEvent),
            ZEventBank.Listener<IncrementDisplayEvent>(OnIncrementDisplayEvent),
			ZEventBank.Listener<ObjectiveManager.ObjectiveUpdateHUDEvent>(OnObjectiveUpdateHUDEvent)
            );
	}

	void OnDisable() 
	{
        get = null;

        // Drops every listener, including the objective listener if it never fired.
        m_EventBank.RemoveAll();
	}

    private void OnPuzzleProgressEvent(PuzzleProgressEvent e)
    {
        m_RealScore = e.score;
        mScoreInterpolation = 0.0f;

        // Restarts the tween from the value currently shown, so a new score arriving mid-tween
        // continues from the displayed number without jumping.
        m_LerpScore = m_DisplayedScore;
    }

    private void Update()
    {
        // The tween only counts upward; if the real score is lower, the display keeps its value.
        // For example, with 100 shown, a real score of 400 and a one-second tween, after 0.5 s the
        // lerp gives 250.
        if (m_RealScore > m_DisplayedScore)
        {
            mScoreInterpolation += Time.deltaTime / m_ScoreTweenTime;

            if (mScoreInterpolation >= 1.0f)
            {
                m_DisplayedScore = m_RealScore;
            }
            else
            {
                m_DisplayedScore = Mathf.RoundToInt(Mathf.Lerp(m_LerpScore, m_RealScore, mScoreInterpolation));
            }

            if (m_ScoreObjectiveInstance != null)
            {
                m_ScoreObjectiveInstance.SetCurrentScore(m_DisplayedScore);
            }

            // Raised on every frame of the tween with the shown value, not the real one.
            ZEventSystem.Raise(new PuzzleScoreEvent(m_DisplayedScore));
        }

        // Runs every frame, whether or not the score is moving.
        CheckFinalMovesAnimations();
    }

    /// <summary>
    /// Below the limit and before the round ends, runs each enabled effect. Once the round is over,
    /// it restores the baselines a single time.
    /// </summary>
    private void CheckFinalMovesAnimations()
    {
        if (m_MovesLeft < m_FinalMovesLimit)
        {
            if (!m_IsRoundOver)
            {
                if (m_MoveCountAlphaFadeTime > 0.0f)
                {
                    FadeMovesLeftText();
                }

                if (m_MoveCountPulseTime > 0.0f)
                {
                    PulseMovesLeftText();
                }

                if (m_PowerupPulseTime > 0.0f)
                {
                    PulsePowerUps();
                }
            }
            else if (!m_HasFinalUiBeenReset)
            {
                ResetFinalUiValues();

                m_HasFinalUiBeenReset = true;
            }
        }
    }

    private void PulseMovesLeftText()
    {
        // The font range is the multiplier times the starting size; for example, a start of 40
        // with 0.9 and 1.1 gives 36–44. Each step changes the size by one point per pulse time, so
        // 36→44 takes eight pulse times.
        var scaleComplete = ApplyFontScalePulse(m_UnityMoves, m_MoveCountMinScale * m_MovesStartingFontSize, m_MoveCountMaxScale * m_MovesStartingFontSize, m_MoveCountPulseTime, m_CurrentMoveCountScaleDirection);
        if (scaleComplete)
        {
            // The direction flips only on the frame the tween reaches its bound and is clamped.
            switch (m_CurrentMoveCountScaleDirection)
            {
                case ScaleTweenDirection.ToMin:
                    m_CurrentMoveCountScaleDirection = ScaleTweenDirection.ToMax;
                    break;

                case ScaleTweenDirection.ToMax:
                    m_CurrentMoveCountScaleDirection = ScaleTweenDirection.ToMin;
                    break;
            }
        }
    }

    private void FadeMovesLeftText()
    {
        var movesColor = m_UnityMoves.color;
        // Alpha moves one full unit per fade time; for example, going from a minimum of 0.2 up to
        // 1 takes 0.8 of the fade time.
        var alphaIncrementRaw = Time.deltaTime / m_MoveCountAlphaFadeTime;

        if (m_FadingOutMovesCount)
        {
            movesColor.a -= alphaIncrementRaw;

            if (movesColor.a <= m_MoveCountMinAlpha)
            {
                movesColor.a = m_MoveCountMinAlpha;
                m_FadingOutMovesCount = false;
            }
        }
        else
        {
            movesColor.a += alphaIncrementRaw;

            if (movesColor.a >= 1.0f)
            {
                movesColor.a = 1.0f;
                m_FadingOutMovesCount = true;
            }
        }

        m_UnityMoves.color = movesColor;
    }

    /// <summary>
    /// Grows or shrinks x and y together by one unit per scaleRate seconds, checking only x against
    /// the bound. Returns true on the call that clamps to minScale or maxScale.
    /// </summary>
    private bool ApplyRectTransformScalePulse(Transform transform, float minScale, float maxScale, float scaleRate, ScaleTweenDirection direction)
    {
        var scaleIncrementRaw = Time.deltaTime / scaleRate;
        var scaleAmount = new Vector3(scaleIncrementRaw, scaleIncrementRaw);

        bool scalingComplete = false;

        switch (direction)
        {
            case ScaleTweenDirection.ToMin:
                transform.localScale -= scaleAmount;

                var currentScale = transform.localScale;
                if (currentScale.x <= minScale)
                {
                    transform.localScale = new Vector3(minScale, minScale);
                    scalingComplete = true;
                }
                break;

            case ScaleTweenDirection.ToMax:
                transform.localScale += scaleAmount;

                if (transform.localScale.x >= maxScale)
                {
                    transform.localScale = new Vector3(maxScale, maxScale);
                    scalingComplete = true;
                }
                break;
        }

        return scalingComplete;
    }

    /// <summary>
    /// Moves the font size by one point per scaleRate seconds and returns true on the call that
    /// clamps it to the bound.
    /// </summary>
    private bool ApplyFontScalePulse(TextMeshProUGUI textObject, float minScale, float maxScale, float scaleRate, ScaleTweenDirection direction)
    {
        var scaleIncrementRaw = Time.deltaTime / scaleRate;
        
        bool scalingComplete = false;

        switch (direction)
        {
            case ScaleTweenDirection.ToMin:
                textObject.fontSize -= scaleIncrementRaw;

                if (textObject.fontSize <= minScale)
                {
                    textObject.fontSize = minScale;
                    scalingComplete = true;
                }
                break;

            case ScaleTweenDirection.ToMax:
                textObject.fontSize += scaleIncrementRaw;

                if (textObject.fontSize >= maxScale)
                {
                    textObject.fontSize = maxScale;
                    scalingComplete = true;
                }
                break;
        }

        return scalingComplete;
    }

    private void PulsePowerUps()
    {
        bool scaleComplete = false;

        // Every instance moves by the same step, but only the last one's result decides the flip;
        // with no instances, the direction never changes.
        for (int i = 0; i < m_PowerupInstances.Count; ++i)
        {
            scaleComplete = ApplyRectTransformScalePulse(m_PowerupInstances[i].m_PulseRoot, m_PowerupMinScale, m_PowerupMaxScale, m_PowerupPulseTime, m_CurrentPowerupScaleDirection);
        }

        if (scaleComplete)
        {
            switch (m_CurrentPowerupScaleDirection)
            {
                case ScaleTweenDirection.ToMin:
                    m_CurrentPowerupScaleDirection = ScaleTweenDirection.ToMax;
                    break;

                case ScaleTweenDirection.ToMax:
                    m_CurrentPowerupScaleDirection = ScaleTweenDirection.ToMin;
                    break;
            }
        }
    }

	/// <summary>
	/// Builds the alert on a false-to-true change and clears it on true-to-false. The flag is
	/// updated even when no alert helper is assigned.
	/// </summary>
	private void startAlert(bool bStart)
	{   
		if( m_MoveAlert != null)
		{
			if( bStart )
			{
				if(!m_AlertShowing)
				{
					m_MoveAlert.Build(null, true);
				}
			}
			else
			{
				if(m_AlertShowing)
				{
					m_MoveAlert.Clear();
				}
			}
		}
		m_AlertShowing = bStart;
	}

	private void OnPuzzleRoundOverEvent(PuzzleRoundOverEvent e)
	{
		startAlert(false);
	}

	private void OnPuzzleMovesEvent(PuzzleMovesEvent e)
	{
        // The text is rewritten only when the count actually changes.
        if (m_MovesLeft != e.movesLeft)
        {
            m_MovesLeft = e.movesLeft;
            m_UnityMoves.text = m_MovesLeft.ToString();
        }

        // Running out of moves restores the baseline font, alpha and powerup scale immediately.
        if (m_MovesLeft == 0)
        {
            ResetFinalUiValues();
        }

		// Shows the alert at five or fewer moves, but only if none were bought; for example, 3
		// moves left after a purchase stays quiet.
		startAlert(e.movesLeft <= 5 && e.movesBought == 0);
        if (e.movesJustBought)
		{
			if (m_MovesPurchasedAnimator != null)
			{
				m_MovesPurchasedAnimator.SetTrigger("MovesAdded");
			}
			m_MovesBoughtFX.SetActive(true);
		}
    }

	private void OnIncrementDisplayEvent(IncrementDisplayEvent e)
    {
        if (e.m_Type == zFriendFlixUser.GiftTypes.ExtraMoves)
        {   
			// One extra move updates the text at once, while larger gifts count up through the
			// coroutine.
			int startingMoves = m_MovesLeft;
			m_MovesLeft += e.m_AmountToAdd;

            if (e.m_AmountToAdd <= 1)
            {
                m_UnityMoves.text = m_MovesLeft.ToString();
            }
            else
            {
                StartCoroutine(SpinUpDisplayedMoves(startingMoves));
            }
		}
    }

    /// <summary>
    /// Reads m_MovesLeft on every frame, so later additions during the spin are included. For
    /// example, going from 3 to 8 shows RoundToInt(5.5) = 6 at the halfway point. The tally sound
    /// plays for the spin's duration.
    /// </summary>
    private System.Collections.IEnumerator SpinUpDisplayedMoves(int startingMoves)
    {
        var spinStartTime = Time.time;
        int displayedMoves = startingMoves;
        float interpolationT = 0.0f;

        var gameUi = SubsystemContainerSingleton<GameSystems>.Get<IUIGlobal>();
        SubsystemContainerSingleton<GameSystems>.Get<IAudioManager>().PlaySFX("ui_point_tally", SFXFlags.None);


        while (interpolationT < 1.0f)
        {
            // Uses scaled Time.time, so the spin follows the game's time scale.
            interpolationT = (Time.time - spinStartTime) / gameUi.TotalCounterSpinTime;

            if (interpolationT >= 1.0f)
            {
                displayedMoves = m_MovesLeft;
            }
            else
            {
                displayedMoves = Mathf.RoundToInt(Mathf.Lerp(startingMoves, m_MovesLeft, interpolationT));
            }

            m_UnityMoves.text = displayedMoves.ToString();

            yield return null;
        }

        SubsystemContainerSingleton<GameSystems>.Get<IAudioManager>().StopSFX("ui_point_tally", 0f);
    }

    /// <summary>
    /// Puts back the values captured in Start.
    /// </summary>
    private void ResetFinalUiValues()
    {
        var movesColor = m_UnityMoves.color;
        movesColor.a = m_StartingMoveCountAlpha;
        m_UnityMoves.color = movesColor;

        m_UnityMoves.fontSize = m_MovesStartingFontSize;

        for (int i = 0; i < m_PowerupInstances.Count; ++i)
        {
            m_PowerupInstances[i].m_PulseRoot.localScale = new Vector3(m_StartingPowerupScale, m_StartingPowerupScale);
        }
    }

    private void OnPuzzleTimerEvent(PuzzleTimerEvent e)
    {
        m_UnityMoves.text = e.timeLeft.ToString();
		// In timed mode the moves label shows seconds left, and the alert appears at ten or fewer.
		startAlert(e.timeLeft <= 10 );

        if (e.timeJustBought)
		{
			m_MovesBoughtFX.SetActive(true);
		}
    }
	
	/// <summary>
	/// IntroComplete enables PauseGame. Any round-over type stops the final-moves effects through
	/// m_IsRoundOver and hides the alert.
	/// </summary>
	private void OnPuzzlePresentationEvent(PuzzlePresentationEvent e)
	{
		switch( e.type )
		{
            case PuzzlePresentationEvent.types.IntroComplete:
                m_IsRoundStarted = true;
                break;

            case PuzzlePresentationEvent.types.RoundOverRemainingMoves:
            case PuzzlePresentationEvent.types.RoundOverLastCall:
            case PuzzlePresentationEvent.types.RoundOverGoalAchieved:
            case PuzzlePresentationEvent.types.RoundOverGoalFailed:
                m_IsRoundOver = true;
                startAlert(false);
            break;
		}
	}

    /// <summary>
    /// Static so it can be registered with DebugMenu. It acts through get, so it does nothing while
    /// no HUD is enabled.
    /// </summary>
    private static void ShowDebugPuzzleNameOptionUpdated(bool bShow)
    {
        if (get != null && get.m_DebugPuzzleNameLabel != null)
        {
            get.m_DebugPuzzleNameLabel.gameObject.SetActive(bShow);

            if (bShow)
            {
                get.m_DebugPuzzleNameLabel.text = SubsystemContainerSingleton<GameSystems>.Get<IGameManager>().selectedLevelAndName;
            }
        }
    }

	public void PauseGame()
	{
        // Multi-touch presses are ignored so that gestures do not pause the game.
        if (Input.touchCount > 1)
        {
            return;
        }

		if (IsClickable && m_IsRoundStarted)
		{
			Puzzle.get.Pause();	
		}
	}

	/// <summary>
	/// Falls back to the first target when the mapped index is out of range.
	/// </summary>
	public Transform GetFlyTarget(Objective.Types type)
	{
		int index = m_ObjectiveToTargetMap[(int)type];
		if (index < 0 || index >= m_ObjectiveTarget.Length)
		{ index = 0; }
		return m_ObjectiveTarget[index];
	}

	/// <summary>
	/// Extra moves fly to the moves target. Other gifts go to the slot parent of the first powerup
	/// with a matching gift type, or return null when none matches.
	/// </summary>
	public DooberTarget GetDooberTarget(zFriendFlixUser.GiftTypes type)
	{
		if (type == zFriendFlixUser.GiftTypes.ExtraMoves)
		{
			return new DooberTarget(m_MovesAddTarget.transform, true);
		}
		else
		{
			for (int i = 0; i < m_PowerupInstances.Count; ++i)
			{
				if (m_PowerupInstances[i].inventory.getPowerup.m_GiftType == type)
				{
					return new DooberTarget(m_PowerupInstances[i].transform.parent, true);
				}
			}
		}
		return null;
	}

	private void OnObjectiveUpdateHUDEvent(ObjectiveManager.ObjectiveUpdateHUDEvent e)
	{	
		// Show everything before releasing the subscription to this event. 
		
		// Get new objectives count
		var numNewObjectives = ObjectiveManager.get.NumActiveObjectives;

		// New count - current count
		int numAddObjectives = numNewObjectives - m_ObjectiveHUDObjectPool.Count;

		// If we have new objectives to add, do it now.
		if( numAddObjectives > 0 )
		{
			GameObject scoreObjectHUDInstance = null;

			// The score HUD is built as soon as any objectives are added, before the loop checks
			// whether one of them is a score objective.
			if (m_ScoreObjectivePrefab != null)
			{
				scoreObjectHUDInstance = Prefabber.Build(m_ScoreObjectivePrefab, m_ScoreObjectivePosition, true);
                m_ScoreObjectiveInstance = scoreObjectHUDInstance.GetComponent<UIScoreObjectiveHUD>();
			} 

			for(int i=0;i<numAddObjectives;i++)
			{
				var objective	= ObjectiveManager.get.GetActiveObjectiveByIndex(i);

				if (objective.ObjectiveType == Objective.Types.Score)
				{
					if (m_ScoreObjectivePrefab != null && scoreObjectHUDInstance != null)
					{
                        // The shared score HUD takes the score objective's pool slot to keep the
                        // pool aligned with the active indices.
                        m_ObjectiveHUDObjectPool.Add(scoreObjectHUDInstance);
					}

                    if ( m_KatieMeter != null)
                    {
                        GameObject meterPop = Prefabber.Build(m_KatieMeter, m_KatieMeterPosition, true);
                        m_KatieMeterInstance = meterPop.GetComponent<KatieMeter>();

                        if (m_KatieMeterInstance != null)
                        {
                            // The meter runs from zero up to the level's first star score.
                            m_KatieMeterInstance.SetScore(0, SubsystemContainerSingleton<GameSystems>.Get<IGameManager>().SelectedLevelRuntime.Metadata.StarScores[0]);
                        }
                    }
				}
				else
				{
					// Built without a parent; the goal layout below re-parents it.
					GameObject objectivePop		= Prefabber.Build( m_ObjectiveHUDPrefab, null, false );
					m_ObjectiveHUDObjectPool.Add( objectivePop );
				}

				// Records the pool index so GetFlyTarget can route this objective type.
				m_ObjectiveToTargetMap[(int)objective.ObjectiveType] = i;

            }
		}
		
		// For each goal panel that might be showing, set the correct one
        for (int i = 0; i < m_Goals.Length; ++i)
        {
            var pGoalContainer = m_Goals[i];
            if (i != numNewObjectives)
            {
                UIGlobal.setActiveSafe(pGoalContainer, false);
                continue;
            }
            else
            {
                pGoalContainer.SetActive(true);

                var pGoalTransforms = pGoalContainer.GetComponentsInChildren<Transform>();
                // GetComponentsInChildren includes the container itself and all descendants, depth
                // first. Once the container is removed, slot j is the j-th remaining transform.
                var pGoalParents = pGoalTransforms.Where(t => t != pGoalContainer.transform).ToList();

                for (int j = 0; j < numNewObjectives; ++j)
                {
                    var objective = ObjectiveManager.get.GetActiveObjectiveByIndex(j);

                    // Move ui to the proper side
                    if (objective.ObjectiveType != Objective.Types.Score)
                    {
                        // The score HUD keeps its own anchor and is not moved into a goal slot.
                        m_ObjectiveHUDObjectPool[j].transform.SetParent(pGoalParents[j], false);
                    }

                    var objectiveHud = m_ObjectiveHUDObjectPool[j].GetComponent<UIObjectiveHUD>();
                    if (objectiveHud != null)
                    {
                        objectiveHud.Setup(objective);
                    }

                    UIGlobal.setActiveSafe(m_ObjectiveHUDObjectPool[j], true);
                }
            }
        }

        // Disable extras
        for (int i = numNewObjectives; i < m_ObjectiveHUDObjectPool.Count; ++i)
        {
            UIGlobal.setActiveSafe(m_ObjectiveHUDObjectPool[i], false);
        }
		
		// Last but not least, purge this listener. Only used at startup
		m_EventBank.Remove( ZEventBank.Listener<ObjectiveManager.ObjectiveUpdateHUDEvent>( OnObjectiveUpdateHUDEvent ) );
	}

    public void HighlightObjective(int index, bool onOrOff)
    {
        // Only the upper bound is checked; the index must not be negative.
        if (m_ObjectiveHUDObjectPool != null && m_ObjectiveHUDObjectPool.Count > index)
        {
            var objectiveHud = m_ObjectiveHUDObjectPool[index].GetComponent<UIObjectiveHUD>();
            if (objectiveHud != null)
            {
                objectiveHud.EnableTutorial(onOrOff);
            }
        }
    }
}
