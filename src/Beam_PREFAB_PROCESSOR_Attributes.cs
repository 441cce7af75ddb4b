/*
 * Declares marker attributes that carry no values, so each tag means only that it is present on a
 * member; six apply to properties and one applies to methods.
 */
using System;

namespace Beam
{
    /// <summary>
    /// AttributeUsage limits this tag to properties, so placing it on a field or a method fails to
    /// compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PREFAB_PROCESSOR_GetComponentAttribute : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PREFAB_PROCESSOR_GetComponentsAttribute : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentsAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class
        PREFAB_PROCESSOR_GetComponentInChildrenAttribute : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentInChildrenAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class
        PREFAB_PROCESSOR_GetComponentsInChildrenAttribute : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentsInChildrenAttribute()
        {
        }
    }

    /// <summary>
    /// This name has no Attribute suffix, so it must be written in full, as
    /// [PREFAB_PROCESSOR_GetComponentInParent].
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class
        PREFAB_PROCESSOR_GetComponentInParent : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentInParent()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class
        PREFAB_PROCESSOR_GetComponentsInParent : Attribute
    {
        public PREFAB_PROCESSOR_GetComponentsInParent()
        {
        }
    }

    /// <summary>
    /// This is the only tag in this group that targets methods rather than properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class
        PREFAB_PROCESSOR_ExecuteOnProcessAttribute : Attribute
    {
        public PREFAB_PROCESSOR_ExecuteOnProcessAttribute()
        {
        }
    }
}
