/*
 * Shows and edits one MLUT's density limits, which live in a native engine reached through a
 * stored pointer and name. ReloadDminMaxSettings reads every value into float and int fields and
 * into the boxes. Typed text is filtered in KeyDown and trimmed in TextChanged. It is committed
 * either by Return or by a Leave that records the field followed by an Enter that sends it.
 * ProcessValueInput compares the typed value with the last loaded one, sends it if it differs, and
 * reloads. Two fields carry state between handlers: m_DminDmaxChangedItem holds the pending field,
 * and m_ProcessTxtChanged keeps TextChanged from re-entering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor;
using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.MLUTEditor.DialogForm
{
    /// <summary>
    /// Edits one named MLUT's density limits through the native engine. Each committed edit is sent
    /// straight away, and the boxes are refilled from the engine after every attempt, so they show
    /// engine values rather than local state.
    /// </summary>
    public class DminmaxWnd : Form
    {
        public DminmaxWnd()
        {
            // Builds the controls and wires every handler, so any code that touches a control has
            // to run after this call.
            InitializeComponent();
            // Set after InitializeComponent, which sets it to false.
            m_BitDepthCombo.EnableIndexChange = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the reload writes
        /// into them. The parameterless form leaves m_CfePtr zero and m_MlutName empty, and loads
        /// nothing.
        /// </summary>
        public DminmaxWnd(IntPtr cfeptr, string mlutname):this()
        {
            // Stored as given and passed to every CfeWrapper call; nothing here checks it for
            // zero.
            m_CfePtr = cfeptr;
            m_MlutName = mlutname;
            // Both fields are set first because the reload passes them to the engine.
            ReloadDminMaxSettings();
        }
        
        #region control event handler

        /// <summary>
        /// Commits the field recorded by the last Leave. Leave only notes which box was left. The
        /// value is sent when the next control with an Enter handler gets focus, so moving focus to
        /// OK, the bit-depth list or a read-only output box still commits the pending edit.
        /// </summary>
        private void CommonProcessInput()
        {
            // ChangedItem.ForFxCop, the cleared state, matches no case, so an Enter with nothing
            // pending does nothing. The output boxes never set a pending item, so they have no
            // case.
            switch (m_DminDmaxChangedItem)
            {
                case ChangedItem.MLUT_DMINMAX_REFLCTMIN:
                    // The old value passed here comes from the last reload, so the typed text is
                    // compared with engine data, not with earlier typing.
                    ProcessValueInput(m_ReflectionDminTB, m_ReflectionDmin, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_REFLCTMIN);
                    break;
                case ChangedItem.MLUT_DMINMAX_REFLCTMAX:
                    ProcessValueInput(m_ReflectionDmaxTB, m_ReflectionDmax, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_REFLCTMAX);
                    break;
                case ChangedItem.MLUT_DMINMAX_VIDEOMAX:
                    ProcessValueInput(m_VideoIPDmaxTB, m_VideoIPDmax, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_VIDEOMAX);
                    break;
                case ChangedItem.MLUT_DMINMAX_VIDEOMIN:
                    ProcessValueInput(m_VideoIPDminTB, m_VideoIPDmin, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_VIDEOMIN);
                    break;
                case ChangedItem.MLUT_DMINMAX_CODEVMAX:
                    // Code-value fields pass their int fields, which widen to float for the float
                    // parameter.
                    ProcessValueInput(m_CodeValueDmaxTB, m_CodeValueDmax, m_TextLen2, m_DecLen2, ChangedItem.MLUT_DMINMAX_CODEVMAX);
                    break;
                case ChangedItem.MLUT_DMINMAX_CODEVMIN:
                    ProcessValueInput(m_CodeValueDminTB, m_CodeValueDmin, m_TextLen2, m_DecLen2, ChangedItem.MLUT_DMINMAX_CODEVMIN);
                    break;
            }
            // Cleared so that a later Enter with no new Leave does not send the same field again.
            m_DminDmaxChangedItem = ChangedItem.ForFxCop;
        }

        /// <summary>
        /// Each input box's Enter commits the box that was left before it, never its own text.
        /// </summary>
        private void m_VideoIPDminTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        private void m_VideoIPDmaxTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        private void m_ReflectionDminTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        private void m_ReflectionDmaxTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        /// <summary>
        /// The pending item, not the box being entered, decides which lengths and which parser are
        /// used.
        /// </summary>
        private void m_CodeValueDminTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        private void m_CodeValueDmaxTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        /// <summary>
        /// The output boxes are read-only and out of the tab order, yet clicking one still commits
        /// the pending edit.
        /// </summary>
        private void m_VideoOPDminTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        private void m_VideoOPDmaxTB_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        /// <summary>
        /// Committing on entry means a pending edit reaches the engine before a new selection sends
        /// a bit depth. Otherwise the reload that follows the selection would overwrite the typed
        /// text.
        /// </summary>
        private void m_BitDepthCombo_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        /// <summary>
        /// Enter fires before Click, so the last edited value reaches the engine before the dialog
        /// closes.
        /// </summary>
        private void btnOK_Enter(object sender, EventArgs e)
        {
            CommonProcessInput();
        }

        /// <summary>
        /// Records the field only; CommonProcessInput sends it on the next Enter.
        /// </summary>
        private void m_VideoIPDminTB_Leave(object sender, EventArgs e)
        {
            // This relies on Windows Forms raising Leave on the old control before Enter on the
            // new one, so the item is set by the time CommonProcessInput reads it.
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_VIDEOMIN;
        }

        private void m_VideoIPDmaxTB_Leave(object sender, EventArgs e)
        {
            // If focus moves to Cancel or Default, which have no Enter handler, the item stays
            // pending until a later Enter.
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_VIDEOMAX;
        }

        private void m_ReflectionDminTB_Leave(object sender, EventArgs e)
        {
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_REFLCTMIN;
        }

        private void m_ReflectionDmaxTB_Leave(object sender, EventArgs e)
        {
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_REFLCTMAX;
        }

        private void m_CodeValueDminTB_Leave(object sender, EventArgs e)
        {
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_CODEVMIN;
        }

        private void m_CodeValueDmaxTB_Leave(object sender, EventArgs e)
        {
            m_DminDmaxChangedItem = ChangedItem.MLUT_DMINMAX_CODEVMAX;
        }

        /// <summary>
        /// Wired to both SelectionChangeCommitted and SelectedIndexChanged, so one user choice can
        /// reach the engine twice. Index 1 sends 12 bits. Any other index, including -1, sends 10.
        /// </summary>
        private void m_BitDepthCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int bitDepth = 10;
            if (1 == m_BitDepthCombo.SelectedIndex)
            {
                bitDepth = 12;
            }
            // Every engine setter call in this dialog passes a double, the bit depth included.
            CfeWrapper.AdjustMLUTDminDmaxByName_Method(m_CfePtr, m_MlutName, ChangedItem.MLUT_DMINMAX_BITDEPTH, (double)bitDepth);
            // The reload writes the engine's bit depth back into the list. When that maps to the
            // index already selected, no further event is raised.
            ReloadDminMaxSettings();
        }

        #region input process

        /// <summary>
        /// Return commits at once. Other keys first pass through the shared number-box handler.
        /// </summary>
        private void m_VideoIPDminTB_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises the form's own KeyDown with this box's event args before any filtering here.
            base.OnKeyDown(e);
            // Return commits this box directly without the Leave/Enter pair, and leaves any
            // pending item as it is.
            if (e.KeyCode == Keys.Return)
            {
                ProcessValueInput(m_VideoIPDminTB, m_VideoIPDmin, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_VIDEOMIN);
            }
            else
            {
                // The shared helper runs first and may already suppress the key. The checks below
                // only ever add suppression and never clear it.
                UIStudioUtility.handleNumberTextBox_KeyDown(m_VideoIPDminTB, e);
                int index = m_VideoIPDminTB.Text.IndexOf(".");
                // Blocks digit keys when the text already holds m_DecLen1 digits after the dot and
                // the caret is past the dot with nothing selected. With "12.3" and the caret at
                // the end, typing 4 is suppressed. With a selection the digit replaces it and is
                // allowed.
                if (-1 != index && m_VideoIPDminTB.Text.Length == index + 1 + m_DecLen1
                    && m_VideoIPDminTB.SelectionStart > index && m_VideoIPDminTB.SelectionLength == 0)
                {
                    // Keypad digits and top-row digits have separate key codes, so both ranges are
                    // tested.
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs for user typing and also for every reload write, so reloaded text passes through
        /// the same trimming and the OK check.
        /// </summary>
        private void m_VideoIPDminTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_VideoIPDminTB, m_TextLen1, m_DecLen1);
        }

        /// <summary>
        /// Handled the same way as the video-input minimum box; the four density boxes differ only
        /// in the box and the item they pass.
        /// </summary>
        private void m_VideoIPDmaxTB_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                ProcessValueInput(m_VideoIPDmaxTB, m_VideoIPDmax, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_VIDEOMAX);
            }
            else
            {
                UIStudioUtility.handleNumberTextBox_KeyDown(m_VideoIPDmaxTB, e);
                int index = m_VideoIPDmaxTB.Text.IndexOf(".");
                if (-1 != index && m_VideoIPDmaxTB.Text.Length == index + 1 + m_DecLen1
                    && m_VideoIPDmaxTB.SelectionStart > index && m_VideoIPDmaxTB.SelectionLength == 0)
                {
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        private void m_VideoIPDmaxTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_VideoIPDmaxTB, m_TextLen1, m_DecLen1);
        }

        /// <summary>
        /// Reflection boxes use the density lengths, so the same one-decimal digit limit applies.
        /// </summary>
        private void m_ReflectionDminTB_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                ProcessValueInput(m_ReflectionDminTB, m_ReflectionDmin, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_REFLCTMIN);
            }
            else
            {
                UIStudioUtility.handleNumberTextBox_KeyDown(m_ReflectionDminTB, e);
                int index = m_ReflectionDminTB.Text.IndexOf(".");
                if (-1 != index && m_ReflectionDminTB.Text.Length == index + 1 + m_DecLen1
                    && m_ReflectionDminTB.SelectionStart > index && m_ReflectionDminTB.SelectionLength == 0)
                {
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        private void m_ReflectionDminTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_ReflectionDminTB, m_TextLen1, m_DecLen1);
        }

        private void m_ReflectionDmaxTB_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                ProcessValueInput(m_ReflectionDmaxTB, m_ReflectionDmax, m_TextLen1, m_DecLen1, ChangedItem.MLUT_DMINMAX_REFLCTMAX);
            }
            else
            {
                UIStudioUtility.handleNumberTextBox_KeyDown(m_ReflectionDmaxTB, e);
                int index = m_ReflectionDmaxTB.Text.IndexOf(".");
                if (-1 != index && m_ReflectionDmaxTB.Text.Length == index + 1 + m_DecLen1
                    && m_ReflectionDmaxTB.SelectionStart > index && m_ReflectionDmaxTB.SelectionLength == 0)
                {
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        private void m_ReflectionDmaxTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_ReflectionDmaxTB, m_TextLen1, m_DecLen1);
        }

        /// <summary>
        /// Code values have no decimals, so there is no digit-after-dot check; the dot key itself
        /// is suppressed below.
        /// </summary>
        private void m_CodeValueDminTB_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                // Return parses with int.Parse here because m_DecLen2 is 0.
                ProcessValueInput(m_CodeValueDminTB, m_CodeValueDmin, m_TextLen2, m_DecLen2, ChangedItem.MLUT_DMINMAX_CODEVMIN);
            }
            else
            {
                UIStudioUtility.handleNumberTextBox_KeyDown(m_CodeValueDminTB, e);
                // 187 and 189 are the main-keyboard plus and minus keys, and 110, 107 and 109 are
                // the keypad ones. Code values take only unsigned whole numbers.
                if(e.KeyValue == 190 || e.KeyValue == 110 //.
                    || e.KeyValue == 107 || e.KeyValue == 109 //+ -
                    || e.KeyValue == 187 || e.KeyValue == 189)
                {
                    e.SuppressKeyPress = true;
                }
                
            }
        }

        /// <summary>
        /// With a decimal count of 0, ProcessTextChange strips a dot and a leading sign, which
        /// catches text that did not pass through the KeyDown filter.
        /// </summary>
        private void m_CodeValueDminTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_CodeValueDminTB, m_TextLen2, m_DecLen2);
        }

        private void m_CodeValueDmaxTB_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                ProcessValueInput(m_CodeValueDmaxTB, m_CodeValueDmax, m_TextLen2, m_DecLen2, ChangedItem.MLUT_DMINMAX_CODEVMAX);
            }
            else
            {
                UIStudioUtility.handleNumberTextBox_KeyDown(m_CodeValueDmaxTB, e);
                if (e.KeyValue == 190 || e.KeyValue == 110 //.
                    || e.KeyValue == 107 || e.KeyValue == 109 //+ -
                    || e.KeyValue == 187 || e.KeyValue == 189)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void m_CodeValueDmaxTB_TextChanged(object sender, EventArgs e)
        {
            ProcessTextChange(m_CodeValueDmaxTB, m_TextLen2, m_DecLen2);
        }

        /// <summary>
        /// Sends the typed value only when the comparison with the last loaded value is nonzero,
        /// then reloads every box from the engine. Any parse failure lands in the catch, which
        /// drops the typed text by reloading. That covers empty text, a dot in a code value under
        /// int.Parse, or an out-of-range number.
        /// </summary>
        private void ProcessValueInput(TextBox txtBox, float oldValue, int txtLen, int decLen, ChangedItem changType)
        {
            // The try also wraps the engine call and the first reload, so an exception from either
            // leads to one more reload in the catch.
            try
            {
                float newValue = 0.0f;
                if (decLen == 0)
                {
                    // The int result is widened to float so code values share the compare and send
                    // path with density values.
                    newValue = int.Parse(txtBox.Text);
                }
                else
                {
                    // Text has already been cut to one decimal by ProcessTextChange, so "12.3"
                    // parses to 12.3f.
                    newValue = float.Parse(txtBox.Text);
                }
                // A zero result skips the engine call, but the reload below still runs and
                // rewrites the box from the engine.
                if (0 != UIStudioUtility.CompareUIAndModelData(newValue, oldValue, txtLen, decLen))
                {
                    // The value the engine keeps is read back by the reload rather than assumed to
                    // equal what was sent.
                    CfeWrapper.AdjustMLUTDminDmaxByName_Method(m_CfePtr, m_MlutName, changType, (double)newValue);
                }
                // Reloads even after a send, so the read-only output boxes and the stored old
                // values follow the engine.
                ReloadDminMaxSettings();
                // Selects the whole text so the next keystroke replaces it.
                txtBox.SelectAll();
            }
            catch
            {
                // Unlike the success path, the text is not selected afterwards.
                ReloadDminMaxSettings();
            }
        }

        /// <summary>
        /// Writing Text here raises TextChanged again. m_ProcessTxtChanged is cleared around each
        /// write so the nested call skips these edits. With decLen 1, "12.345" (dot at 2) is cut to
        /// 2 + 1 + 1 = 4 characters, giving "12.3". With decLen 0 the dot is dropped, so "12.3"
        /// becomes "123".
        /// </summary>
        private void ProcessTextChange(TextBox txtBox, int txtLen, int decLen)
        {
            // False only while this method is writing Text itself. The nested TextChanged then
            // only recomputes the OK state.
            if (m_ProcessTxtChanged)
            {
                // Applies the box's length limit first. The dot and sign handling below then
                // starts from the text the helper leaves.
                UIStudioUtility.handleTextBox_TextChanged(txtBox, txtLen, true, true);
                string value = txtBox.Text;
                int index = value.IndexOf(".");
                if (-1 != index)
                {
                    if (decLen != 0)
                    {
                        // Only text longer than the dot plus decLen digits is cut. "12.3" with
                        // decLen 1 has length 4 and is left alone.
                        if (value.Length > index + decLen + 1)
                        {
                            value = value.Substring(0, index + decLen + 1);
                            m_ProcessTxtChanged = false;
                            txtBox.Text = value;
                            m_ProcessTxtChanged = true;
                        }
                    }
                    else
                    {
                        m_ProcessTxtChanged = false;
                        // Only the first dot is removed. Because the nested TextChanged is
                        // skipped, a second dot stays until the next change.
                        txtBox.Text = value.Remove(index, 1);
                        m_ProcessTxtChanged = true;
                    }
                }
                if (decLen == 0)
                {
                    // A leading plus or minus is dropped for code values, so "-5" becomes "5".
                    if (value.StartsWith("+") || value.StartsWith("-"))
                    {
                        m_ProcessTxtChanged = false;
                        txtBox.Text = value.Remove(0, 1);
                        m_ProcessTxtChanged = true;
                    }
                }
            }
            // Runs on every change, nested ones included, so OK is enabled only while all eight
            // boxes are non-empty.
            btnOK.Enabled = CheckAllParamFilled();
        }

        #endregion

        #endregion

        #region member private function

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is sent here, because btnOK_Enter has already committed the pending edit
            // when OK took focus.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only sets the result, so values already sent to the engine stay as sent. Cancel has no
        /// Enter handler, so a pending edit is not committed when it takes focus.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private bool CheckAllParamFilled()
        {
            // Only emptiness is checked. Any non-empty text counts as filled, even text that would
            // fail to parse.
            bool isFilled = true;
            // Includes the two read-only output boxes, which only a reload fills.
            if (m_CodeValueDmaxTB.TextLength == 0
               || m_CodeValueDminTB.TextLength == 0
               || m_VideoIPDmaxTB.TextLength == 0
               || m_VideoIPDminTB.TextLength == 0
               || m_VideoOPDmaxTB.TextLength == 0
               || m_VideoOPDminTB.TextLength == 0
               || m_ReflectionDmaxTB.TextLength == 0
               || m_ReflectionDminTB.TextLength == 0)
            {
                isFilled = false;
            }
            return isFilled;
        }

        /// <summary>
        /// Writing each Text raises TextChanged, which runs ProcessTextChange and recomputes
        /// whether OK is enabled.
        /// </summary>
        private void ReloadDminMaxSettings()
        {
            // One call reads every value. The fields set below become the old values that
            // ProcessValueInput compares against.
            MLUTDMinMaxDataStruct mlutMinMaxData = CfeWrapper.GetMLUTDminDmaxByName_Method(m_CfePtr, m_MlutName);
            // Cast to float to match the stored fields used in that comparison.
            m_VideoIPDmin = (float)mlutMinMaxData.MinXvalue;
            m_VideoIPDmax = (float)mlutMinMaxData.MaxXvalue;
            m_VideoOPDmin = (float)mlutMinMaxData.MinYvalue;
            m_VideoOPDmax = (float)mlutMinMaxData.MaxYvalue;
            m_ReflectionDmin = (float)mlutMinMaxData.MinReflect;
            m_ReflectionDmax = (float)mlutMinMaxData.MaxReflect;
            // Code values are ints and skip FloatValueToUIStringDminmax, shown with plain
            // ToString.
            m_CodeValueDmin = mlutMinMaxData.Mincode;
            m_CodeValueDmax = mlutMinMaxData.Maxcode;
            // Only its equality with 10 is used below; the raw number is never shown.
            m_BitDepth = mlutMinMaxData.BitDepth;
            m_VideoIPDminTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_VideoIPDmin, m_DecLen1, m_TextLen1);
            m_VideoIPDmaxTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_VideoIPDmax, m_DecLen1, m_TextLen1);
            m_VideoOPDminTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_VideoOPDmin, m_DecLen1, m_TextLen1);
            m_VideoOPDmaxTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_VideoOPDmax, m_DecLen1, m_TextLen1);
            m_ReflectionDminTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_ReflectionDmin, m_DecLen1, m_TextLen1);
            m_ReflectionDmaxTB.Text = UIStudioUtility.FloatValueToUIStringDminmax(m_ReflectionDmax, m_DecLen1, m_TextLen1);
            // Code values are shown with the int's plain ToString, with no grouping or padding.
            m_CodeValueDminTB.Text = m_CodeValueDmin.ToString();
            m_CodeValueDmaxTB.Text = m_CodeValueDmax.ToString();
            // Any engine bit depth other than 10 is shown as the second entry.
            if (10 == m_BitDepth)
            {
                // Setting SelectedIndex to a new value raises SelectedIndexChanged, which sends
                // the bit depth back to the engine and reloads once more. The second reload sets
                // the same index and raises nothing.
                m_BitDepthCombo.SelectedIndex = 0;
            }
            else
            {
                m_BitDepthCombo.SelectedIndex = 1;
            }
        }
        
        /// <summary>
        /// The engine restores its defaults, then the reload shows them in every box and in the
        /// bit-depth list.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Default has no Enter handler, so text typed but not committed before the click is
            // overwritten by this reload.
            CfeWrapper.SetMLUTDefaultDminDmax_Method(m_CfePtr, m_MlutName);
            ReloadDminMaxSettings();
        }
        #endregion 

        #region member private variable

        /// <summary>
        /// Length and decimal-digit counts handed to the UIStudioUtility helpers. Density boxes use
        /// 7 and 1. Code-value boxes use 4 and 0, and a count of 0 also switches parsing to
        /// int.Parse and strips dots and signs.
        /// </summary>
        private const int m_TextLen1 = 7;
        private const int m_DecLen1 = 1;
        private const int m_TextLen2 = 4;
        private const int m_DecLen2 = 0;

        /// <summary>
        /// Last values read from the engine, never typed ones; only ReloadDminMaxSettings writes
        /// these fields.
        /// </summary>
        private float m_VideoIPDmin;
        private float m_VideoIPDmax;
        /// <summary>
        /// The output values are stored and shown but never sent, since no Leave handler or commit
        /// case maps to them.
        /// </summary>
        private float m_VideoOPDmin;
        private float m_VideoOPDmax;
        private float m_ReflectionDmin;
        private float m_ReflectionDmax;
        private int m_CodeValueDmin;
        private int m_CodeValueDmax;
        /// <summary>
        /// Holds the engine's raw bit depth; only the test against 10 uses it.
        /// </summary>
        private int m_BitDepth;

        /// <summary>
        /// Starts as the enum's default value and is reset to ChangedItem.ForFxCop after each
        /// commit.
        /// </summary>
        private ChangedItem m_DminDmaxChangedItem;
        /// <summary>
        /// Starts true so user edits are processed; ProcessTextChange sets it false only around its
        /// own Text writes.
        /// </summary>
        private bool m_ProcessTxtChanged = true;

        /// <summary>
        /// Passed unchanged to every CfeWrapper call and set only by the two-argument constructor.
        /// </summary>
        private IntPtr m_CfePtr = IntPtr.Zero;
        private string m_MlutName = string.Empty;

        #endregion

        #region designer variable holder
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label m_VideoIPLabel;
        private System.Windows.Forms.Label m_ReflectionLabel;
        private System.Windows.Forms.Label m_CodeValueLabel;
        private System.Windows.Forms.Label m_DmaxLabel;
        private System.Windows.Forms.Label m_DminLabel;
        private System.Windows.Forms.TextBox m_VideoIPDminTB;
        private System.Windows.Forms.TextBox m_VideoIPDmaxTB;
        private System.Windows.Forms.TextBox m_ReflectionDminTB;
        private System.Windows.Forms.TextBox m_ReflectionDmaxTB;
        private System.Windows.Forms.TextBox m_CodeValueDminTB;
        private System.Windows.Forms.TextBox m_CodeValueDmaxTB;
        private System.Windows.Forms.Label m_PercentSignLabel;
        private System.Windows.Forms.Label m_PercentSignLabel2;
        private System.Windows.Forms.Label m_PercentSignLabel3;
        private System.Windows.Forms.Label m_PercentSignLabel4;
        private System.Windows.Forms.Label m_BitDepthLabel;
        /// <summary>
        /// Its two entries are loaded from resources. Index 0 is shown for a bit depth of 10 and
        /// index 1 for any other.
        /// </summary>
        private Sony.CamEditorX.GUI.GuiLib.ParameterComboBox m_BitDepthCombo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox m_VideoOPDmaxTB;
        private System.Windows.Forms.TextBox m_VideoOPDminTB;
        private System.Windows.Forms.Label m_PercentSignLabel6;
        private System.Windows.Forms.Label m_PercentSignLabel5;
        private System.Windows.Forms.Label m_VideoOPLabel;
        private System.Windows.Forms.Button btnDefault;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; base.Dispose handles the form and its
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(DminmaxWnd));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.m_VideoIPLabel = new System.Windows.Forms.Label();
            this.m_ReflectionLabel = new System.Windows.Forms.Label();
            this.m_CodeValueLabel = new System.Windows.Forms.Label();
            this.m_DmaxLabel = new System.Windows.Forms.Label();
            this.m_DminLabel = new System.Windows.Forms.Label();
            this.m_VideoIPDminTB = new System.Windows.Forms.TextBox();
            this.m_VideoIPDmaxTB = new System.Windows.Forms.TextBox();
            this.m_ReflectionDminTB = new System.Windows.Forms.TextBox();
            this.m_ReflectionDmaxTB = new System.Windows.Forms.TextBox();
            this.m_CodeValueDminTB = new System.Windows.Forms.TextBox();
            this.m_CodeValueDmaxTB = new System.Windows.Forms.TextBox();
            this.m_PercentSignLabel = new System.Windows.Forms.Label();
            this.m_PercentSignLabel2 = new System.Windows.Forms.Label();
            this.m_PercentSignLabel3 = new System.Windows.Forms.Label();
            this.m_PercentSignLabel4 = new System.Windows.Forms.Label();
            this.m_BitDepthLabel = new System.Windows.Forms.Label();
            this.m_BitDepthCombo = new Sony.CamEditorX.GUI.GuiLib.ParameterComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_VideoOPLabel = new System.Windows.Forms.Label();
            this.m_PercentSignLabel5 = new System.Windows.Forms.Label();
            this.m_PercentSignLabel6 = new System.Windows.Forms.Label();
            this.m_VideoOPDminTB = new System.Windows.Forms.TextBox();
            this.m_VideoOPDmaxTB = new System.Windows.Forms.TextBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            c.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.SystemColors.Control;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Enter += new System.EventHandler(this.btnOK_Enter);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            c.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.m_VideoIPLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_VideoIPLabel, "m_VideoIPLabel");
            this.m_VideoIPLabel.Name = "m_VideoIPLabel";
            this.m_ReflectionLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_ReflectionLabel, "m_ReflectionLabel");
            this.m_ReflectionLabel.Name = "m_ReflectionLabel";
            this.m_CodeValueLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_CodeValueLabel, "m_CodeValueLabel");
            this.m_CodeValueLabel.Name = "m_CodeValueLabel";
            this.m_DmaxLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_DmaxLabel, "m_DmaxLabel");
            this.m_DmaxLabel.Name = "m_DmaxLabel";
            this.m_DminLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_DminLabel, "m_DminLabel");
            this.m_DminLabel.Name = "m_DminLabel";
            c.ApplyResources(this.m_VideoIPDminTB, "m_VideoIPDminTB");
            this.m_VideoIPDminTB.Name = "m_VideoIPDminTB";
            this.m_VideoIPDminTB.Enter += new System.EventHandler(this.m_VideoIPDminTB_Enter);
            this.m_VideoIPDminTB.Leave += new System.EventHandler(this.m_VideoIPDminTB_Leave);
            this.m_VideoIPDminTB.TextChanged += new System.EventHandler(this.m_VideoIPDminTB_TextChanged);
            this.m_VideoIPDminTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_VideoIPDminTB_KeyDown);
            c.ApplyResources(this.m_VideoIPDmaxTB, "m_VideoIPDmaxTB");
            this.m_VideoIPDmaxTB.Name = "m_VideoIPDmaxTB";
            this.m_VideoIPDmaxTB.Enter += new System.EventHandler(this.m_VideoIPDmaxTB_Enter);
            this.m_VideoIPDmaxTB.Leave += new System.EventHandler(this.m_VideoIPDmaxTB_Leave);
            this.m_VideoIPDmaxTB.TextChanged += new System.EventHandler(this.m_VideoIPDmaxTB_TextChanged);
            this.m_VideoIPDmaxTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_VideoIPDmaxTB_KeyDown);
            c.ApplyResources(this.m_ReflectionDminTB, "m_ReflectionDminTB");
            this.m_ReflectionDminTB.Name = "m_ReflectionDminTB";
            this.m_ReflectionDminTB.Enter += new System.EventHandler(this.m_ReflectionDminTB_Enter);
            this.m_ReflectionDminTB.Leave += new System.EventHandler(this.m_ReflectionDminTB_Leave);
            this.m_ReflectionDminTB.TextChanged += new System.EventHandler(this.m_ReflectionDminTB_TextChanged);
            this.m_ReflectionDminTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ReflectionDminTB_KeyDown);
            c.ApplyResources(this.m_ReflectionDmaxTB, "m_ReflectionDmaxTB");
            this.m_ReflectionDmaxTB.Name = "m_ReflectionDmaxTB";
            this.m_ReflectionDmaxTB.Enter += new System.EventHandler(this.m_ReflectionDmaxTB_Enter);
            this.m_ReflectionDmaxTB.Leave += new System.EventHandler(this.m_ReflectionDmaxTB_Leave);
            this.m_ReflectionDmaxTB.TextChanged += new System.EventHandler(this.m_ReflectionDmaxTB_TextChanged);
            this.m_ReflectionDmaxTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ReflectionDmaxTB_KeyDown);
            c.ApplyResources(this.m_CodeValueDminTB, "m_CodeValueDminTB");
            this.m_CodeValueDminTB.Name = "m_CodeValueDminTB";
            this.m_CodeValueDminTB.Enter += new System.EventHandler(this.m_CodeValueDminTB_Enter);
            this.m_CodeValueDminTB.Leave += new System.EventHandler(this.m_CodeValueDminTB_Leave);
            this.m_CodeValueDminTB.TextChanged += new System.EventHandler(this.m_CodeValueDminTB_TextChanged);
            this.m_CodeValueDminTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_CodeValueDminTB_KeyDown);
            c.ApplyResources(this.m_CodeValueDmaxTB, "m_CodeValueDmaxTB");
            this.m_CodeValueDmaxTB.Name = "m_CodeValueDmaxTB";
            this.m_CodeValueDmaxTB.Enter += new System.EventHandler(this.m_CodeValueDmaxTB_Enter);
            this.m_CodeValueDmaxTB.Leave += new System.EventHandler(this.m_CodeValueDmaxTB_Leave);
            this.m_CodeValueDmaxTB.TextChanged += new System.EventHandler(this.m_CodeValueDmaxTB_TextChanged);
            this.m_CodeValueDmaxTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_CodeValueDmaxTB_KeyDown);
            c.ApplyResources(this.m_PercentSignLabel, "m_PercentSignLabel");
            this.m_PercentSignLabel.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel.Name = "m_PercentSignLabel";
            c.ApplyResources(this.m_PercentSignLabel2, "m_PercentSignLabel2");
            this.m_PercentSignLabel2.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel2.Name = "m_PercentSignLabel2";
            c.ApplyResources(this.m_PercentSignLabel3, "m_PercentSignLabel3");
            this.m_PercentSignLabel3.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel3.Name = "m_PercentSignLabel3";
            c.ApplyResources(this.m_PercentSignLabel4, "m_PercentSignLabel4");
            this.m_PercentSignLabel4.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel4.Name = "m_PercentSignLabel4";
            this.m_BitDepthLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_BitDepthLabel, "m_BitDepthLabel");
            this.m_BitDepthLabel.Name = "m_BitDepthLabel";
            this.m_BitDepthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_BitDepthCombo.EnableIndexChange = false;
            this.m_BitDepthCombo.FormattingEnabled = true;
            this.m_BitDepthCombo.ItemDropDownFlag = false;
            this.m_BitDepthCombo.Items.AddRange(new object[] {
            c.GetString("m_BitDepthCombo.Items"),
            c.GetString("m_BitDepthCombo.Items1")});
            c.ApplyResources(this.m_BitDepthCombo, "m_BitDepthCombo");
            this.m_BitDepthCombo.Name = "m_BitDepthCombo";
            this.m_BitDepthCombo.Enter += new System.EventHandler(this.m_BitDepthCombo_Enter);
            this.m_BitDepthCombo.SelectionChangeCommitted += new System.EventHandler(this.m_BitDepthCombo_SelectedIndexChanged);
            this.m_BitDepthCombo.SelectedIndexChanged += new System.EventHandler(this.m_BitDepthCombo_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.m_BitDepthCombo);
            this.groupBox1.Controls.Add(this.m_CodeValueDmaxTB);
            this.groupBox1.Controls.Add(this.m_CodeValueDminTB);
            this.groupBox1.Controls.Add(this.m_ReflectionDmaxTB);
            this.groupBox1.Controls.Add(this.m_ReflectionDminTB);
            this.groupBox1.Controls.Add(this.m_VideoOPDmaxTB);
            this.groupBox1.Controls.Add(this.m_VideoOPDminTB);
            this.groupBox1.Controls.Add(this.m_VideoIPDmaxTB);
            this.groupBox1.Controls.Add(this.m_VideoIPDminTB);
            this.groupBox1.Controls.Add(this.m_CodeValueLabel);
            this.groupBox1.Controls.Add(this.m_ReflectionLabel);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel6);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel4);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel3);
            this.groupBox1.Controls.Add(this.m_BitDepthLabel);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel5);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel2);
            this.groupBox1.Controls.Add(this.m_PercentSignLabel);
            this.groupBox1.Controls.Add(this.m_DminLabel);
            this.groupBox1.Controls.Add(this.m_VideoOPLabel);
            this.groupBox1.Controls.Add(this.m_DmaxLabel);
            this.groupBox1.Controls.Add(this.m_VideoIPLabel);
            c.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.m_VideoOPLabel.ForeColor = System.Drawing.Color.White;
            c.ApplyResources(this.m_VideoOPLabel, "m_VideoOPLabel");
            this.m_VideoOPLabel.Name = "m_VideoOPLabel";
            c.ApplyResources(this.m_PercentSignLabel5, "m_PercentSignLabel5");
            this.m_PercentSignLabel5.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel5.Name = "m_PercentSignLabel5";
            c.ApplyResources(this.m_PercentSignLabel6, "m_PercentSignLabel6");
            this.m_PercentSignLabel6.ForeColor = System.Drawing.Color.White;
            this.m_PercentSignLabel6.Name = "m_PercentSignLabel6";
            c.ApplyResources(this.m_VideoOPDminTB, "m_VideoOPDminTB");
            this.m_VideoOPDminTB.Name = "m_VideoOPDminTB";
            this.m_VideoOPDminTB.ReadOnly = true;
            this.m_VideoOPDminTB.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_VideoOPDminTB.TabStop = false;
            this.m_VideoOPDminTB.Enter += new System.EventHandler(this.m_VideoOPDminTB_Enter);
            c.ApplyResources(this.m_VideoOPDmaxTB, "m_VideoOPDmaxTB");
            this.m_VideoOPDmaxTB.Name = "m_VideoOPDmaxTB";
            this.m_VideoOPDmaxTB.ReadOnly = true;
            this.m_VideoOPDmaxTB.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.m_VideoOPDmaxTB.TabStop = false;
            this.m_VideoOPDmaxTB.Enter += new System.EventHandler(this.m_VideoOPDmaxTB_Enter);
            c.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.ForeColor = System.Drawing.SystemColors.Control;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            c.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DminmaxWnd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
