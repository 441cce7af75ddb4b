/*
 * Runs the project without the engine, with Program playing the engine's part and printing what
 * each script gives back. It writes through the null view adapters and reparents a behaviour. It
 * fires the action event and renders each post-effect settings object into a command buffer that
 * only records its commands. It runs the scene pass so a user object gets the main camera. Last,
 * it builds three indicators through the prefab pass and steps five one-second frames, printing
 * the indicators' headings and the damage indicator's fade.
 */
using System;
using Beam.PostEffects;
using Beam.UI;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

namespace Beam.Example
{
    /// <summary>
    /// An object of the example's scene that asks the scene pass for the main camera.
    /// </summary>
    public class CameraUser : MonoBehaviour
    {
        [SCENE_PROCESSOR_GetSingleInstance]
        public virtual Camera Camera { get; set; }
    }

    public class CameraUserOverride : CameraUser
    {
        /// <summary>
        /// The override carries no mark of its own, but the scene pass still fills it because it
        /// looks for marks inherited through overrides.
        /// </summary>
        public override Camera Camera { get; set; }
    }

    /// <summary>
    /// Plays the engine's part and prints what each script gives back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            NullHudViewAdapter.Instance.ItemNameLabel.Text = "Lantern";
            // In the tests, a write to one null label shows up on another null adapter's label, so
            // this line prints whatever the shared null labels now hold.
            Console.WriteLine("null action label after a HUD write: " + NullActionHudElementViewAdapter.Instance.ActionLabel.Text);
            // In the tests, these null calls write a "Not implemented" line to the error stream
            // instead of throwing.
            NullRadialBarViewAdapter.Instance.SetIcon(default(IconType));
            NullWatchScreenViewAdapterBase.Instance.SetBacklight(true);
            NullMenuEffectsController.Instance.Show();

            var crate = new GameObject("crate").AddComponent<BaseBehaviour>();
            crate.transform.parent = new GameObject("shelf").transform;
            // The crate starts under the shelf, so this prints "crate under cart, TransformParent
            // cart": ParentTo both stores the target and moves the transform there.
            crate.ParentTo(new GameObject("cart").transform);
            Console.WriteLine("crate under " + crate.transform.parent.name + ", TransformParent " + crate.TransformParent.name);

            var onAction = new BaseActionUnityEvent();
            onAction.AddListener((actor, data) => Console.WriteLine("action listener got " + ((BaseBehaviour)actor).name));
            // The listener gets the crate as the actor and null as the event data.
            onAction.Invoke(crate, null);

            // The tests expect a start distance of -5 to reach the shader as _StartDistance=100,
            // which is 1/0.01, so negative distances are held at that floor.
            Render(new AtmosphericFogSettings { StartDistance = new FloatParameter { value = -5f } });
            // Downsample 2 gives 480 by 270 temporary targets from this 1920 by 1080 context, as
            // the tests check for the same value.
            Render(new BlurSettings { Downsample = new IntParameter { value = 2 }, Mode = new BlurModeParameter { value = BlurEffect.Mode.SgxGauss }, Alpha = new FloatParameter { value = 0.5f }, BlurMask = new TextureParameter { value = Texture2D.blackTexture } });
            Render(new SunshaftsSettings());
            Render(new Sunshafts2Settings { BlurIterations = new IntParameter { value = 1 }, Intensity = new FloatParameter { value = 2f } });
            Render(new UnderwaterSettings());

            // The tag is what Camera.main matches, and the 30 degree yaw is subtracted from each
            // indicator's heading.
            var cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
            cameraObject.transform.eulerAngles = new Vector3(0f, 30f, 0f);
            var user = new GameObject("user").AddComponent<CameraUserOverride>();
            // The user's property gets the first Camera among the components under both roots,
            // which is the one on cameraObject.
            SceneProcessor.Process(new[] { user.gameObject, cameraObject.AddComponent<Camera>().gameObject });
            Console.WriteLine("scene pass gave the user " + user.Camera.name);

            // Worked example with the camera at the origin and yaw 30: (5, 0, 8.66) gives atan2(5,
            // 8.66) = 30, a heading of 0 and z 0.0. (10, 0, -5) gives 116.6 - 30 = 86.6, so z
            // prints as -86.6.
            var ahead = Indicator<IndicatorElement>(new Vector3(5f, 0f, 8.66f));
            var side = Indicator<IndicatorElement>(new Vector3(10f, 0f, -5f));
            var damage = Indicator<DamageIndicatorElement>(new Vector3(0f, 0f, 1f));
            for (int frame = 1; frame <= 5; frame++)
            {
                Engine.Frame(1f);
                // damage == null uses the engine's equality, so it turns true once the object is
                // destroyed while the reference remains. In the tests the indicator is gone once
                // the frames total five seconds, so frame 5 prints gone.
                Console.WriteLine("frame " + frame + ": headings " + ahead.transform.eulerAngles.z.ToString("F1") + " and " + side.transform.eulerAngles.z.ToString("F1")
                    + ", damage " + (damage == null ? "gone" : "alpha " + damage.View.IndicatorImage.Color.a));
            }
        }

        private static void Render(PostProcessEffectSettings settings)
        {
            // Every effect draws from "source" to "destination" at 1920 by 1080, so sizes in the
            // printed commands scale from these numbers.
            var context = new PostProcessRenderContext { command = new CommandBuffer(), source = new RenderTargetIdentifier("source"), destination = new RenderTargetIdentifier("destination"), width = 1920, height = 1080 };
            new PostProcessBundle(settings).renderer.Render(context);
            Console.WriteLine(settings.GetType().Name + ":\n  " + string.Join("\n  ", context.command.commands));
        }

        /// <summary>
        /// Builds the indicator prefab, wires it with the prefab pass and initializes it.
        /// </summary>
        private static T Indicator<T>(Vector3 position) where T : IndicatorElementBase, new()
        {
            var element = new GameObject(typeof(T).Name).AddComponent<T>();
            var view = new GameObject("View").AddComponent<IndicatorElementViewAdapter>();
            var image = new GameObject("Image").AddComponent<ImageViewAdapter>();
            view.transform.parent = element.transform;
            image.transform.parent = view.transform;
            // The Image goes on the same object as the ImageViewAdapter, so the adapter's
            // own-component mark finds it; without it, Color would read through a null Image.
            image.gameObject.AddComponent<Image>();
            // The pass has to run before the first frame: it fills View from the child,
            // IndicatorImage from the grandchild and Image on the grandchild, and the damage line
            // below reads through all three.
            PrefabProcessor.Process(element.gameObject);
            // Data must be set before the first frame, because Update reads its position every
            // frame.
            element.Initialize(new IndicatorDataBase(position));
            return element;
        }
    }
}
