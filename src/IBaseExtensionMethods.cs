namespace Beam
{
    public static class IBaseExtensionMethods
    {
        /// <summary>
        /// Processes proper object and transform parent relationship before setting its transform parent
        /// </summary>
        public static void ParentTo(this IBase obj, UnityEngine.Transform transform)
        {
            // Detaches first so the transform parent is cleared before Parent() runs, rather than
            // reparenting straight from the old parent.
            obj.transform.parent = null;
            obj.TransformParent = transform;
            obj.Parent();
        }
    }
}
