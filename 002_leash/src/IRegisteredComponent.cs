using System;

/// <summary>
/// Interface to components that will be registered with the RegisteredComponentBrokerDevice object.
/// </summary>
public interface IRegisteredComponent
{
    /// <summary>
    /// This method is called to retrieve the runtime type of the class instance to be registered with the RegisteredComponentBrokerDevice.
    /// </summary>
    /// <returns>The type that this component represents.</returns>
    Type GetRegisteredComponentBaseClassType();
}
