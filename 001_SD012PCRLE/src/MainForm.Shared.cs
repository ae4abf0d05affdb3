/*
 * Moves the step and test binding sources to the positions named by _bindings whenever its
 * matching property changes, capping each position at the last row.
 */
using System;
using System.Windows.Forms;
using Common;
using WavyExLeLib;

namespace SD012_PCR_LE
{
    public partial class MainForm : Controls.CloseDisablableForm
    {
        public static bool m_bClosing;
        public static WavyFrm _waveFrm = new WavyFrm();

        void _bindings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs epc)
        {
            if (epc.PropertyName == "CurrentStepNumber")
            {
                // With 5 steps and CurrentStepNumber 7, Math.Min gives 4, so the last step is
                // selected.
                stepDataBindingSource.Position = Math.Min(stepDataBindingSource.Count - 1, _bindings.CurrentStepNumber);

            }
            if (epc.PropertyName == "TransTestNumber")
            {
                currentTestsBindingSource.Position = Math.Min(currentTestsBindingSource.Count - 1, _bindings.TransTestNumber);
            }
        }


    }
}
