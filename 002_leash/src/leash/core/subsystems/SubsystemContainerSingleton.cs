using System;
using System.Collections.Generic;

namespace leash.core.subsystems
{
  /// <summary>
  /// One container of subsystems per TContainer type, keyed by the interface a subsystem is
  /// registered as.
  /// </summary>
  public static class SubsystemContainerSingleton<TContainer>
  {
    private static Dictionary<Type, ISubsystem> ms_Subsystems = new Dictionary<Type, ISubsystem>();

    /// <summary>
    /// Null when nothing is registered as T.
    /// </summary>
    public static T Get<T>() where T : class, ISubsystem
    {
      ISubsystem subsystem;
      ms_Subsystems.TryGetValue(typeof(T), out subsystem);
      return subsystem as T;
    }

    /// <summary>
    /// Replaces whatever was registered as T before.
    /// </summary>
    public static void Register<T>(T subsystem) where T : class, ISubsystem
    {
      ms_Subsystems[typeof(T)] = subsystem;
    }

    /// <summary>
    /// Removes the registration only if it is still this subsystem.
    /// </summary>
    public static void Unregister<T>(T subsystem) where T : class, ISubsystem
    {
      if (Get<T>() == subsystem)
      {
        ms_Subsystems.Remove(typeof(T));
      }
    }
  }
}
