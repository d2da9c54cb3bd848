using System.Collections.Generic;
using UnityEngine;
using leash.core.subsystems;
using leash.game;
using leash.game.facebook;
using leash.game.progress;
using leash.game.sound;
using leash.game.state;
using leash.game.ui;

/// <summary>
/// The game's start: the first object of the scene. Its Awake makes it Game.Get and registers the
/// game's subsystems; it then runs the game state. A GameRequestStateEvent starts a change at once
/// (GameStateEndingEvent, GameStateBeginTransition, TransitioningToState set) and the next Update
/// ends it (prevState, gameState, GameStateEvent).
/// </summary>
public class Game : MonoBehaviour, IGameManager
{
	public static Game Get { get; private set; }

	public eQuality m_QualityLevel = eQuality.normal;
	public int m_CurrentTileSet;
	public CommonLevelSetRes m_LevelSet = new CommonLevelSetRes();

	private UIGlobal m_UIGlobal;
	private AudioManager m_AudioManager;
	private FacebookManager m_FacebookManager;

	/// <summary>
	/// Every state entered, oldest first.
	/// </summary>
	private List<eStates> m_StateHistory = new List<eStates>();
	private bool m_bChanging;

	private Camera m_MainCam;
	private float m_MainCamNearClipPlane;
	private float m_MainCamFarClipPlane;

	public eStates prevState { get; private set; }
	public eStates gameState { get; private set; }
	/// <summary>
	/// The state being changed to while a change is under way, else the current state.
	/// </summary>
	public eStates TransitioningToState { get; private set; }
	public eQuality qualityLevel { get { return m_QualityLevel; } }
	public PowerupInventoryEvent powerupInventory { get; set; }
	public int CurrentTileSet { get { return m_CurrentTileSet; } }

	/// <summary>
	/// The level chosen to play next.
	/// </summary>
	public LevelRuntime selected { get; private set; }
	public LevelRuntime SelectedLevelRuntime { get { return selected; } }
	public ChapterRuntime SelectedChapterRuntime { get; set; }
	/// <summary>
	/// The resources of the level set being played.
	/// </summary>
	public CommonLevelSetRes puzzleLevelGame { get { return m_LevelSet; } }
	public CommonLevelSetRes levelSetPrefabs { get { return m_LevelSet; } }

	/// <summary>
	/// The selected level as "index - name", empty when none is selected.
	/// </summary>
	public string selectedLevelAndName
	{
		get { return selected == null ? "" : selected.OverallLevelIndex + " - " + selected.Metadata.Name; }
	}

	void Awake()
	{
		Get = this;
		gameObject.AddComponent<ZProcessor>();

		GameObject hudCanvas = new GameObject("HUDCanvas");
		hudCanvas.transform.SetParent(transform, false);
		m_UIGlobal = new UIGlobal(hudCanvas.AddComponent<Canvas>());
		m_AudioManager = new AudioManager();
		m_FacebookManager = new FacebookManager();

		SubsystemContainerSingleton<GameSystems>.Register<IGameManager>(this);
		SubsystemContainerSingleton<GameSystems>.Register<IUIGlobal>(m_UIGlobal);
		SubsystemContainerSingleton<GameSystems>.Register<IAudioManager>(m_AudioManager);
		SubsystemContainerSingleton<GameSystems>.Register<IFacebookManager>(m_FacebookManager);

		powerupInventory = new PowerupInventoryEvent();
		prevState = eStates.none;
		gameState = eStates.none;
		TransitioningToState = eStates.none;
	}

	void OnEnable()
	{
		ZEventSystem.AddListener<GameRequestStateEvent>(OnGameRequestStateEvent);
	}

	void OnDisable()
	{
		ZEventSystem.RemoveListener<GameRequestStateEvent>(OnGameRequestStateEvent);
	}

	/// <summary>
	/// Keeps the main camera's clip planes for ResetMainCam, then goes to the title.
	/// </summary>
	void Start()
	{
		m_MainCam = Camera.main;
		if (m_MainCam != null)
		{
			m_MainCamNearClipPlane = m_MainCam.nearClipPlane;
			m_MainCamFarClipPlane = m_MainCam.farClipPlane;
		}

		ZEventSystem.Raise(new GameRequestStateEvent(eStates.title));
	}

	void Update()
	{
		if (m_bChanging)
		{
			m_bChanging = false;
			prevState = gameState;
			gameState = TransitioningToState;
			m_StateHistory.Add(gameState);
			ZEventSystem.Raise(new GameStateEvent(gameState));
		}
	}

	void OnDestroy()
	{
		if (Get == this)
		{
			Get = null;
		}
		SubsystemContainerSingleton<GameSystems>.Unregister<IGameManager>(this);
		SubsystemContainerSingleton<GameSystems>.Unregister<IUIGlobal>(m_UIGlobal);
		SubsystemContainerSingleton<GameSystems>.Unregister<IAudioManager>(m_AudioManager);
		SubsystemContainerSingleton<GameSystems>.Unregister<IFacebookManager>(m_FacebookManager);
	}

	/// <summary>
	/// A puzzle needs a selected level, else the request's fallback is entered. A request for the
	/// state the game is changing to, or, with no change under way, for the state it is in, is
	/// ignored; during a change any other request, even for the state it is in, redirects the change.
	/// </summary>
	void OnGameRequestStateEvent(GameRequestStateEvent e)
	{
		eStates next = e.requestState;
		if (next == eStates.puzzle && selected == null)
		{
			next = e.fallback;
		}
		if (next == TransitioningToState)
		{
			return;
		}

		TransitioningToState = next;
		m_bChanging = true;
		ZEventSystem.Raise(new GameStateEndingEvent(gameState));
		ZEventSystem.Raise(new GameStateBeginTransition(gameState, next));
	}

	/// <summary>
	/// The last nLimit states entered, oldest first, e.g. "title > map > puzzle".
	/// </summary>
	public string GetStateHistoryString(int nLimit = 12)
	{
		int nFirst = System.Math.Max(0, m_StateHistory.Count - nLimit);
		return string.Join(" > ", m_StateHistory.GetRange(nFirst, m_StateHistory.Count - nFirst));
	}

	public void SetSelected(LevelRuntime linfo)
	{
		selected = linfo;
	}

	/// <summary>
	/// Moves on in the game's flow: a puzzle ends in CalcPostPuzzleState, a map plays the selected
	/// level, and any other state goes to the map.
	/// </summary>
	public void Next()
	{
		eStates next = eStates.map;
		if (gameState == eStates.puzzle)
		{
			next = CalcPostPuzzleState();
		}
		else if (gameState == eStates.map || gameState == eStates.OrangeThroneMap)
		{
			next = eStates.puzzle;
		}
		ZEventSystem.Raise(new GameRequestStateEvent(next));
	}

	/// <summary>
	/// Gives the main camera back the clip planes it had when the game started.
	/// </summary>
	public void ResetMainCam()
	{
		if (m_MainCam != null)
		{
			m_MainCam.nearClipPlane = m_MainCamNearClipPlane;
			m_MainCam.farClipPlane = m_MainCamFarClipPlane;
		}
	}

	/// <summary>
	/// Low quality picks low, any other picks normal.
	/// </summary>
	public T QualitySelector<T>(T normal, T low)
	{
		return qualityLevel < eQuality.normal ? low : normal;
	}

	/// <summary>
	/// An Orange Throne event level returns to its own map, any other level to the map.
	/// </summary>
	public eStates CalcPostPuzzleState()
	{
		if (selected != null && selected.IsOrangeThroneEventLevel)
		{
			return eStates.OrangeThroneMap;
		}
		return eStates.map;
	}

	/// <summary>
	/// Debug menu callback: forgets the history and the selected level and goes back to the title.
	/// The value is not used.
	/// </summary>
	public void OnGameReset(int newValue)
	{
		m_StateHistory.Clear();
		SetSelected(null);
		ZEventSystem.Raise(new GameRequestStateEvent(eStates.title));
	}
}
