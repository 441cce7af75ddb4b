/*
 * Declares a serializable Unity event whose listeners receive an IBase and its action data.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Beam
{
    [Serializable]
    public class
        BaseActionUnityEvent : UnityEvent<IBase, IBaseActionEventData>
    {
    }
}
