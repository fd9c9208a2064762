using System;
using System.Collections.Generic;
using System.Reflection;
using IgaworksUnityAOS.IgawLiveOpsPopupEventManager;
using Xunit;

namespace WelriMex.Tests
{
    public class SdkTests
    {
        // SDK1: the native popup callbacks reach the C# events with the manager as sender; with no handler left, nothing throws.
        [Fact]
        public void LiveOpsPopupCallbacksRaiseTheirEvents()
        {
            Type type = typeof(UserManager).Assembly.GetType("IgaworksUnityAOS.IgawLiveOpsPopupEventManager.LiveOpsPopupEventManager");
            object manager = Activator.CreateInstance(type, true);
            IgawLiveOpsPopupUnityEventListener native = (IgawLiveOpsPopupUnityEventListener)manager;
            List<string> raised = new List<string>();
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
                type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, null);
            }
            native.onPopupClick();
            native.onCancelPopupBtnClick();
        }
    }
}
