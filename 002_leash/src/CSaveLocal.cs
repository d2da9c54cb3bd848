/*
 * Reports success as soon as processing starts, doing no other work.
 */
using UnityEngine;

internal class CSaveLocal : CSyncOperation
{
    public CSaveLocal()
    {
    }

    protected override void Process()
    {
        Finish(true);
    }
}
