using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SLC1_N;
using Xunit;

public class Form_PLCcontrolTests
{
    // The form joined to the PLC stand-in as Program.Main joins them, and shown.
    static Form_PLCcontrol Open(PLC plc)
    {
        Form_PLCcontrol form = new Form_PLCcontrol();
        form.Signal_PLC_WriteCoil += plc.WriteCoil;
        form.Show();
        return form;
    }

    static Button Find(Form form, string name)
    {
        // Searches nested containers too; a missing name makes the [0] index throw, failing the
        // test.
        return (Button)form.Controls.Find(name, true)[0];
    }

    static void Mouse(Button button, string handler)
    {
        // OnMouseDown and OnMouseUp are protected, so reflection invokes them directly with a
        // left-button click at (5, 5).
        typeof(Button).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
    }

    [Theory]
    [InlineData("bt_M1020", 1020)]
    [InlineData("bt_M1021", 1021)]
    [InlineData("bt_M1023", 1023)]
    [InlineData("bt_M1024", 1024)]
    [InlineData("bt_M1026", 1026)]
    [InlineData("bt_M1027", 1027)]
    [InlineData("bt_M1029", 1029)]
    [InlineData("bt_M1030", 1030)]
    public void Jog_button_holds_its_coil_true_only_while_pressed(string name, int coil)
    {
        PLC plc = new PLC();
        using (Form_PLCcontrol form = Open(plc))
        {
            Button button = Find(form, name);
            Mouse(button, "OnMouseDown");
            // Indexing Coils throws if the coil was never written, so this also checks that a
            // write happened.
            Assert.True(plc.Coils[coil]);
            Assert.Equal(Color.DodgerBlue, button.BackColor);
            Mouse(button, "OnMouseUp");
            Assert.False(plc.Coils[coil]);
            Assert.Equal(Color.LightGray, button.BackColor);
        }
    }

    [Fact]
    public void Closing_while_a_jog_button_is_held_writes_its_coil_false()
    {
        PLC plc = new PLC();
        Form_PLCcontrol form = Open(plc);
        Mouse(Find(form, "bt_M1026"), "OnMouseDown");
        // No mouse-up is sent, so only the form's closing path can write the coil false.
        form.Close();
        Assert.False(plc.Coils[1026]);
    }

    [Theory]
    [InlineData("bt_M1022_down", 1022, true)]
    [InlineData("bt_M1022_up", 1022, false)]
    [InlineData("bt_M1025_down", 1025, true)]
    [InlineData("bt_M1025_up", 1025, false)]
    [InlineData("bt_M1028_down", 1028, true)]
    [InlineData("bt_M1028_up", 1028, false)]
    [InlineData("bt_M1031_down", 1031, true)]
    [InlineData("bt_M1031_up", 1031, false)]
    [InlineData("bt_M1045_True", 1045, true)]
    [InlineData("bt_M1045_False", 1045, false)]
    [InlineData("bt_M1046_True", 1046, true)]
    [InlineData("bt_M1046_False", 1046, false)]
    [InlineData("bt_M1047_True", 1047, true)]
    [InlineData("bt_M1047_False", 1047, false)]
    [InlineData("bt_M1048_True", 1048, true)]
    [InlineData("bt_M1048_False", 1048, false)]
    public void Cylinder_button_writes_its_coil_and_state(string name, int coil, bool state)
    {
        PLC plc = new PLC();
        using (Form_PLCcontrol form = Open(plc))
        {
            Find(form, name).PerformClick();
            Assert.Equal(state, plc.Coils[coil]);
        }
    }

    [Fact]
    public void After_closing_a_press_reaches_no_subscriber_and_does_not_throw()
    {
        PLC plc = new PLC();
        using (Form_PLCcontrol form = Open(plc))
        {
            // Cancelling the close keeps the form open, so the later click still runs its handler.
            form.FormClosing += (sender, e) => e.Cancel = true;
            form.Close();
            Find(form, "bt_M1045_True").PerformClick();
            // An empty dictionary shows that the click reached no WriteCoil.
            Assert.Empty(plc.Coils);
        }
    }
}
