/*
 * Starts the Windows Forms app, creating a PLC and the control form, routing the form's coil-write
 * signal to PLC.WriteCoil, then running the form.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            PLC plc = new PLC();
            Form_PLCcontrol form = new Form_PLCcontrol();
            form.Signal_PLC_WriteCoil += plc.WriteCoil;
            Application.Run(form);
        }
    }
}
