using System.Windows.Forms;

namespace Lightgun
{
    public partial class LorlevikLightgun
    {
        /// <summary>
        /// The gun's buttons in the order of its slots: 100-109 on screen, 110-119 off screen,
        /// 120-129 and 130-139 their modifiers.
        /// </summary>
        static readonly string[] ButtonNames = { "Trigger", "FrontLeft", "RearLeft", "FrontRight", "RearRight", "Up", "Down", "Left", "Right", "PumpAction" };

        /// <summary>
        /// The modifier items None, Shift, Ctrl, Alt, WindowsKey as the gun's keyboard codes, the
        /// codes of the Arduino Keyboard library that the button items' keys use too (Return 176,
        /// F1 194): KEY_LEFT_SHIFT 129, KEY_LEFT_CTRL 128, KEY_LEFT_ALT 130, KEY_LEFT_GUI 131.
        /// </summary>
        static readonly int[] ModifierValues = { 0, 129, 128, 130, 131 };

        /// <summary>
        /// Sends the owner's button assignments (the Button Assignment tab of slot A, or of slot B
        /// with its "B" combos) as LightgunMono's AssignButtons does: command 60, byte 3 the slot,
        /// byte 5 the value.
        /// </summary>
        public void UpdateButtons()
        {
            string[] combos = { "cbButton{0}", "cbButton{0}Offscreen", "cb{0}Mod", "cb{0}OffscreenMod" };
            for (int slot = 100; slot < 140; slot++)
            {
                int group = (slot - 100) / 10;
                ComboBox combo = OwnersCombo(string.Format(combos[group], ButtonNames[slot % 10]));
                int value = group < 2 ? ((ButtonAssignment)combo.SelectedItem).ButtonValue : ModifierValues[combo.SelectedIndex];
                SendCommand(60, 0, slot, 0, value);
            }
        }

        ComboBox OwnersCombo(string name)
        {
            return (ComboBox)typeof(Form1).GetField(name + (lightgunOwner == Owner.LightgunB ? "B" : "")).GetValue(form);
        }
    }
}
