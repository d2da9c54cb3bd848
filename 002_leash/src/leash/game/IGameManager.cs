/*
 * Subsystem contract exposing the selected level and chapter, the quality setting, the previous,
 * current and transition-target states and the powerup inventory, with operations to select a
 * level, advance and reset.
 */
using leash.core.subsystems;
using leash.game.progress;
using leash.game.state;

namespace leash.game
{
  public interface IGameManager : ISubsystem
  {
    string selectedLevelAndName { get; }
    LevelRuntime SelectedLevelRuntime { get; }
    ChapterRuntime SelectedChapterRuntime { get; }
    CommonLevelSetRes levelSetPrefabs { get; }
    eQuality qualityLevel { get; }
    eStates prevState { get; }
    eStates gameState { get; }
    eStates TransitioningToState { get; }
    PowerupInventoryEvent powerupInventory { get; }
    int CurrentTileSet { get; }
    string GetStateHistoryString(int nLimit = 12);
    void SetSelected(LevelRuntime linfo);
    void Next();
    void ResetMainCam();
    /// <summary>
    /// Returns either the normal or the low variant according to the quality level.
    /// </summary>
    T QualitySelector<T>(T normal, T low);
    eStates CalcPostPuzzleState();
    void OnGameReset(int newValue);
  }
}
