/*
 * Tests the modal popup controller through its view. Each test creates the controller as a raw
 * pointer, opens a popup with show, drives it through the view's commands or the controller's own
 * calls, and checks the view's properties and the answers the callback receives. One view instance
 * serves a controller for its whole life, so it sees every later show.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Lorrovan.Controller.Popup;
using Lorrovan.View;
using Xunit;

namespace Lorrovan.Tests
{
    public unsafe class PopupTests
    {
        // An alert shows its title, text and buttons; the pressed button's index reaches the asker and the popup closes.
        [Fact]
        public void AlertButtonReachesTheAskerAndClosesThePopup()
        {
            int fieldsChanged = 0, pressed = -1;
            // Create returns unmanaged memory, so the finally block must call Delete. The callback
            // passed here is counted to check how often the view's fields are reported as changed.
            ModalPopupController* c = ModalPopupController.Create(() => fieldsChanged++);
            try
            {
                ModalPopupView v = c->view();
                c->show(ModalPopupView.Type.alert, "Delete", "Delete the playlist?", new[] { "Delete", "Keep" }, (i, t) => pressed = i);
                Assert.True(v.IsOpen);
                Assert.Equal("Delete", v.Title);
                Assert.Equal("Delete the playlist?", v.Message);
                Assert.Equal(new[] { "Delete", "Keep" }, v.Buttons);

                // The button is named by its text, which maps to its index in the shown array:
                // "Keep" is at index 1.
                v.ButtonPressedCommand.Execute("Keep");
                Assert.Equal(1, pressed);
                Assert.False(v.IsOpen);
                // The show and the button press together raised the change callback twice.
                Assert.Equal(2, fieldsChanged);
            }
            finally
            {
                ModalPopupController.Delete(c);
            }
        }

        // A text-input popup hands the typed text back with the pressed button; an empty input comes back empty;
        // Escape presses the button that bears the core's CancelButton text.
        [Fact]
        public void TextInputHandsTheTypedTextBack()
        {
            TestTexts.Use();
            List<(int, string)> answers = new List<(int, string)>();
            string[] buttons = { "OK", "Cancel" };
            ModalPopupController* c = ModalPopupController.Create(() => { });
            try
            {
                ModalPopupView v = c->view();
                c->show(ModalPopupView.Type.textInput, "New playlist", "Name", buttons, (i, t) => answers.Add((i, t)));
                v.InputText = "Road trip";
                v.ButtonPressedCommand.Execute("OK");

                // The same view is reused, and the text typed for the first popup does not carry
                // over, so this answer comes back as (0, "").
                c->show(ModalPopupView.Type.textInput, "New playlist", "Name", buttons, (i, t) => answers.Add((i, t)));
                v.ButtonPressedCommand.Execute("OK");

                c->show(ModalPopupView.Type.textInput, "New playlist", "Name", buttons, (i, t) => answers.Add((i, t)));
                // No button is pressed here. Cancel sits at index 1, so the answer is (1, "").
                v.PopupCancel.Execute(null);
                Assert.Equal(new[] { (0, "Road trip"), (0, ""), (1, "") }, answers);
                Assert.False(v.IsOpen);
            }
            finally
            {
                ModalPopupController.Delete(c);
            }
        }

        // A progress popup follows the core's progress until the core closes it.
        [Fact]
        public void ProgressPopupUpdatesUntilClosed()
        {
            ModalPopupController* c = ModalPopupController.Create(() => { });
            try
            {
                ModalPopupView v = c->view();
                // A progress popup takes no buttons and no answer callback, and its bar is
                // indeterminate until a percentage arrives.
                c->show(ModalPopupView.Type.progressOperation, "Working", "", new string[0], null);
                Assert.True(v.progressShowBar && v.progressIsIndeterminate);
                // Reporting 40 percent switches the bar to determinate.
                c->updateProgress(40, "step 2");
                Assert.True(v.IsOpen);
                Assert.False(v.progressIsIndeterminate);
                Assert.Equal(40, v.progressPercent);
                Assert.Equal("step 2", v.progressCurrentText);
                // With no buttons, this popup is closed by the core's close call.
                c->close();
                Assert.False(v.IsOpen);
            }
            finally
            {
                ModalPopupController.Delete(c);
            }
        }
    }
}
