/*
 * Reuses the LUT export dialog for an inverse LUT export. The base constructor builds the
 * controls, and the overrides below load and store the same eight values in the document's
 * separate inverse export form state instead of the forward one.
 */
using System;

using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Options of an inverse LUT export; the same choices as LutExportForm, kept in the document's
    /// inverse export form state.
    /// </summary>
    public class InverseLutExportForm : LutExportForm
    {
        public InverseLutExportForm(IntPtr cfe)
            : base(cfe)
        {
            // This runs after the base constructor, so it replaces the title set there. The
            // inverse state is already loaded by then, because the virtual LoadFormState call in
            // the base constructor dispatches to the override here.
            this.Text = "Inverse LUT Export";
        }

        protected override void LoadFormState()
        {
            CfeInverseLutExportFormState state = CfeWrapper.GetInvLutExportLutFormState_Method(m_CfePtr);
            SetControls(state.IBitDepth, state.IMappingEXP, state.IWhiteXEXP, state.IBlackXEXP, state.IWhiteYEXP,
                state.IBlackYEXP, state.IXMapEXP, state.IYMapEXP);
        }

        protected override void SaveFormState()
        {
            CfeInverseLutExportFormState state = new CfeInverseLutExportFormState();
            state.IBitDepth = MappingSelect;
            state.IMappingEXP = MappingName;
            state.IWhiteXEXP = int.Parse(WhiteX);
            state.IBlackXEXP = int.Parse(BlackX);
            state.IWhiteYEXP = int.Parse(WhiteY);
            state.IBlackYEXP = int.Parse(BlackY);
            state.IXMapEXP = int.Parse(XMapping);
            state.IYMapEXP = int.Parse(YMapping);
            CfeWrapper.SetInvLutExportLutFormState_Method(m_CfePtr, state);
        }
    }
}
