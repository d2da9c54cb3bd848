/*
 * Declares an empty Unity component; attaching it adds no behavior or state.
 */
using UnityEngine;

public class ZBrowserInfo : MonoBehaviour
{
}
