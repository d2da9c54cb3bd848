/*
 * Delegate types for native bridge callbacks that receive a handle pointer and a callback-data
 * pointer.
 */
using System;
using UnityEngine;

internal delegate void BridgeNetworkConnectionCallback(IntPtr handlePtr, IntPtr callbackDataPtr);
internal delegate void BridgeSynergyNetworkConnectionCallback(IntPtr handlePtr, IntPtr callbackDataPtr);
