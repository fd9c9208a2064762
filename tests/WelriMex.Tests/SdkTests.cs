/*
 * Boots the game from the GameBoot prefab and reads its LiveOps popup manager through reflection
 * on a private static field. It then calls the native listener callbacks directly and checks that
 * they raise the manager's events in order, with the manager as sender and EventArgs.Empty as
 * arguments. Finally it clears the events' backing fields to confirm the callbacks do nothing and
 * do not throw when no handler is left.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IgaworksUnityAOS.IgawLiveOpsPopupEventManager;
using Xunit;

namespace WelriMex.Tests
{
    public class SdkTests
    {
        // SDK1: the boot makes the LiveOps popup listener; the native callbacks reach its events with it as sender;
        // with no handler left, nothing throws.
        [Fact]
        public void BootMakesTheLiveOpsListenerWhoseCallbacksRaiseItsEvents()
        {
            using GameHarness game = new GameHarness();
            UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("Prefabs/GameBoot"));
            // The static field is read only after one step of the engine loop following the
            // instantiation.
            UnityEngine.EngineLoop.Step();
            // BindingFlags.Static | NonPublic is needed because the field is private and static;
            // GetValue(null) reads it without an instance.
            object manager = typeof(GameBoot).GetField("m_liveOpsPopupEventManager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Type type = manager.GetType();
            Assert.Equal("LiveOpsPopupEventManager", type.Name);
            IgawLiveOpsPopupUnityEventListener native = (IgawLiveOpsPopupUnityEventListener)manager;
            List<string> raised = new List<string>();
            // Handlers are attached by reflection on the runtime type; each handler records its
            // event name, so the list shows both which events fired and in what order.
            type.GetEvent("OnPopupClick").AddEventHandler(manager, new EventHandler<EventArgs>((sender, args) =>
            {
                Assert.Same(manager, sender);
                Assert.Same(EventArgs.Empty, args);
                raised.Add("click");
            }));
            type.GetEvent("OnCancelPopupBtnClick").AddEventHandler(manager, new EventHandler<EventArgs>((sender, args) => raised.Add("cancel")));

            native.onPopupClick();
            native.onCancelPopupBtnClick();
            Assert.Equal(new[] { "click", "cancel" }, raised);

            foreach (string name in new[] { "OnPopupClick", "OnCancelPopupBtnClick" })
            {
                // For a field-like event the backing field has the event's name, so setting it to
                // null removes every handler at once.
                type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, null);
            }
            // No assertion follows: the test passes only if these calls with no subscribers do not
            // throw.
            native.onPopupClick();
            native.onCancelPopupBtnClick();
        }
    }
}
