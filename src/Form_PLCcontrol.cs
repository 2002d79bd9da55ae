/*
 * Turns operator button actions into coil write requests raised through Signal_PLC_WriteCoil as a
 * coil number and a bool; the subscriber does the actual PLC write. Channel n uses coils
 * 1020+3(n-1) and the two after it, so CH3 gets 1026, 1027 and 1028, plus one coil 1044+n, so CH3
 * also gets 1047. The first two of each channel's three are jog coils: true on MouseDown, false on
 * MouseUp. The third and the 1044+n coil are set by one button and cleared by its partner. On
 * closing, any jog button still coloured as held is released, then every subscriber is dropped.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_PLCcontrol : Form
    {
        /// <summary>
        /// address is the coil address and state is the state to write. True is the pressed,
        /// down or extended side.
        /// </summary>
        public delegate void MySignalHandler(int address, bool state);

        /// <summary>
        /// Null while nobody subscribes, which is why every raise uses ?.Invoke. FormClosing sets
        /// it back to null.
        /// </summary>
        public event MySignalHandler Signal_PLC_WriteCoil;//写PLC数据
        public Form_PLCcontrol()
        {
            // Builds the buttons and wires their MouseDown, MouseUp and Click events to the
            // handlers below; no coil is written until one of them fires.
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load but empty, so opening the form writes nothing to any coil.
        /// </summary>
        private void Form_PLCcontrol_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Jog pattern, repeated for 1021, 1023, 1024, 1026, 1027, 1029 and 1030. The DodgerBlue
        /// back colour is the only record that this coil was last written true; FormClosing checks
        /// it. The handlers never read e.Button, so any mouse button starts the jog.
        /// </summary>
        private void bt_M1020_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1020.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1020.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1020, true);
        }

        /// <summary>
        /// FormClosing calls this with e as null, so a jog release handler must not read e. Moving
        /// the colour off DodgerBlue marks the jog as released.
        /// </summary>
        private void bt_M1020_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1020.BackColor = System.Drawing.Color.LightGray;
            bt_M1020.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1020, false);
        }

        private void bt_M1021_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1021.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1021.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1021, true);
        }

        private void bt_M1021_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1021.BackColor = System.Drawing.Color.LightGray;
            bt_M1021.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1021, false);
        }

        /// <summary>
        /// Latched pattern: one click writes once and changes no colour, so coil 1022 stays true
        /// until the paired up button writes false. FormClosing does not reset it.
        /// </summary>
        private void bt_M1022_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1022, true);
        }

        private void bt_M1022_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1022, false);
        }

        /// <summary>
        /// CH2 extend jog, coil 1023 (1020 + 3).
        /// </summary>
        private void bt_M1023_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1023.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1023.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1023, true);
        }

        private void bt_M1023_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1023.BackColor = System.Drawing.Color.LightGray;
            bt_M1023.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1023, false);
        }

        /// <summary>
        /// CH2 retract jog, coil 1024.
        /// </summary>
        private void bt_M1024_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1024.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1024.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1024, true);
        }

        private void bt_M1024_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1024.BackColor = System.Drawing.Color.LightGray;
            bt_M1024.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1024, false);
        }

        /// <summary>
        /// CH2 latched coil 1025, cleared only by bt_M1025_up.
        /// </summary>
        private void bt_M1025_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1025, true);
        }

        private void bt_M1025_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1025, false);
        }

        /// <summary>
        /// CH3 jog coil 1026. Press and release must both arrive for the coil to drop back to
        /// false.
        /// </summary>
        private void bt_M1026_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1026.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1026.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1026, true);
        }

        private void bt_M1026_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1026.BackColor = System.Drawing.Color.LightGray;
            bt_M1026.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1026, false);
        }

        /// <summary>
        /// CH3 retract jog, coil 1027.
        /// </summary>
        private void bt_M1027_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1027.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1027.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1027, true);
        }

        private void bt_M1027_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1027.BackColor = System.Drawing.Color.LightGray;
            bt_M1027.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1027, false);
        }

        /// <summary>
        /// CH3 latched coil 1028, the third coil of that channel.
        /// </summary>
        private void bt_M1028_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1028, true);
        }

        private void bt_M1028_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1028, false);
        }

        /// <summary>
        /// CH4 jog coil 1029 (1020 + 3 × 3).
        /// </summary>
        private void bt_M1029_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1029.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1029.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1029, true);
        }

        private void bt_M1029_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1029.BackColor = System.Drawing.Color.LightGray;
            bt_M1029.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1029, false);
        }

        /// <summary>
        /// CH4 retract jog, coil 1030.
        /// </summary>
        private void bt_M1030_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1030.BackColor = System.Drawing.Color.DodgerBlue;
            bt_M1030.ForeColor = System.Drawing.Color.White;
            Signal_PLC_WriteCoil?.Invoke(1030, true);
        }

        private void bt_M1030_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1030.BackColor = System.Drawing.Color.LightGray;
            bt_M1030.ForeColor = System.Drawing.Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1030, false);
        }

        /// <summary>
        /// CH4 latched coil 1031. Two clicks on this button write true twice; the coil is left true
        /// either way.
        /// </summary>
        private void bt_M1031_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1031, true);
        }

        private void bt_M1031_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1031, false);
        }

        /// <summary>
        /// Order matters: the false writes run while subscribers are still attached. Clearing the
        /// event first would turn them into no-ops and leave a held jog coil true.
        /// </summary>
        private void Form_PLCcontrol_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A jog button still held when the form closes gets no MouseUp, so its false write
            // is made here, before the subscribers are dropped.
            if (bt_M1020.BackColor == System.Drawing.Color.DodgerBlue) bt_M1020_MouseUp(sender, null);
            if (bt_M1021.BackColor == System.Drawing.Color.DodgerBlue) bt_M1021_MouseUp(sender, null);
            if (bt_M1023.BackColor == System.Drawing.Color.DodgerBlue) bt_M1023_MouseUp(sender, null);
            if (bt_M1024.BackColor == System.Drawing.Color.DodgerBlue) bt_M1024_MouseUp(sender, null);
            if (bt_M1026.BackColor == System.Drawing.Color.DodgerBlue) bt_M1026_MouseUp(sender, null);
            if (bt_M1027.BackColor == System.Drawing.Color.DodgerBlue) bt_M1027_MouseUp(sender, null);
            if (bt_M1029.BackColor == System.Drawing.Color.DodgerBlue) bt_M1029_MouseUp(sender, null);
            if (bt_M1030.BackColor == System.Drawing.Color.DodgerBlue) bt_M1030_MouseUp(sender, null);
            // Dropping every subscriber means a handler that still fires during or after closing
            // invokes nothing. The null-conditional calls then do nothing, so no later coil write
            // reaches the main screen once this form is closing.
            Signal_PLC_WriteCoil = null;//保证主界面可以关闭控制面板
        }
        #region 测堵气缸

        /// <summary>
        /// CH1 coil 1045 (1044 + 1), set true here and false only by bt_M1045_False.
        /// </summary>
        private void bt_M1045_True_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1045, true);
        }

        /// <summary>
        /// Writes false once; it does not check whether 1045 was ever set true.
        /// </summary>
        private void bt_M1045_False_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1045, false);
        }

        /// <summary>
        /// CH2 coil 1046, same set/clear pair as 1045.
        /// </summary>
        private void bt_M1046_True_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1046, true);
        }

        private void bt_M1046_False_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1046, false);
        }

        /// <summary>
        /// CH3 coil 1047.
        /// </summary>
        private void bt_M1047_True_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1047, true);
        }

        private void bt_M1047_False_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1047, false);
        }

        /// <summary>
        /// CH4 coil 1048, the last coil this form writes.
        /// </summary>
        private void bt_M1048_True_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1048, true);
        }

        /// <summary>
        /// Like the other latched coils, 1048 keeps its state after the form closes, since
        /// FormClosing only releases jog coils.
        /// </summary>
        private void bt_M1048_False_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1048, false);
        }

        #endregion
    }
}
