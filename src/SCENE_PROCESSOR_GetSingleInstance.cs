/*
 * Marker attribute for properties, flagged as inherited and limited to one use per property.
 */
using System;

namespace Beam
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class SCENE_PROCESSOR_GetSingleInstance : Attribute
    {
        public SCENE_PROCESSOR_GetSingleInstance()
        {
        }
    }
}
