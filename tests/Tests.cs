/*
 * xUnit tests that run the project against the stubs. They check the shared null adapters and
 * their error lines, ParentTo and the action event, the command lines each post effect records,
 * indicator headings and the damage fade over engine frames, and what the prefab and scene passes
 * fill. Parallel runs are disabled because the tests share state: the static main camera, the
 * engine's behaviour list, the null instances and the console's error writer.
 */
using System;
using System.IO;
using System.Linq;
using Beam.PostEffects;
using Beam.UI;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beam.Tests
{
    /// <summary>
    /// Carries one property for each prefab-pass look-up and one for the scene pass. Its private
    /// Run counts how often the pass invokes it, and the class also stands in as event data.
    /// </summary>
    public class Marked : MonoBehaviour, IBaseActionEventData
    {
        [PREFAB_PROCESSOR_GetComponent] public Image Own { get; private set; }
        [PREFAB_PROCESSOR_GetComponents] public Transform[] Owns { get; set; }
        [PREFAB_PROCESSOR_GetComponentInChildren] public ImageViewAdapter Child { get; set; }
        [PREFAB_PROCESSOR_GetComponentsInChildren] public IImageViewAdapter[] Children { get; set; }
        [PREFAB_PROCESSOR_GetComponentInParent] public Camera Parent { get; set; }
        [PREFAB_PROCESSOR_GetComponentsInParent] public Transform[] Parents { get; set; }
        [SCENE_PROCESSOR_GetSingleInstance] public virtual Camera Single { get; set; }
        public int Runs;
        [PREFAB_PROCESSOR_ExecuteOnProcess] private void Run() { Runs++; }
    }

    /// <summary>
    /// The unmarked override checks that both passes still reach marks declared on the base
    /// property.
    /// </summary>
    public class MarkedOverride : Marked { public override Camera Single { get; set; } }

    public class Tests
    {
        static readonly Camera Main;

        /// <summary>
        /// One main camera, made once, serves every test;
        /// IndicatorPointsAtItsPositionFromTheMainCamera moves and turns it.
        /// </summary>
        static Tests() { Main = new GameObject("main") { tag = "MainCamera" }.AddComponent<Camera>(); }

        static T Add<T>(string name, Component parent = null) where T : Component, new()
        {
            var component = new GameObject(name).AddComponent<T>();
            // With no parent the object stays a root, because a null parent leaves the child list
            // untouched.
            component.transform.parent = parent?.transform;
            return component;
        }

        static string[] Render(PostProcessEffectSettings settings)
        {
            var context = new PostProcessRenderContext { command = new CommandBuffer(), source = new RenderTargetIdentifier("src"), destination = new RenderTargetIdentifier("dst"), width = 1920, height = 1080 };
            new PostProcessBundle(settings).renderer.Render(context);
            // The shader folder is stripped from each line, so the expected lines read "Blur 5"
            // rather than the full shader path.
            return context.command.commands.Select(c => c.Replace("Beam Team/Post Effects/", "")).ToArray();
        }

        static T Indicator<T>(float x, float z) where T : IndicatorElementBase, new()
        {
            var element = Add<T>("element");
            Add<ImageViewAdapter>("image", Add<IndicatorElementViewAdapter>("view", element)).gameObject.AddComponent<Image>();
            PrefabProcessor.Process(element.gameObject);
            element.Initialize(new IndicatorDataBase(new Vector3(x, 0f, z)));
            return element;
        }

        [Fact]
        public void NullAdaptersAreSharedKeepWritesAndLogBugs()
        {
            NullHudViewAdapter.Instance.ItemNameLabel.Text = "Lantern";
            // The write to the HUD's item label is read back through the radial menu's title
            // label, so both null views must share one label.
            Assert.Equal("Lantern", NullRadialMenuViewAdapterBase.Instance.TitleLabel.Text);
            var errors = new StringWriter();
            // Standard error is redirected so the stub's Debug.LogError output can be counted.
            Console.SetError(errors);
            NullRadialBarViewAdapter.Instance.SetIcon(default(IconType));
            NullWatchScreenViewAdapterBase.Instance.SetBacklight(true);
            NullMenuEffectsController.Instance.Hide();
            // Each of the three calls above must log exactly one "Not implemented" line.
            Assert.Equal(3, errors.ToString().Split('\n').Count(line => line.Contains("Not implemented")));
        }

        [Fact]
        public void ParentToMovesFromOldParentAndEventPassesActorAndData()
        {
            var obj = Add<BaseBehaviour>("obj", new GameObject("old").transform);
            var target = new GameObject("new").transform;
            obj.ParentTo(target);
            Assert.Same(target, obj.TransformParent);
            Assert.Same(target, obj.transform.parent);

            var data = Add<Marked>("data");
            object[] got = null;
            var onAction = new BaseActionUnityEvent();
            onAction.AddListener((actor, eventData) => got = new object[] { actor, eventData });
            onAction.Invoke(obj, data);
            Assert.Equal(new object[] { obj, data }, got);
        }

        [Fact]
        public void FogGetsClampedReciprocalsInOnePass()
        {
            // The fog effect draws in a single blit; the line lists its properties in the order
            // they are set.
            Assert.Equal(new[] { "BeginSample AtmosphericFogPostEffect", "Blit src dst Atmospheric Fog 0 _Height=0.0125 _StartDistance=0.005", "EndSample AtmosphericFogPostEffect" }, Render(new AtmosphericFogSettings()));
            // The expected 100 is 1/0.01, so a start distance of -5 is held at that floor before
            // the reciprocal is taken.
            Assert.EndsWith("_StartDistance=100", Render(new AtmosphericFogSettings { StartDistance = new FloatParameter { value = -5f } })[1]);
        }

        [Fact]
        public void BlurFollowsEachSetting()
        {
            // With default settings the final blit sits at index 7. _BlurMask= is empty because a
            // null texture converts to an empty string.
            Assert.Equal("Blit src dst Blur 5 _Spread=1.5 _Alpha=0 _BlurMask=", Render(new BlurSettings())[7]);
            string[] blur = Render(new BlurSettings { Downsample = new IntParameter { value = 2 }, BlurIterations = new IntParameter { value = 2 }, BlurSize = new FloatParameter { value = 8f }, Mode = new BlurModeParameter { value = BlurEffect.Mode.SgxGauss }, Alpha = new FloatParameter { value = 0.5f }, BlurMask = new TextureParameter { value = Texture2D.blackTexture } });
            // Downsample 2 means a quarter size: 1920 / 4 = 480 and 1080 / 4 = 270.
            Assert.Equal("GetTemporaryRT _BlurTex 480 270", blur[1]);
            // Field 4 of a blit line is the pass number. SgxGauss with two iterations gives pass
            // 0, then passes 3 and 4 twice, then the final pass 5.
            Assert.Equal("0 3 4 3 4 5", string.Join(" ", blur.Where(c => c.StartsWith("Blit")).Select(c => c.Split(' ')[4])));
            Assert.Equal("Blit src dst Blur 5 _Spread=3 _Alpha=0.5 _BlurMask=black", blur[9]);
            // Index 11 is the last release, just before EndSample.
            Assert.Equal("ReleaseTemporaryRT _BlurSwapTex", blur[11]);
        }

        [Fact]
        public void SunshaftsAndSecondInstanceRenderTheirOwnSettings()
        {
            // Index 9 is 4 + 2n + 1 with n = 2 default iterations, so the last radius set is
            // BlurRadius × 4 = 10, meaning a default radius of 2.5. All three properties appear
            // because the sheet keeps earlier values.
            Assert.Equal("Blit src dst Sunshafts 2 _DistanceFalloff=0.75 _BlurRadius=10 _Intensity=1.15", Render(new SunshaftsSettings())[9]);
            var second = new Sunshafts2Settings { Downsampling = new IntParameter { value = 2 }, BlurIterations = new IntParameter { value = 1 }, Intensity = new FloatParameter { value = 2f } };
            // The second settings type must build its own renderer, not SunshaftsEffect.
            Assert.IsType<SunshaftsEffect2>(new PostProcessBundle(second).renderer);
            string[] shafts = Render(second);
            // Downsampling 2 halves the 1920 by 1080 context to 960 by 540.
            Assert.Equal("GetTemporaryRT _ShaftsTex 960 540", shafts[1]);
            // With one iteration the final blit moves up to index 4 + 2 + 1 = 7.
            Assert.Equal("Blit src dst Sunshafts 2 _DistanceFalloff=0.75 _BlurRadius=5 _Intensity=2", shafts[7]);
        }

        [Fact]
        public void UnderwaterDrawsItsShader()
        {
            // The trailing space comes from an empty property block, since the effect sets no
            // properties.
            Assert.Equal("Blit src dst Underwater 0 ", Render(new UnderwaterSettings())[1]);
        }

        [Fact]
        public void IndicatorPointsAtItsPositionFromTheMainCamera()
        {
            // The camera stands at (5, 0, 0) with yaw 90, so "ahead" means along world +x.
            Main.transform.position = new Vector3(5f, 0f, 0f);
            Main.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            var ahead = Indicator<IndicatorElement>(15f, 0f);
            var right = Indicator<IndicatorElement>(5f, -10f);
            Engine.Frame(0.1f);
            // Worked example: the offset is (10, 0, 0), atan2(10, 0) = 90, and 90 - 90 gives z =
            // 0.
            Assert.Equal(0f, ahead.transform.eulerAngles.z, 3);
            // Worked example: the offset is (0, 0, -10), atan2(0, -10) = 180, and 180 - 90 = 90,
            // stored negated as -90.
            Assert.Equal(-90f, right.transform.eulerAngles.z, 3);
        }

        [Fact]
        public void DamageIndicatorFadesThenRemovesItself()
        {
            var element = Indicator<DamageIndicatorElement>(0f, 1f);
            Engine.Frame(1f);
            Engine.Frame(2f);
            // After the first second of frames, two more seconds leave alpha at 0.5.
            Assert.Equal(0.5f, element.View.IndicatorImage.Color.a, 3);
            Engine.Frame(1.9f);
            // Frames totalling 4.9 seconds are not enough to remove the element; == here is the
            // engine's destroyed-aware equality.
            Assert.True(element != null);
            Engine.Frame(0.1f);
            // The element is removed exactly when the frames total 5 seconds.
            Assert.True(element == null);
        }

        [Fact]
        public void PrefabPassFillsEachMarkAndRunsMethods()
        {
            var parent = Add<Camera>("parent");
            var marked = Add<MarkedOverride>("marked", parent);
            var image = marked.gameObject.AddComponent<Image>();
            var own = marked.gameObject.AddComponent<ImageViewAdapter>();
            var child = Add<ImageViewAdapter>("child", marked);
            // Processing starts at the parent, so the walk reaches marked as a child.
            PrefabProcessor.Process(parent.gameObject);
            Assert.Same(image, marked.Own);
            Assert.Equal(new[] { marked.transform }, marked.Owns);
            // Look-ups in children check the object's own components first, so the adapter on
            // marked wins over the one on child.
            Assert.Same(own, marked.Child);
            Assert.Equal(new IImageViewAdapter[] { own, child }, marked.Children);
            Assert.Same(parent, marked.Parent);
            // Look-ups in parents start at the object itself, so its own transform comes before
            // the parent's.
            Assert.Equal(new[] { marked.transform, parent.transform }, marked.Parents);
            // Run is private on Marked, yet it is invoked exactly once because the pass walks
            // every base type's declared members.
            Assert.Equal(1, marked.Runs);
        }

        [Fact]
        public void ScenePassHandsMarkedAndOverriddenPropertiesTheSingleInstance()
        {
            var single = Add<Camera>("single");
            var marked = Add<Marked>("marked");
            var overriding = Add<MarkedOverride>("overriding");
            // The static Main camera is not under these roots, so single is the only Camera the
            // pass can hand out.
            SceneProcessor.Process(new[] { marked.gameObject, overriding.gameObject, single.gameObject });
            Assert.Same(single, marked.Single);
            // The override has no mark of its own and still receives the camera through the base
            // property's mark.
            Assert.Same(single, overriding.Single);
        }
    }
}
