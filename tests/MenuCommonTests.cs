/*
 * Steps a delayed dialog change in the menu frame by frame: OnNextDialogClick and OnBackClick with
 * a 0.5 s delay leave the current dialog alone at first and switch it once the delay has run out,
 * the forward change recording the old dialog as the previous one.
 */
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenuCommonTests : GameTest
    {
        [Fact]
        public void NextDialogOpensOnceItsDelayHasPassedAndBackReturnsToTheDialogBefore()
        {
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frame();
            GameDialog before = DialogsHelper.CurrentDialog;

            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Settings, 0.5f);
            Engine.Frame();
            Assert.True(GuiMenuCommon.Click.IsDialogLoading);
            Assert.Equal(before, DialogsHelper.CurrentDialog);

            // 21 frames in all, 0.7 s at 30 frames a second, clear the 0.5 s delay.
            Engine.Frames(20);
            Assert.False(GuiMenuCommon.Click.IsDialogLoading);
            Assert.Equal(GameDialog.Settings, DialogsHelper.CurrentDialog);
            Assert.Equal(before, DialogsHelper.PreviousDialog);

            GuiMenuCommon.Click.OnBackClick(0.5f);
            Engine.Frame();
            Assert.Equal(GameDialog.Settings, DialogsHelper.CurrentDialog);

            Engine.Frames(20);
            Assert.Equal(before, DialogsHelper.CurrentDialog);
        }
    }
}
