// Stand-in for the post-processing stack (UnityEngine.Rendering.PostProcessing). The full-screen blit is
// recorded with the shader, pass and sheet properties; PostProcessBundle makes the renderer that the
// settings' PostProcess attribute names and hands it the settings.
using System;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering.PostProcessing
{
    public enum PostProcessEvent { BeforeTransparent, BeforeStack, AfterStack }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PostProcessAttribute : Attribute
    {
        public readonly Type renderer;
        public PostProcessAttribute(Type renderer, PostProcessEvent eventType, string menuItem, bool allowInSceneView) { this.renderer = renderer; }
    }

    public abstract class PostProcessEffectSettings { }

    public class ParameterOverride<T>
    {
        public T value;
        public static implicit operator T(ParameterOverride<T> prop) => prop.value;
    }

    public sealed class FloatParameter : ParameterOverride<float> { }
    public sealed class IntParameter : ParameterOverride<int> { }
    public sealed class TextureParameter : ParameterOverride<Texture> { }

    public abstract class PostProcessEffectRenderer
    {
        internal PostProcessEffectSettings baseSettings;
        public abstract void Render(PostProcessRenderContext context);
    }

    public abstract class PostProcessEffectRenderer<T> : PostProcessEffectRenderer where T : PostProcessEffectSettings
    {
        public T settings => (T)baseSettings;
    }

    public sealed class PostProcessBundle
    {
        public readonly PostProcessEffectRenderer renderer;
        public PostProcessBundle(PostProcessEffectSettings settings)
        {
            var attribute = (PostProcessAttribute)Attribute.GetCustomAttribute(settings.GetType(), typeof(PostProcessAttribute));
            renderer = (PostProcessEffectRenderer)Activator.CreateInstance(attribute.renderer);
            renderer.baseSettings = settings;
        }
    }

    public class PostProcessRenderContext
    {
        public CommandBuffer command;
        public RenderTargetIdentifier source, destination;
        public int width, height;
        public readonly PropertySheetFactory propertySheets = new PropertySheetFactory();
    }

    /// <summary>
    /// A new sheet is made on every call, while the real factory keeps one sheet per shader.
    /// </summary>
    public sealed class PropertySheetFactory { public PropertySheet Get(Shader shader) => new PropertySheet(shader); }

    public sealed class PropertySheet
    {
        internal readonly Shader shader;
        public readonly MaterialPropertyBlock properties = new MaterialPropertyBlock();
        internal PropertySheet(Shader shader) { this.shader = shader; }
    }

    public static class RuntimeUtilities
    {
        /// <summary>
        /// The blit records a text line of the targets, shader name, pass and sheet properties
        /// instead of drawing a full-screen triangle with the sheet's material.
        /// </summary>
        public static void BlitFullscreenQuad(this CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, PropertySheet sheet, int pass) =>
            cmd.Record("Blit", source, destination, sheet.shader.name, pass, sheet.properties);
    }
}
