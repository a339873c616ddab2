#region Imports
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditorX.GUI.GammaFiler;
using Sony.CamEditorX.GUI.GammaEditor;
using Sony.CamEditorX.GUI.GammaEditorX;
using Sony.CamEditorX.GUI.SendPanel;
using Sony.CamEditorX.GUI.MLNetWorkComp;
using System.Collections.Generic;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;


#endregion

namespace Sony.CamEditorX.GUI.CFEFormX
{
    /// <summary>
    /// Provides services for CFEForm.
    /// </summary>
    public class FormManagerX : IDisposable
    {
        #region Constructor
        /// <summary>
        /// Starts with fresh PageSettings whose four margins are 39 each. Margins are measured in
        /// hundredths of an inch, so each side is 0.39 inch. DoPrint, DoPrintOnPreview and
        /// DoPrintPreview copy these stored settings into every new PrintDocument, and PrintSetup
        /// may later replace them with what the page setup dialog returns.
        /// </summary>
        internal FormManagerX()
        {
            storedPageSettings = new PageSettings();

            //Initialize based on prior code.
            storedPageSettings.Margins.Bottom = 39;
            storedPageSettings.Margins.Left = 39;
            storedPageSettings.Margins.Right = 39;
            storedPageSettings.Margins.Top = 39;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose FormManagerX.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Dispose FormManagerX, is a non-public virtual method.
        /// </summary>
        /// <param name="disposing">true dispose managed resources, otherwise false;</param>
        protected virtual void Dispose( bool disposing )
        {
            // Only when disposing is true is the captured bitmap released. Setting the field to
            // null makes a second Dispose call skip it, and lets GetFullScreen see that there is
            // no older bitmap left to free.
            if( disposing )
            {
                if ( fullImage != null )
                {
                    fullImage.Dispose();
                    fullImage = null;
                }
            }
        }

        #endregion

        #region Delegate
        /// <summary>
        /// SaveAs event delegate.
        /// </summary>
        /// <param name="filePath">SaveAs Ce2 file path.</param>
        public delegate void SaveAsEventHandler( string filePath );
        #endregion

        //Notification event
        private SaveAsEventHandler saveAsHandler;

        #region event
        /// <summary>
        /// SaveAs event.
        /// </summary>
        public event SaveAsEventHandler OnSaveAs
        {
            // Synchronized accessors lock on this instance, so a subscribe and an unsubscribe
            // running at the same time cannot lose a handler while the multicast delegate is being
            // combined. ResetFilePath raises the event by invoking saveAsHandler directly.
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { saveAsHandler += value; }

            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { saveAsHandler -= value; }
        }
        #endregion

        #region Property
        /// <summary>
        /// GT Information
        /// </summary>
        public GTInfo.GTInfo GDDetailInfo
        {
            // This property and the other ones that read through _GDGammaEditorXPanel throw
            // NullReferenceException until BindingGDRelationships has stored the panel.
            get { return this._GDGammaEditorXPanel.GammaInfor; }
            set { this._GDGammaEditorXPanel.GammaInfor = value; }
        }
        /// <summary>
        /// GT Drawing
        /// </summary>
        public GammaEditorPanelX GDDrawControl
        {
            get { return this._GDGammaEditorXPanel.GammaEditorPanelX; }
            set { this._GDGammaEditorXPanel.GammaEditorPanelX = value; }
        }
        /// <summary>
        /// Parameter
        /// </summary>
        public Window.Parameter Param
        {
            get { return this._GDGammaEditorXPanel.Parameter; }
            set { this._GDGammaEditorXPanel.Parameter = value; }

        }
        /// <summary>
        /// Gamma Data List
        /// </summary>
        public GDListViewX GDList
        {
            get { return this._GDlistView; }
            set { _GDlistView = value; }
        }
        /// <summary>
        /// Network operation.
        /// </summary>
        public NetWorkPanelX GDNetwork
        {
            get { return this._GDNetworkPanel; }
            set { this._GDNetworkPanel = value; }
        }
        /// <summary>
        /// Network operation.
        /// </summary>
        public MLNetWorkPanelX MLUTNetwork
        {
            get { return this._MLUTNetworkPanel; }
            set { this._MLUTNetworkPanel = value; }
        }
        /// <summary>
        /// MLUT Detail Information.
        /// </summary>
        public MLInfo.MLInfo MLDetailInfo
        {
            // Reads through _MLUTEditorXPanel, like MLDrawControl below, so it fails until
            // BindingMLRelationships has stored the editor panel.
            get { return this._MLUTEditorXPanel.MLUTInfo; }
            set { this._MLUTEditorXPanel.MLUTInfo = value; }
        }
        /// <summary>
        /// MLUT List.
        /// </summary>
        public MLutFiler.MLListViewX MLList
        {
            get { return this._MLlistView; }
            set { _MLlistView = value; }
        }
        /// <summary>
        /// MLUT Drawing.
        /// </summary>
        public MLUTEditor.MLUTEditorPanelX MLDrawControl
        {
            get { return this._MLUTEditorXPanel.MLUTEditorPanelX; }
            set { this._MLUTEditorXPanel.MLUTEditorPanelX = value; }
        }
        /// <summary>
        /// Get Parent Form.
        /// </summary>
        public CFEFormX ParentForm
        {
            // Must be assigned before either binding method runs, since both subscribe methods of
            // this form. Many other methods here also dereference it without a null check.
            get { return this._form; }
            set { this._form = value; }
        }

        #endregion

        #region Constant
        /// <summary>
        /// Open the file for reading and writing.
        /// </summary>
        public const int OF_READWRITE = 2;
        /// <summary>
        /// Open the file for exclusive access.
        /// </summary>
        public const int OF_SHARE_EXCLUSIVE = 7;

        /// <summary>
        /// Possible error value for HFILE.
        /// </summary>
        public readonly IntPtr HFILE_ERROR = new IntPtr( -1 );
        #endregion

        #region Gamma Editor Controls
        /// <summary>
        /// Gamma-side panels, null until BindingGDRelationships stores them; ReleaseGDRelationships
        /// removes handlers but leaves these references set.
        /// </summary>
        private GammaEditorXPanel _GDGammaEditorXPanel = null;
        private NetWorkPanelX _GDNetworkPanel = null;
        private GDListViewX _GDlistView;
        #endregion

        #region MLUT Editor Controls
        /// <summary>
        /// ML-side panels, null until BindingMLRelationships stores them; ReleaseMLRelationships
        /// tests _MLUTEditorXPanel for null to decide whether there is anything to unbind.
        /// </summary>
        private MLUTEditorX.MLUTEditorXPanel _MLUTEditorXPanel = null;
        private MLNetWorkPanelX _MLUTNetworkPanel = null;
        private MLutFiler.MLListViewX _MLlistView;
        #endregion

        #region General Controls and Variables
        private CFEFormX _form;

        /// <summary>
        /// Page setup shared by every print path. PrintSetup may replace the whole object or only
        /// restore its margins, and the print paths copy its values into each new document rather
        /// than sharing the object.
        /// </summary>
        private System.Drawing.Printing.PageSettings storedPageSettings;
        /// <summary>
        /// Most recent capture of the form's client area. Each GetFullScreen call disposes and
        /// replaces it, and every printed page draws a clone of it, so DoPrintOnPreview prints
        /// whatever image was captured last.
        /// </summary>
        private Bitmap fullImage = null;

        /// <summary>
        /// Set in OpenCFEFile from whether an exclusive read-write open succeeds. Save refuses a
        /// direct write unless it is OPENNOTBYREADONLY, and a successful SaveAs sets it back to
        /// that value.
        /// </summary>
        private ReadOnlyFlag m_IsReadonly = ReadOnlyFlag.OPENNOTBYREADONLY;
        /// <summary>
        /// Delegates handed to CfeWrapper by SetMessageCallback are also kept in these fields, so
        /// this manager holds a reference to them for as long as the DLL may call back.
        /// </summary>
        private UpdateUICallbackHandle m_UpdateUICallback = null;
        private DLLExceptionCallBackHandler m_DLLExceptionCallBack = null;
        /// <summary>
        /// Gate for UpdateUICallBack. DLLExceptionCallBackMethod clears it only while the
        /// CfeIsReadOnly message box is open, so broadcasts arriving during that box are ignored.
        /// </summary>
        private bool m_NeedRefresh = true;

        #endregion

        #region Methods
        /// <summary>
        /// Stores the three gamma panels and subscribes handlers so that draw panel changes reach
        /// the editor panel's buttons, the form's menus, the zoom manager and the list. ParentForm
        /// and its UGEditorPanel must already exist. Calling this twice subscribes each handler
        /// twice, and each ReleaseGDRelationships call removes one copy.
        /// </summary>
        internal void BindingGDRelationships( GDListViewX listView , GammaEditorXPanel editorPanel , NetWorkPanelX networkPanel )
        {
            // Fields are stored first because the GDDrawControl, GDDetailInfo and GDList accessors
            // used below read them.
            this._GDlistView = listView;
            this._GDGammaEditorXPanel = editorPanel;
            this._GDNetworkPanel = networkPanel;

            //Bind gamma editor event
            this.GDDrawControl.TransferDataAreaChangedEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferDataAreaChangedEventHandler( this.ParentForm.ResetDataArea );
            this.GDDrawControl.TransferViewStateChangedEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferViewStateChangedEventHandler( this.ParentForm.UGEditorPanel.ViewStateChanged );
            this.GDDrawControl.RefreshZoomManagerEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.RefreshZoomManagerEventHandler( this.ParentForm.UGEditorPanel.RefreshZoomManager );
            // Zoom-in state goes to both the editor panel's button and the form's menu, so the two
            // always show the same state; the zoom-out and arrow events below are wired to two
            // subscribers in the same way.
            this.GDDrawControl.ChangeZoomInStatusEvent += new ChangeZoomInStatusEventHandler( this._GDGammaEditorXPanel.ChangeZoomInBtnStatus );
            this.GDDrawControl.ChangeZoomInStatusEvent += new ChangeZoomInStatusEventHandler( this.ParentForm.ChangeZoomInMenuStatus );
            this.GDDrawControl.ChangeZoomOutStatusEvent += new ChangeZoomOutStatusEventHandler( this._GDGammaEditorXPanel.ChangeZoomOutBtnStatus );
            this.GDDrawControl.ChangeZoomOutStatusEvent += new ChangeZoomOutStatusEventHandler( this.ParentForm.ChangeZoomOutMenuStatus );
            this.GDDrawControl.TransferMZoomChangedEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferMZoomChangedEventHandler( this.ParentForm.UGEditorPanel.MZoomChanged );
            // Commands from the draw area come back to ProcessDrawZoneCommand, which reacts only
            // to a mouse-click check by asking the list to create gamma data.
            this.GDDrawControl.TransferSendCommandHandler += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferSendCommandHandlerHandler( ProcessDrawZoneCommand );
            this.GDDrawControl.ShowMouseCoordinateEvent += new ShowMouseCoordinateEventHandler( this._GDGammaEditorXPanel.UpdateLocation );
            this.GDDrawControl.ChangeArrowStatusEvent += new ChangeArrowStatusEventHandler( this._GDGammaEditorXPanel.ChangeArrowBtnStatus );
            this.GDDrawControl.ChangeArrowStatusEvent += new ChangeArrowStatusEventHandler( this.ParentForm.ChangeZoomMenuStatus );
            this.GDDrawControl.TransferXYAdjustStatusEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferXYAdjustStatusEventHandler( this._GDGammaEditorXPanel.ChangeYXBox );
            this.GDDrawControl.TransferMaxYStatusEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferMaxYStatusEventHandler( this._GDGammaEditorXPanel.ChangeMaxYBox );
            this.GDDrawControl.ChangeMoveCurveYValueStatusEvent += new ChangeMoveCurveYValueStatusEventHandler( this._GDGammaEditorXPanel.ChangeMoveCurveYValueStatusEvent );
            this.GDDrawControl.ChangeMoveCurveStatusEvent += new ChangeMoveCurveStatusEventHandler( this._GDGammaEditorXPanel.ChangeMoveCurveBtnStatus );
            this.GDDrawControl.GTDrawPanel.HideNotifyMarkEvent += new HideNotifyMarkEventHandler( this._GDGammaEditorXPanel.SetNotificationStatus );
            this.GDDrawControl.GTDrawPanel.HoldGDListFlickerEvent += new HoldGDListFlickerEventHandler( this.GDList.HoldGDListRefresh );
            // The editor's RestrictRefreshEvent goes to its own draw panel's RestrictRepaint. The
            // parameter panel and the detail info below are wired to the same method, so three
            // separate sources can hold off repainting.
            this.GDDrawControl.RestrictRefreshEvent += new Sony.CamEditorX.GUI.GammaEditor.GammaEditorPanelX.RestrictRefreshEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );

            this._GDGammaEditorXPanel.MoveYButton.ButtonClickedEvent += new Sony.CamEditorX.GUI.GuiLib.Button_Resources.MoveToolButton.ButtonClickedEventHandler( this._GDGammaEditorXPanel.m_MoveCurveBtn_Click );
            // Text entered in the move-Y button drives MoveGammaCurve on the draw control
            // directly, while the button's click goes back to the editor panel's own click
            // handler.
            this._GDGammaEditorXPanel.MoveYButton.TextChangedEvent += new Sony.CamEditorX.GUI.GuiLib.Button_Resources.MoveToolButton.TextChangedEventHandler( this.GDDrawControl.MoveGammaCurve );
            this._GDGammaEditorXPanel.ChangeAutoAddPointsStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeAutoAddPointsStatusEventHandler( this.ParentForm.ChangeAutoAddMenuStatus );
            this._GDGammaEditorXPanel.ChangeDeletePointsStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeDeletePointsStatusEventHandler( this.ParentForm.ChangeDeleteMenuStatus );
            this._GDGammaEditorXPanel.ChangeUndoStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeUndoStatusEventHandler( this.ParentForm.ChangeUndoMenuStatus );
            this._GDGammaEditorXPanel.ChangeRedoStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeRedoStatusEventHandler( this.ParentForm.ChangeRedoMenuStatus );
            this._GDGammaEditorXPanel.ChangeRestoreStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeRestoreStatusEventHandler( this.ParentForm.ChangeRestoreMenuStatus );
            this._GDGammaEditorXPanel.ChangeMoveCurveStatusEvent += new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeMoveCurveStatusEventHandler( this.ParentForm.ChangeMoveCurveMenuStatus );

            this._GDGammaEditorXPanel.Parameter.RestrictDRangeFlickerEvent += new Sony.CamEditorX.GUI.Window.RestrictDRangeFlickerEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );

            //Bind gamma file list event
            this._GDGammaEditorXPanel.NetworkSend.UpdateSendToCameraBtnStateEvent += new Sony.CamEditorX.GUI.SendPanel.SendPanelX.UpdateSendToCameraBtnStateEventHandler( this.GDList.UpdateSendButtonState );
            // Memory stick export availability ends in ParentForm.CanExportGroup through
            // List_UpdateExportToMemoryStickMenuStateEvent.
            this.GDList.UpdateExportToMemoryStickMenuStateEvent += new GDListViewX.UpdateExportToMemoryStickMenuStateEventHandler( this.List_UpdateExportToMemoryStickMenuStateEvent );
            this.GDList.SendButtonClickEvent += new GDListViewX.SendButtonClickEventHandler( this._GDGammaEditorXPanel.NetworkSend.SendToCameraAction );
            this.GDList.TransferUpdateDevTestToolsMenuStateEvent += new GDListViewX.TransferUpdateDevTestToolsMenuStateEventHandler( this.ParentForm.UpdateDevTestToolState );
            this.GDList.ExportedFileNameEvent += new NotifyExportedFileNameEventHandler( this.List_ExportedFileNameEvent );

            //Bind gamma detail info event
            this.GDDetailInfo.RestrictRefreshEvent += new GTInfo.GTInfo.RestrictRefreshEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );
            this.GDDetailInfo.ModifyUserGammaCommentEvent += new GTInfo.GTInfo.ModifyUserGammaCommentEventHandler( this.GDList.HoldGDListRefresh );
            // Version changes pass through DetailInfo_ChangeGammaFileVersionEvent, which does
            // nothing until the gamma editor panel has finished loading.
            this.GDDetailInfo.ChangeGammaFileVersionEvent += new GTInfo.GTInfo.ChangeGammaFileVersionEventHandler( this.DetailInfo_ChangeGammaFileVersionEvent );
            this.GDDetailInfo.MakeTabFocusInSampleCurveComboBox += new GTInfo.GTInfo.MakeFocusInSampleCurveComboBoxWnenTabPressEventHandler( this._GDGammaEditorXPanel.Parameter.SetFocusInSampleCurveComboBox );
            // Tab and Shift+Tab focus moves between the parameter panel and the detail info are
            // handled by the editor panel; both events use the same
            // RegisterHandleShift_TabInBaseCurveComboBox delegate type.
            this._GDGammaEditorXPanel.Parameter.Shift_TabInBaseCurveComboBox += new Sony.CamEditorX.GUI.Window.RegisterHandleShift_TabInBaseCurveComboBox( this._GDGammaEditorXPanel.MakeShiftAndTabACircle );
            this._GDGammaEditorXPanel.Parameter.TabFromGTInfoCameraTypeComboBox += new Sony.CamEditorX.GUI.Window.RegisterHandleShift_TabInBaseCurveComboBox( this._GDGammaEditorXPanel.SetTabFocusInBlackClipOffCheckBoxWhenTabPressInGTInfo );

            //Zoom Manger
            this.ParentForm.UGEditorPanel.SetZoomManagerStateEvent += new UserGammaEditorPanel.SetZoomManagerStateEventHandler( this.ParentForm.SetZoomManagerState );
            // A zoom manager reset from the user gamma panel lands in ResetZoomManagerStatus,
            // which checks the menu item and opens the zoom manager again.
            this.ParentForm.UGEditorPanel.ResetZoomManagerStatusEvent += new UserGammaEditorPanel.ResetZoomManagerStatusEventHandler( this.ResetZoomManagerStatus );
            this.GDDrawControl.UpdateZoomManagerDrawManesFlagEvent += new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.UpdateZoomManagerDrawManesFlagEventHandler( this.UpdateZoomManagerDrawManesFlag );
            // The editor shows its minus part from its constructor on, before anyone listened.
            this.UpdateZoomManagerDrawManesFlag( this.GDDrawControl.GTDrawFormControl.DrawManesFlag );
        }

        /// <summary>
        /// Initialize MLUT panel relationship between components.
        /// </summary>
        /// <param name="mlListView"></param>
        /// <param name="mlEditorPanel"></param>
        /// <param name="mlNetworkPanel"></param>
        internal void BindingMLRelationships( MLutFiler.MLListViewX mlListView , MLUTEditorX.MLUTEditorXPanel mlEditorPanel , MLNetWorkPanelX mlNetworkPanel )
        {
            // Stores the three ML panels and subscribes handlers linking the editor panel, its
            // send panel, the list and the select panel to each other and to the form's ML menus.
            // As on the gamma side, calling this twice subscribes each handler twice.
            this._MLlistView = mlListView;
            this._MLUTEditorXPanel = mlEditorPanel;
            this._MLUTNetworkPanel = mlNetworkPanel;

            //Bind MLUT Editor panel event.
            this._MLUTEditorXPanel.ChangeUndoStatusEvent += new MLUTEditorX.MLUTEditorXPanel.ChangeUndoStatusEventHandler( this.ParentForm.ChangeMLUndoMenuStatus );
            this._MLUTEditorXPanel.ChangeRedoStatusEvent += new MLUTEditorX.MLUTEditorXPanel.ChangeRedoStatusEventHandler( this.ParentForm.ChangeMLRedoMenuStatus );
            this._MLUTEditorXPanel.ChangeRestoreStatusEvent += new MLUTEditorX.MLUTEditorXPanel.ChangeRestoreStatusEventHandler( this.ParentForm.ChangeMLRestoreMenuStatus );

            //Bind MLUT List event.
            this._MLUTEditorXPanel.MLNetworkSend.UpdateSendToCameraBtnStateEvent += new MLSendPanelX.UpdateSendToCameraBtnStateEventHandler( this.MLList.UpdateSendButtonState );
            // Camera version info from the send panel is raised through two separate events, so
            // the select panel and the list each receive their own copy.
            this._MLUTEditorXPanel.MLNetworkSend.SetCameraVerionToSelectPanelEvent += new MLSendPanelX.SetCameraVersionEventHandler( this._MLUTNetworkPanel.NetworkSelect.GetCameraVersionInfo );
            this._MLUTEditorXPanel.MLNetworkSend.SetCameraVerionToMLListViewEvent += new MLSendPanelX.SetCameraVersionEventHandler( this.MLList.GetCameraVersionInfo );
            this._MLUTEditorXPanel.MLUTEditorPanelX.CDLEditPanel.CDLParaTypeChangedEvent += new CamEditorX.GUI.MLUTEditor.CDLParaTypeChangedEventhandler( this.ParentForm.UpdateCDLEditMenuState );

            //Bind MLUT Select Panel event.
            this._MLUTNetworkPanel.NetworkSelect.GetCameraMLUTOnOffState += new MLSelectPanelX.GetCameraMLUTOnOffStateEventHandler( this.MLUTNetwork.SetCameraMLUTOnOffState );

            //Bind MLUT List event.
            this.MLList.UpdateExportToMemoryStickMenuStateEvent += new MLutFiler.MLListViewX.UpdateExportToMemoryStickMenuStateEventHandler( this.MLList_UpdateExportToMSMenuStateEvent );
            this.MLList.SendGroupButtonClickEvent += new MLutFiler.MLListViewX.SendGroupButtonClickEventHandler( this._MLUTEditorXPanel.MLNetworkSend.SendToCameraAction );
            // MLDetailInfo is read through _MLUTEditorXPanel, so the editor panel must already be
            // stored when this line runs.
            this.MLList.ResetDetailInfoEvent += new MLutFiler.MLListViewX.ResetDetailInfoEventHandler( this.MLDetailInfo.ResetStatus );
        }

        /// <summary>
        /// Release GD panel relationship between components.
        /// </summary>
        internal void ReleaseGDRelationships( )
        {
            // Handlers are removed only while UGEditPanelLoadFinished is true; if the flag is
            // false while bindings exist, every subscription stays. Each removal builds a new
            // delegate, which matches the one added because delegates compare equal when target
            // and method are the same.
            if ( ParentForm.UGEditPanelLoadFinished )
            {
                //unbind Gamma Editor event.
                this.GDDrawControl.TransferDataAreaChangedEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferDataAreaChangedEventHandler( this.ParentForm.ResetDataArea );
                this.GDDrawControl.TransferViewStateChangedEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferViewStateChangedEventHandler( this.ParentForm.UGEditorPanel.ViewStateChanged );
                this.GDDrawControl.RefreshZoomManagerEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.RefreshZoomManagerEventHandler( this.ParentForm.UGEditorPanel.RefreshZoomManager );
                this.GDDrawControl.ChangeZoomInStatusEvent -= new ChangeZoomInStatusEventHandler( this._GDGammaEditorXPanel.ChangeZoomInBtnStatus );
                this.GDDrawControl.ChangeZoomInStatusEvent -= new ChangeZoomInStatusEventHandler( this.ParentForm.ChangeZoomInMenuStatus );
                this.GDDrawControl.ChangeZoomOutStatusEvent -= new ChangeZoomOutStatusEventHandler( this._GDGammaEditorXPanel.ChangeZoomOutBtnStatus );
                this.GDDrawControl.ChangeZoomOutStatusEvent -= new ChangeZoomOutStatusEventHandler( this.ParentForm.ChangeZoomOutMenuStatus );
                this.GDDrawControl.TransferMZoomChangedEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferMZoomChangedEventHandler( this.ParentForm.UGEditorPanel.MZoomChanged );
                this.GDDrawControl.TransferSendCommandHandler -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferSendCommandHandlerHandler( ProcessDrawZoneCommand );
                this.GDDrawControl.ShowMouseCoordinateEvent -= new ShowMouseCoordinateEventHandler( this._GDGammaEditorXPanel.UpdateLocation );
                this.GDDrawControl.ChangeArrowStatusEvent -= new ChangeArrowStatusEventHandler( this._GDGammaEditorXPanel.ChangeArrowBtnStatus );
                this.GDDrawControl.ChangeArrowStatusEvent -= new ChangeArrowStatusEventHandler( this.ParentForm.ChangeZoomMenuStatus );
                this.GDDrawControl.TransferXYAdjustStatusEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferXYAdjustStatusEventHandler( this._GDGammaEditorXPanel.ChangeYXBox );
                this.GDDrawControl.TransferMaxYStatusEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.TransferMaxYStatusEventHandler( this._GDGammaEditorXPanel.ChangeMaxYBox );
                this.GDDrawControl.ChangeMoveCurveYValueStatusEvent -= new ChangeMoveCurveYValueStatusEventHandler( this._GDGammaEditorXPanel.ChangeMoveCurveYValueStatusEvent );
                this.GDDrawControl.ChangeMoveCurveStatusEvent -= new ChangeMoveCurveStatusEventHandler( this._GDGammaEditorXPanel.ChangeMoveCurveBtnStatus );
                this.GDDrawControl.GTDrawPanel.HideNotifyMarkEvent -= new HideNotifyMarkEventHandler( this._GDGammaEditorXPanel.SetNotificationStatus );
                this.GDDrawControl.GTDrawPanel.HoldGDListFlickerEvent -= new HoldGDListFlickerEventHandler( this.GDList.HoldGDListRefresh );
                this.GDDrawControl.RestrictRefreshEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.RestrictRefreshEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );

                this._GDGammaEditorXPanel.MoveYButton.ButtonClickedEvent -= new Sony.CamEditorX.GUI.GuiLib.Button_Resources.MoveToolButton.ButtonClickedEventHandler( this._GDGammaEditorXPanel.m_MoveCurveBtn_Click );
                this._GDGammaEditorXPanel.MoveYButton.TextChangedEvent -= new Sony.CamEditorX.GUI.GuiLib.Button_Resources.MoveToolButton.TextChangedEventHandler( this.GDDrawControl.MoveGammaCurve );
                this._GDGammaEditorXPanel.ChangeAutoAddPointsStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeAutoAddPointsStatusEventHandler( this.ParentForm.ChangeAutoAddMenuStatus );
                this._GDGammaEditorXPanel.ChangeDeletePointsStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeDeletePointsStatusEventHandler( this.ParentForm.ChangeDeleteMenuStatus );
                this._GDGammaEditorXPanel.ChangeUndoStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeUndoStatusEventHandler( this.ParentForm.ChangeUndoMenuStatus );
                this._GDGammaEditorXPanel.ChangeRedoStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeRedoStatusEventHandler( this.ParentForm.ChangeRedoMenuStatus );
                this._GDGammaEditorXPanel.ChangeRestoreStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeRestoreStatusEventHandler( this.ParentForm.ChangeRestoreMenuStatus );
                this._GDGammaEditorXPanel.ChangeMoveCurveStatusEvent -= new CamEditorX.GUI.GammaEditorX.GammaEditorXPanel.ChangeMoveCurveStatusEventHandler( this.ParentForm.ChangeMoveCurveMenuStatus );

                this._GDGammaEditorXPanel.Parameter.RestrictDRangeFlickerEvent -= new Sony.CamEditorX.GUI.Window.RestrictDRangeFlickerEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );

                //Unbind gamma file list event
                this._GDGammaEditorXPanel.NetworkSend.UpdateSendToCameraBtnStateEvent -= new Sony.CamEditorX.GUI.SendPanel.SendPanelX.UpdateSendToCameraBtnStateEventHandler( this.GDList.UpdateSendButtonState );
                this.GDList.UpdateExportToMemoryStickMenuStateEvent -= new GDListViewX.UpdateExportToMemoryStickMenuStateEventHandler( this.List_UpdateExportToMemoryStickMenuStateEvent );
                this.GDList.SendButtonClickEvent -= new GDListViewX.SendButtonClickEventHandler( this._GDGammaEditorXPanel.NetworkSend.SendToCameraAction );
                this.GDList.TransferUpdateDevTestToolsMenuStateEvent -= new GDListViewX.TransferUpdateDevTestToolsMenuStateEventHandler( this.ParentForm.UpdateDevTestToolState );
                this.GDList.ExportedFileNameEvent -= new NotifyExportedFileNameEventHandler( this.List_ExportedFileNameEvent );

                //Unbind gamma detail info event
                this.GDDetailInfo.RestrictRefreshEvent -= new GTInfo.GTInfo.RestrictRefreshEventHandler( this.GDDrawControl.GTDrawPanel.RestrictRepaint );
                this.GDDetailInfo.ModifyUserGammaCommentEvent -= new GTInfo.GTInfo.ModifyUserGammaCommentEventHandler( this.GDList.HoldGDListRefresh );
                this.GDDetailInfo.ChangeGammaFileVersionEvent -= new GTInfo.GTInfo.ChangeGammaFileVersionEventHandler( this.DetailInfo_ChangeGammaFileVersionEvent );
                this._GDGammaEditorXPanel.Parameter.Shift_TabInBaseCurveComboBox -= new Sony.CamEditorX.GUI.Window.RegisterHandleShift_TabInBaseCurveComboBox( this._GDGammaEditorXPanel.MakeShiftAndTabACircle );
                this._GDGammaEditorXPanel.Parameter.TabFromGTInfoCameraTypeComboBox -= new Sony.CamEditorX.GUI.Window.RegisterHandleShift_TabInBaseCurveComboBox( this._GDGammaEditorXPanel.SetTabFocusInBlackClipOffCheckBoxWhenTabPressInGTInfo );
                this.GDDetailInfo.MakeTabFocusInSampleCurveComboBox -= new GTInfo.GTInfo.MakeFocusInSampleCurveComboBoxWnenTabPressEventHandler( this._GDGammaEditorXPanel.Parameter.SetFocusInSampleCurveComboBox );

                this.ParentForm.UGEditorPanel.SetZoomManagerStateEvent -= new UserGammaEditorPanel.SetZoomManagerStateEventHandler( this.ParentForm.SetZoomManagerState );
                this.ParentForm.UGEditorPanel.ResetZoomManagerStatusEvent -= new UserGammaEditorPanel.ResetZoomManagerStatusEventHandler( this.ResetZoomManagerStatus );
                this.GDDrawControl.UpdateZoomManagerDrawManesFlagEvent -= new CamEditorX.GUI.GammaEditor.GammaEditorPanelX.UpdateZoomManagerDrawManesFlagEventHandler( this.UpdateZoomManagerDrawManesFlag );
            }         
        }

        /// <summary>
        /// Release MLUT panel relationship between components.
        /// </summary>
        internal void ReleaseMLRelationships( )
        {
            // Guarded by the editor panel reference rather than by a load flag, so nothing happens
            // if BindingMLRelationships never ran. MLList, _MLUTNetworkPanel and MLDetailInfo are
            // dereferenced too; binding sets them together with the panel.
            if( this._MLUTEditorXPanel != null)
            {
                //Unbund MLUT Editor panel event.
                this._MLUTEditorXPanel.ChangeUndoStatusEvent -= new MLUTEditorX.MLUTEditorXPanel.ChangeUndoStatusEventHandler( this.ParentForm.ChangeMLUndoMenuStatus );
                this._MLUTEditorXPanel.ChangeRedoStatusEvent -= new MLUTEditorX.MLUTEditorXPanel.ChangeRedoStatusEventHandler( this.ParentForm.ChangeMLRedoMenuStatus );
                this._MLUTEditorXPanel.ChangeRestoreStatusEvent -= new MLUTEditorX.MLUTEditorXPanel.ChangeRestoreStatusEventHandler( this.ParentForm.ChangeMLRestoreMenuStatus );
                this._MLUTEditorXPanel.MLUTEditorPanelX.CDLEditPanel.CDLParaTypeChangedEvent -= new CamEditorX.GUI.MLUTEditor.CDLParaTypeChangedEventhandler( this.ParentForm.UpdateCDLEditMenuState );

                //Unbind MLUT List event.
                this.MLList.UpdateExportToMemoryStickMenuStateEvent -= new MLutFiler.MLListViewX.UpdateExportToMemoryStickMenuStateEventHandler( this.MLList_UpdateExportToMSMenuStateEvent );
                this.MLList.SendGroupButtonClickEvent -= new MLutFiler.MLListViewX.SendGroupButtonClickEventHandler( this._MLUTEditorXPanel.MLNetworkSend.SendToCameraAction );
                this.MLList.ResetDetailInfoEvent -= new MLutFiler.MLListViewX.ResetDetailInfoEventHandler( this.MLDetailInfo.ResetStatus );

                //Unbind MLUT Select Panel event.
                _MLUTNetworkPanel.NetworkSelect.GetCameraMLUTOnOffState -= new MLSelectPanelX.GetCameraMLUTOnOffStateEventHandler( this.MLUTNetwork.SetCameraMLUTOnOffState );
                this._MLUTEditorXPanel.MLNetworkSend.SetCameraVerionToSelectPanelEvent -= new MLSendPanelX.SetCameraVersionEventHandler( this._MLUTNetworkPanel.NetworkSelect.GetCameraVersionInfo );
                this._MLUTEditorXPanel.MLNetworkSend.SetCameraVerionToMLListViewEvent -= new MLSendPanelX.SetCameraVersionEventHandler( this.MLList.GetCameraVersionInfo );

                //Unbind MLUT List event.
                this._MLUTEditorXPanel.MLNetworkSend.UpdateSendToCameraBtnStateEvent -= new MLSendPanelX.UpdateSendToCameraBtnStateEventHandler( this.MLList.UpdateSendButtonState );
            }
        }

        /// <summary>
        /// deal gamma version of the file.
        /// </summary>
        /// <param name="type">curve type.</param>
        /// <param name="version">version.</param>
        private void DetailInfo_ChangeGammaFileVersionEvent( CurveDeviceType type , GammaFileVersion version )
        {
            // Ignored until the gamma editor panel has loaded. The draw control switches version
            // before the X size combo box is reset for the same version.
            if ( ParentForm.UGEditPanelLoadFinished )
            {
                this._GDGammaEditorXPanel.GammaEditorPanelX.ChangeGammaFileVesion( type, version );
                this._GDGammaEditorXPanel.ResetXSizeComboBox( version );
            }
        }

        /// <summary>
        /// deal export to ms button state.
        /// </summary>
        /// <param name="isEnable">if Enable true , else false.</param>
        private void List_UpdateExportToMemoryStickMenuStateEvent( bool isEnable )
        {
            // Gamma list export availability ends in the form's CanExportGroup flag; the ML list
            // has its own flag, CanExportMLGroup, set by the next handler.
            this.ParentForm.CanExportGroup = isEnable;
        }

        /// <summary>
        /// deal export to ms button state.
        /// </summary>
        /// <param name="isEnable">if Enable true , else false.</param>
        private void MLList_UpdateExportToMSMenuStateEvent( bool isEnable )
        {
            this.ParentForm.CanExportMLGroup = isEnable;
        }


        /// <summary>
        /// Deal with update the file.
        /// </summary>
        private void DrawControl_AutoSendGammaFile( )
        {
            // Auto-send happens only after the gamma editor panel has loaded, since the send panel
            // is reached through it.
            if ( ParentForm.UGEditPanelLoadFinished )
                this._GDGammaEditorXPanel.NetworkSend.AutoSendGammaToCamera( );
        }

        /// <summary>
        /// Reset file file path.
        /// </summary>
        /// <param name="filePath">the file path.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ResetFilePath( string filePath )
        {
            // A null or empty path leaves the form and all subscribers untouched. Otherwise the
            // name and path are set on the form before OnSaveAs subscribers run, so a handler that
            // reads ParentForm.FilePath already sees the new value.
            if ( !string.IsNullOrEmpty( filePath ) )
            {
                ParentForm.CFEName = filePath;
                ParentForm.FilePath = filePath;
                if ( null != this.saveAsHandler )
                {
                    this.saveAsHandler( filePath );
                }
                
                // The title becomes the part after the last directory separator. For example,
                // "C:\work\a.ce2" gives "a.ce2". With no separator, or one only at index 0, the
                // title is left unchanged.
                int lastSlashPosition = filePath.LastIndexOf( Path.DirectorySeparatorChar );
                if ( lastSlashPosition > 0 )
                {
                    try
                    {
                        ParentForm.Text = filePath.Substring( lastSlashPosition + 1 );
                    }
                    catch ( Exception e )
                    {
                        // A failure while setting the caption is swallowed, so the path update and
                        // the event raised above still stand.
                        e.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Deal with CFE event.
        /// </summary>
        /// <param name="cfeName">cfe name (the list's, which is empty: the window keeps its own name).</param>
        /// <param name="fileName">GDD/CSV file name.</param>
        /// <param name="flag">whether file can export.</param>
        private void List_ExportedFileNameEvent( string cfeName , string fileName , bool flag )
        {
            // CanExportFile follows flag on every call, so a list that reports false disables file
            // export at once.
            ParentForm.FileName = fileName;
            ParentForm.CanExportFile = flag;
        }

        /// <summary>
        /// Deal with whether Gamma list item has been selected.
        /// </summary>
        /// <param name="cfeName">Cfe name.</param>
        /// <param name="groupName">Gamma list item name.</param>
        private void List_SelectedGroupEvent( string cfeName , string groupName )
        {
            // All work is skipped before the gamma panel loads. A null or empty group name clears
            // and resets the detail info and returns; any other name resets status and empties
            // both the send file name and the form's current gamma item.
            if ( ParentForm.UGEditPanelLoadFinished )
            {
                if ( null == groupName || 0 == groupName.Length )
                {
                    this.GDDetailInfo.ClearDetailInfo();
                    this.GDDetailInfo.ResetStatus();
                    return;
                }
                this.GDDetailInfo.ResetStatus();
                _GDGammaEditorXPanel.NetworkSend.SetSendFileName( string.Empty );
                ParentForm.CurrentSelectedGammaItem = string.Empty;
            }
        }

        /// <summary>
        /// set sent button status.
        /// </summary>
        /// <param name="connectState">if connect true, else false.</param>
        public void SetNetWorkButton( bool connectState )
        {
            // Same as calling ResetNetworkButton with the same state.
            this.ResetNetworkButton( connectState );
        }

        /// <summary>
        /// Update Gamma Select Name from Camera Machine.
        /// When Connect Start running it once.
        /// </summary>
        public void SetSelectPanelGammaInfo()
        {
            // Asks the select panel to read the camera-side table name; does nothing when the
            // network panel or its select panel is null.
            if ( null != this.GDNetwork && null != this.GDNetwork.NetworkSelect )
                this.GDNetwork.NetworkSelect.CamSideTableName();
        }

        /// <summary>
        /// Update MLUT Select Name from Camera Machine.
        /// When Connect Start running it once.
        /// </summary>
        public void SetCameraMLUTSelectPanelGammaInfo()
        {
            // ML counterpart of SetSelectPanelGammaInfo, with the same null checks on MLUTNetwork
            // and its select panel.
            if ( null != this.MLUTNetwork && null != this.MLUTNetwork.NetworkSelect )
                this.MLUTNetwork.NetworkSelect.CamMLUTName();
        }

        /// <summary>
        /// reset network button status.
        /// </summary>
        /// <param name="status">Network's connect state.</param>
        public void ResetNetworkButton( bool status )
        {
            // Gamma and ML sides are updated independently, each only once its editor panel has
            // loaded, so one call can update both, either or neither.
            if ( ParentForm.UGEditPanelLoadFinished )
            {
                // A disconnect clears the selected channel before the buttons are updated.
                if ( !status )
                    this.GDNetwork.NetworkSelect.Channel = SelectChannel.NONE;
                // & on two bools evaluates both and is true only when both are: the send button is
                // enabled only while connected and ParentForm.IsDraw is true, for example true &
                // false gives false. The select panel's buttons follow the connection state alone.
                this._GDGammaEditorXPanel.NetworkSend.SetButtonStatus( ( status & ParentForm.IsDraw ) );
                this.GDNetwork.NetworkSelect.SetButtonStatus( status );
            }
            if ( ParentForm.MLEditPanelLoadFinished )
            {
                if ( !status )
                    this.MLUTNetwork.NetworkSelect.Channel = MLSelectChannel.NONE;
                // Same rule on the ML side, with CanSendUnderMLUTMode in place of IsDraw.
                this._MLUTEditorXPanel.MLNetworkSend.SetButtonStatus( ( status & ParentForm.CanSendUnderMLUTMode ) );
                this.MLUTNetwork.NetworkSelect.SetButtonStatus( status );
            }
        }

        /// <summary>
        /// Lose focus.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void WhenLostFocus()
        {
            // Focus loss is passed to the gamma editor, and the ML editor unregisters its hot
            // keys; each side is touched only after its panel has loaded.
            if ( ParentForm.UGEditPanelLoadFinished )
                this._GDGammaEditorXPanel.GammaEditorPanelX.WhenLoseFocus( );
            if ( ParentForm.MLEditPanelLoadFinished )
                this._MLUTEditorXPanel.MLUTEditorPanelX.UnRegisterHotKeys();
        }
        /// <summary>
        /// Reset Zoom Manger Status.
        /// </summary>
        public void ResetZoomManagerStatus()
        {
            // Checks the zoom manager menu item and then opens the zoom manager, keeping menu and
            // window in step; nothing happens before the gamma panel loads.
            if ( ParentForm.UGEditPanelLoadFinished )
            {
                ParentForm.ChangeZoomManagerMenuCheckedStatus( true );
                ParentForm.UGEditorPanel.OpenZoomManager( true );
            }
        }

        /// <summary>
        /// Reset Scale menus.
        /// </summary>
        /// <param name="isEnabled">whether Scale is enabled.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ResetScaleLogMenuStatus(bool isEnabled)
        {
            // The scale is switched to linear before the log menu's enabled state changes, so a
            // disabled log entry is never left as the active scale.
            this.ParentForm.ScaleLinearMenu_Click();
            this.ParentForm.ResetScaleLogMenuStatus(isEnabled);
        }

        #region Flie Menu Operation

        /// <summary>
        /// Gets or Sets the Cfe file is readonly.
        /// </summary>
        public ReadOnlyFlag IsReadonly
        {
            get
            {
                return m_IsReadonly;
            }
            set
            {
                m_IsReadonly = value;
            }
        }
        /// <summary>
        /// Save the CE2 file.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public bool Save()
        {
            // Returns true only when a save completed, here or in a SaveAs started from here.
            // SaveAs calls Save again only when the chosen path equals FilePath, which keeps the
            // two from recursing on the read-only branch.
            bool result = false;
            //If the file was readonly, Can't save, must be do save as operation.
            string filepath = ParentForm.FilePath;
            try
            {
                // A document opened read-only is never written directly: after the warning, SaveAs
                // runs only if the box returns OK, and FilePath is not consulted on this branch.
                if ( ReadOnlyFlag.OPENNOTBYREADONLY != this.IsReadonly )
                {
                    DialogResult msgresult = MessageBox.Show( Service.GetMessageString( "IsReadOnly" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                    if ( DialogResult.OK == msgresult )
                    {
                        result = SaveAs();
                    }
                    if ( ParentForm.UGEditPanelLoadFinished )
                    {
                        this.GDDetailInfo.ResetStatus();
                    }
                }
                else
                {
                    // Null or empty FilePath returns false without any message or detail-info
                    // reset.
                    if ( null == filepath ||
                        filepath.Length == 0 )
                    {
                        return result;
                    }
                    if ( true == File.Exists( filepath ) )
                    {
                        // An existing file carrying the ReadOnly attribute is redirected to SaveAs
                        // after a notice; otherwise the native document behind DllCfePtr is
                        // written to FilePath and the result is true.
                        if ( 0 != ( FileAttributes.ReadOnly & File.GetAttributes( filepath ) ) )
                        {
                            MessageBox.Show( Service.GetMessageString( "IsReadOnly" ) , Service.GetMessageString( "SaveAsCE2File" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                            result = SaveAs();
                        }
                        else
                        {
                            CfeWrapper.SaveCfe( ParentForm.DllCfePtr , filepath );
                            result = true;
                        }
                    }
                    else
                    {
                        // A missing file is expected for a newly created document, so the warning
                        // is shown only for documents that are not new; both cases continue in
                        // SaveAs.
                        if ( !ParentForm.NewCreated )
                        {
                            MessageBox.Show( Service.GetMessageString( "SaveNotExistedCE2" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                        }
                        result = SaveAs();
                    }
                    // Detail info status is reset after each attempt on this branch, whether or
                    // not the save succeeded, but only once the gamma panel has loaded.
                    if ( ParentForm.UGEditPanelLoadFinished )
                    {
                        this.GDDetailInfo.ResetStatus();
                    }
                }
            }
            catch ( FileNotFoundException e )
            {
                // Exceptions from the attribute checks, from SaveCfe and any not caught inside a
                // nested SaveAs end in these handlers. A missing file offers SaveAs with
                // OK/Cancel; Cancel leaves the result false.
                e.ToString();
                MessageBox mb = new MessageBox();
                DialogResult msgresult = mb.Show( Service.GetMessageString( "SaveNotExistedCE2" ) , MessageBoxButtons.OKCancel , MessageBoxIcon.Question );
                if ( msgresult == DialogResult.OK )
                {
                    result = SaveAs();
                    if ( ParentForm.UGEditPanelLoadFinished )
                    {
                        this.GDDetailInfo.ResetStatus();
                    }
                }
            }
            catch ( DirectoryNotFoundException e )
            {
                // A missing directory is handled the same way, with its own prompt text.
                e.ToString();
                MessageBox mb = new MessageBox();
                string noticeinfo = Service.GetMessageString( "DirectoryNotExistSaveAs" );
                DialogResult msgresult = mb.Show( noticeinfo , MessageBoxButtons.OKCancel , MessageBoxIcon.Question );
                if ( msgresult == DialogResult.OK )
                {
                    result = SaveAs();
                    if ( ParentForm.UGEditPanelLoadFinished )
                    {
                        this.GDDetailInfo.ResetStatus();
                    }
                }
            }
            catch ( Exception e )
            {
                // Any other failure shows a save-failed message and returns false.
                e.ToString();
                MessageBox.Show( Service.GetMessageString( "SaveCFEFailed" ) , Utility.WARNING , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                return result;
            }
            return result;

        }

        /// <summary>
        /// Asks for a target path, turns it into a .ce2 name, rejects paths already open, read-only
        /// or in a missing directory, then writes the native document there. On success the form
        /// becomes a saved, non-new document at that path and ResetFilePath updates its caption and
        /// raises OnSaveAs. Returns false on cancel or rejection; some rejections start a fresh
        /// SaveAs whose result is returned instead.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public bool SaveAs()
        {
            bool result = false;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = UIStudioUtility.CE2TYPE;
            // The dialog starts with the window caption, which ResetFilePath sets to the current
            // file name.
            dialog.FileName = ParentForm.Text;
            dialog.Filter = "CE2 files (*.ce2)|*.ce2";
            dialog.FilterIndex = 2;
            // The initial directory comes from the stored SaveAsPath work path, which is written
            // back below after each accepted choice.
            dialog.InitialDirectory = CfeWrapper.GetWorkPath_Method(CommonControlWrapper.CommonControl, "SaveAsPath");
            // OnSaveFileDialogOK can cancel the OK press, keeping the dialog open for names with
            // no directory part or a leading dot.
            dialog.FileOk += new System.ComponentModel.CancelEventHandler( OnSaveFileDialogOK );
            string finalfilepath = string.Empty;

            try
            {
                // Shows the SaveFileDialog and determines whether users point to save.
                if ( DialogResult.OK == dialog.ShowDialog() )
                {
                    finalfilepath = dialog.FileName;
                    // The length check measures the text starting two characters after the last
                    // colon. For "C:\work\a.ce2" the index is 1, so filename is "work\a.ce2",
                    // length 10. With no colon the index is -1 and the text starts at position 1.
                    int index = finalfilepath.LastIndexOf( ":" );
                    string filename = finalfilepath.Substring( index + 2 , finalfilepath.Length - index - 2 );
                    int filenamelength = filename.Length;
                    // A name over the limit shows a warning and reopens the dialog; the nested
                    // call's result is returned.
                    if ( filenamelength > UIStudioUtility.MAX_FILEPATH_LENGTH )
                    {
                        MessageBox.Show( Service.GetMessageString( "FileNameTooLong" ) , Service.GetMessageString( "SaveAsCE2File" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                        result = SaveAs();
                        return result;
                    }
                    string dirpath = dialog.FileName;
                    // The full chosen file name is stored as SaveAsPath, before any .ce2 extension
                    // is added.
                    CfeWrapper.SetWorkPath_Method( CommonControlWrapper.CommonControl , "SaveAsPath" , dirpath );

                    // The separator index is taken before the extension is appended; appending
                    // only adds to the end, so the same index still splits the directory from
                    // finalfilepath further down.
                    int positionNumber = dialog.FileName.LastIndexOf( Path.DirectorySeparatorChar );
                    // Anything after the last dot other than ".ce2", in any letter case, gets
                    // ".ce2" appended, and so does a name with no dot: "a.txt" becomes
                    // "a.txt.ce2", "a" becomes "a.ce2", while "a.CE2" stays as it is.
                    int lastPoint = finalfilepath.LastIndexOf( "." );
                    if ( -1 != lastPoint )
                    {
                        string last3Letter = finalfilepath.Substring( lastPoint , finalfilepath.Length - lastPoint );
                        if ( 0 != string.Compare( last3Letter , ".ce2" , true ) )
                        {
                            finalfilepath += ".ce2";
                        }
                    }
                    else
                    {
                        finalfilepath += ".ce2";
                    }
                    //Logic: if the ce2file path is originpath, don't saveAs,proceed save
                    if ( ParentForm.FilePath == finalfilepath )
                    {
                        // The comparison above is ordinal and case-sensitive, so a path differing
                        // from FilePath only in letter case is treated as a new target and goes
                        // through the checks below.
                        result = Save();
                        return result;
                    }
                    // Paths of the documents the DLL has open are collected from the table's
                    // values; an exact, case-sensitive match with the target aborts with a message
                    // and false.
                    Hashtable hash = CfeWrapper.GetAllOpenCfeName_Method();
                    ArrayList arrays = new ArrayList();
                    foreach ( string value in hash.Values )
                    {
                        arrays.Add( value );
                    }

                    if ( true == arrays.Contains( finalfilepath ) )
                    {
                        MessageBox.Show( Utility.MESSAGE_FILE_IS_OPENED_NOW , Utility.WARNING , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                        return result;
                    }
                    //check the readonly attribute of the specify file
                    try
                    {
                        // An existing target with the ReadOnly attribute is rejected rather than
                        // overwritten, and a missing parent directory is rejected as well; any
                        // exception during these checks shows a generic error and returns false.
                        if ( true == File.Exists( finalfilepath ) )
                        {
                            if ( 0 != ( FileAttributes.ReadOnly & File.GetAttributes( finalfilepath ) ) )
                            {
                                MessageBox.Show( Utility.MESSAGE_READONLY_FILE_EXIST , Service.GetMessageString( "SaveAsCE2File" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                                return result;
                            }
                        }
                        //Check directory exist.
                        string dirpath2 = finalfilepath.Substring( 0 , positionNumber );
                        if ( !Directory.Exists( dirpath2 ) )
                        {
                            MessageBox.Show( Utility.MESSAGE_DIRECTORY_NOT_EXIST , Utility.WARNING );
                            return result;
                        }

                    }
                    catch ( Exception e )
                    {
                        MessageBox.Show( Utility.MESSAGE_ERROR_OCCURS , Utility.WARNING );
                        e.ToString();
                        return result;
                    }
                    try
                    {
                        // IsReadonly is cleared only after the native write succeeds, so a later
                        // Save can write to this path directly.
                        CfeWrapper.SaveCfe( ParentForm.DllCfePtr , finalfilepath );
                        result = true;
                        this.IsReadonly = ReadOnlyFlag.OPENNOTBYREADONLY;
                        if ( ParentForm.UGEditPanelLoadFinished )
                        {
                            this.GDDetailInfo.ResetStatus();
                        }
                    }
                    catch ( Exception e )
                    {
                        // A failed write resets detail info and offers a retry: Yes starts a new
                        // SaveAs and returns its result, No returns false.
                        e.ToString();
                        if ( ParentForm.UGEditPanelLoadFinished )
                        {
                            this.GDDetailInfo.ResetStatus();
                        }
                        DialogResult messageresult = MessageBox.Show( Service.GetMessageString( "SaveCFEFailedAndRetry" ) , Service.GetMessageString( "SaveAsCE2File" ) , MessageBoxButtons.YesNo , MessageBoxIcon.Exclamation );
                        if ( DialogResult.Yes == messageresult )
                        {
                            result = SaveAs();
                        }
                        return result;
                    }
                    // Reached only after a successful write: the document is marked neither new
                    // nor old-format, and ResetFilePath then sets name, caption and raises
                    // OnSaveAs.
                    ParentForm.NewCreated = false;
                    ParentForm.OldCFEFlag = false;
                    ParentForm.FilePath = finalfilepath;
                    ResetFilePath( finalfilepath );
                }
            }
            catch ( PathTooLongException e )
            {
                // A path-too-long failure raised in the outer try shows a message, and the method
                // returns false.
                e.ToString();
                MessageBox.Show( Service.GetMessageString( "FileNameTooLong" ) , Service.GetMessageString( "SaveAsCE2File" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
            }
            return result;
        }

        private void OnSaveFileDialogOK( object obj , System.ComponentModel.CancelEventArgs e )
        {
            // Senders that are not a SaveFileDialog are ignored, so the OK press goes through.
            SaveFileDialog saveDlg = obj as SaveFileDialog;
            if ( null != saveDlg )
            {
                string fileName = saveDlg.FileName;
                int i = fileName.LastIndexOf( Path.DirectorySeparatorChar );
                if ( -1 != i )
                {
                    // Only the text after the last separator is checked. "C:\work\.ce2" gives
                    // ".ce2", which starts with a dot, so a warning is shown and the dialog stays
                    // open.
                    fileName = fileName.Substring( i + 1 );
                    if ( fileName[0] == '.' )
                    {
                        System.Windows.Forms.MessageBox.Show( Service.GetMessageString( "InvalidFileName" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // A file name without any directory separator is rejected silently and the dialog stays
                    // open.
                    e.Cancel = true;
                }
            }
        }

        #region Print Operation
        #region Append code
        /// <summary>
        /// Set print page attribute.
        /// </summary>
        public void PrintSetup()
        {
            try
            {
                // Shows the page setup dialog on storedPageSettings, creating default settings
                // first if the field is null. OK keeps the dialog's settings; Cancel puts back the
                // margins held before the dialog opened. Errors are shown as a warning instead of
                // propagating.
                System.Windows.Forms.PageSetupDialog dlg = new System.Windows.Forms.PageSetupDialog();

                //Validate storedPageSettings is not null.
                if( null == this.storedPageSettings )
                {
                    this.storedPageSettings = new System.Drawing.Printing.PageSettings();
                }
                //Save Current Compatible Margins.
                System.Drawing.Printing.Margins storedMarings = this.storedPageSettings.Margins;
                // storedMarings still points at the Margins object from before the metric
                // conversion, which assigns a new Margins instance, so Cancel can undo that
                // conversion.
                dlg.PageSettings = this.storedPageSettings;

                //Run PageSetupDialog
                if( RegionInfo.CurrentRegion.IsMetric == true )
                {
                    // In metric regions margins are converted from display units, hundredths of an
                    // inch, to tenths of a millimetre before the dialog shows them: a margin of 39
                    // becomes about 99, since 0.39 inch is 9.906 mm.
                    dlg.PageSettings.Margins = PrinterUnitConvert.Convert( dlg.PageSettings.Margins , PrinterUnit.Display , PrinterUnit.TenthsOfAMillimeter );
                }

                DialogResult result = dlg.ShowDialog();
                if( result == System.Windows.Forms.DialogResult.OK )
                {
                    //Save References to selected print settings in our storedpage 
                    this.storedPageSettings = dlg.PageSettings;
                }
                else
                {
                    //Restore to old saved CompatibleMargins
                    this.storedPageSettings.Margins = storedMarings;
                }
            }
            catch( Exception e )
            {
                MessageBox.Show( e.Message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
            }
        }

        /// <summary>
        /// Create a new instance of the PrintPreviewDialogEx class.This instance will call GetFullScreenBitmap() 
        /// to add extra page margins when printing or print previewing.
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                // Capture and preview run inside this wrapper, so any exception from them,
                // including a failing print page handler, ends as a warning box rather than
                // propagating to the menu handler.
                DoPrintPreview();
            }
            catch( Exception e )
            {
                MessageBox.Show( e.Message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
            }
        }

        /// <summary>
        /// Print now.
        /// </summary>
        public void Print()
        {
            try
            {
                // Same wrapping as PrintPreview, around a capture followed by the print dialog.
                DoPrint();
            }
            catch( Exception e )
            {
                MessageBox.Show( e.Message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
            }
        }

        /// <summary>
        /// Print now on preview page.
        /// </summary>
        public void PrintOnPreview()
        {
            try
            {
                // Same wrapping, around printing from the image already captured.
                DoPrintOnPreview();
            }
            catch( Exception e )
            {
                MessageBox.Show( e.Message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
            }

        }

        /// <summary>
        /// Print Thread method.
        /// </summary>
        private void PrintThread()
        {
            // Pauses 20 ms, then refreshes fullImage from the form's client area; it neither
            // prints nor returns the image.
            Thread.Sleep( 20 );
            GetFullScreen();
        }

        /// <summary>
        /// Set print default setting.
        /// </summary>
        /// <param name="destPd">PageSettings type.</param>
        /// <param name="pdPrepared">PrintDocument type.</param>
        private void SetPrintDefaultSetting( PageSettings destPd , PageSettings pdPrepared )
        {
            // Values are copied field by field into destPd's own Margins object instead of
            // assigning the object, so the document and the stored settings never share one
            // Margins instance.
            destPd.Landscape = pdPrepared.Landscape;
            destPd.PaperSize = pdPrepared.PaperSize;
            destPd.PaperSource = pdPrepared.PaperSource;
            destPd.Margins.Bottom = pdPrepared.Margins.Bottom;
            destPd.Margins.Left = pdPrepared.Margins.Left;
            destPd.Margins.Right = pdPrepared.Margins.Right;
            destPd.Margins.Top = pdPrepared.Margins.Top;
        }

        /// <summary>
        /// Print is visible.
        /// </summary>
        private void DoPrintOnPreview()
        {
            // Unlike DoPrint, no capture happens here: the page is drawn from whatever fullImage
            // holds, and a null or empty image prints a blank page.
            PrintDocument printDoc = new PrintDocument();

            printDoc.PrintPage += new PrintPageEventHandler( this.PrintFullScreenEventHandler );
            if( this.storedPageSettings != null )
            {
                SetPrintDefaultSetting( printDoc.DefaultPageSettings , this.storedPageSettings );
            }

            PrintDialog printDlg = new PrintDialog();
            printDlg.Document = printDoc;
            printDlg.AllowPrintToFile = false;
            printDlg.AllowSelection = false;

            DialogResult result = printDlg.ShowDialog();
            if( result == DialogResult.OK )
            {
                // Print raises PrintPage for each page; the handler always sets HasMorePages to
                // false, so exactly one page is produced.
                printDlg.Document.Print();
            }
        }

        /// <summary>
        /// Print now.
        /// </summary>
        private void DoPrint()
        {
            PrintDocument printDoc = new PrintDocument();

            printDoc.PrintPage += new PrintPageEventHandler( this.PrintFullScreenEventHandler );
            // The form is captured before the print dialog opens, so the dialog cannot appear in
            // the bitmap.
            GetFullScreen();
            if( this.storedPageSettings != null )
            {
                SetPrintDefaultSetting( printDoc.DefaultPageSettings , this.storedPageSettings );
            }

            PrintDialog printDlg = new PrintDialog();
            printDlg.Document = printDoc;
            printDlg.AllowPrintToFile = false;
            printDlg.AllowSelection = false;

            DialogResult result = printDlg.ShowDialog();
            if( result == DialogResult.OK )
            {
                printDlg.Document.Print();
            }
        }

        /// <summary>
        /// Print the Full Screen by Event Handler.
        /// </summary>
        /// <param name="obj">An  object that contains event data.</param>
        /// <param name="ev">PrintPageEventArgs type </param>
        private void PrintFullScreenEventHandler( object obj , PrintPageEventArgs ev )
        {
            // A null event argument is rejected with ArgumentNullException before any drawing
            // happens.
            if( ev == null )
            {
                throw new System.ArgumentNullException( "ev" , "PrintFullScreenEventHandler(Object obj, PrintPageEventArgs ev) parameter ev can't be null." );
            }

            PaintFullScreen( ev.Graphics , ev );
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Prnt The FullScreen.
        /// </summary>
        /// <param name="g">Graphics Type.</param>
        /// <param name="ev">PrintPageEventArgs type.</param>
        private void PaintFullScreen( Graphics g , PrintPageEventArgs ev )
        {
            // A missing or zero-sized capture draws nothing, leaving the page blank.
            if( this.fullImage != null && this.fullImage.Width > 0 && this.fullImage.Height > 0 )
            {
                // Set the graphics's interpolationMode
                // the graphics.DrawImage function will stretch and resample the picture
                // SO it will look smoother.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // Deep copy the bimap
                Bitmap tempBmp = ( Bitmap )this.fullImage.Clone();
                // Printable extents are paper size minus margins, in hundredths of an inch.
                // Example: 850 x 1100 paper with margins of 39 gives 772 across and 1022 down.
                float tempHeight = ev.PageSettings.PaperSize.Height - ev.PageSettings.Margins.Top - ev.PageSettings.Margins.Bottom;
                float tempWidth = ev.PageSettings.PaperSize.Width - ev.PageSettings.Margins.Left - ev.PageSettings.Margins.Right;

                // Calculate the printable area
                if( ! ev.PageSettings.Landscape )
                {
                    // After this step tempHeight is used as the horizontal extent and tempWidth as
                    // the vertical one; in portrait the example's values trade places, so
                    // tempHeight is 772 and tempWidth 1022.
                    float temp = tempHeight;
                    tempHeight = tempWidth;
                    tempWidth = temp;
                }

                // Store the result in srcRect.
                Rectangle srcRect = new Rectangle();

                // Make sure we are not outside of the bitmap.
                if( tempBmp.Height * tempHeight > tempBmp.Width * tempWidth )
                {
                    // A bitmap relatively taller than the printable area fills the vertical
                    // extent, keeps its aspect ratio for the width and is centred horizontally.
                    srcRect.Height = ( int )tempWidth;
                    srcRect.Y = 0;
                    srcRect.Width = ( int )( tempWidth * tempBmp.Width / tempBmp.Height );
                    // Make bitmap in the center
                    srcRect.X = ( int )( ( tempHeight - srcRect.Width ) / 2 );
                }
                else
                {
                    // Otherwise the width fills the horizontal extent and the image is centred
                    // vertically. Example: an 800 x 600 bitmap gives 600*772 = 463200, not more
                    // than 800*1022 = 817600, so this branch runs: width 772, height 772*600/800 =
                    // 579, Y = (1022-579)/2 = 221.
                    srcRect.Width = ( int )tempHeight;
                    srcRect.X = 0;
                    srcRect.Height = ( int )( tempHeight * tempBmp.Height / tempBmp.Width );
                    // Make bitmap in the center
                    srcRect.Y = ( int )( ( tempWidth - srcRect.Height ) / 2 );
                }

                // Add the extra margins
                srcRect.X += ev.PageSettings.Margins.Left;
                srcRect.Y += ev.PageSettings.Margins.Top;
                // Print the image
                g.DrawImage( tempBmp ,// image 
                            srcRect ,// dest rect
                            0 ,//source x
                            0 ,//source y
                            tempBmp.Width ,// source width
                            tempBmp.Height ,// source height
                            GraphicsUnit.Pixel );
            }
        }

        /// <summary>
        /// Get the full screen.
        /// </summary>	
        private void GetFullScreen()
        {
            // The new bitmap matches the client area's size and is created compatible with the
            // form's graphics.
            Graphics graphicsByHwnd = this.ParentForm.CreateGraphics();
            Size ImageSize;

            Rectangle paperRectangleImage = ParentForm.ClientRectangle;
            ImageSize = new Size( paperRectangleImage.Width, ParentForm.ClientRectangle.Height );

            //validate fullimage is disposed.
            if ( null != this.fullImage )
            {
                // The previous capture is disposed before being replaced; PaintFullScreen draws
                // from clones, so no page keeps using the disposed image.
                this.fullImage.Dispose();
            }
            this.fullImage = new Bitmap( ImageSize.Width, ImageSize.Height, graphicsByHwnd );

            Graphics gWindow = System.Drawing.Graphics.FromImage( this.fullImage );
            // Copy the graphics of the window to an image.
            IntPtr srcHwnd;
            IntPtr destHwnd;

            // BitBlt copies the client-area pixels from the form's device context into the
            // bitmap's device context at 0,0, using the raster operation code in cSrcCopy.
            srcHwnd = graphicsByHwnd.GetHdc();
            destHwnd = gWindow.GetHdc();
            const int cSrcCopy = 0x00CC0020;
            NativeMethods.BitBlt( destHwnd , 0 , 0 , ParentForm.ClientRectangle.Width , ParentForm.ClientRectangle.Height , srcHwnd , 0 , 0 , cSrcCopy );
            // Both device contexts are released before their Graphics objects are disposed, since
            // a Graphics with an outstanding GetHdc cannot be used or freed normally.
            graphicsByHwnd.ReleaseHdc( srcHwnd );
            gWindow.ReleaseHdc( destHwnd );

            graphicsByHwnd.Dispose();
            gWindow.Dispose();

        }

        /// <summary>
        /// Capture Thread.
        /// </summary>
        private void CaptureThread()
        {
            // Pauses 20 ms, then runs the same capture-and-preview sequence as DoPrintPreview.
            Thread.Sleep( 20 );
            DoPrintPreview();
        }

        /// <summary>
        /// Show the print preview of the captured screen.
        /// </summary>
        private void DoPrintPreview()
        {
            // Captures the form, copies the stored page settings and shows a modal preview; the
            // preview renders its page through PrintFullScreenEventHandler from the capture just
            // taken.
            PrintDocument printDoc = new PrintDocument();

            printDoc.PrintPage += new PrintPageEventHandler( this.PrintFullScreenEventHandler );
            GetFullScreen();

            PrintPreviewDialogEx printPreview = new PrintPreviewDialogEx( this );

            if( this.storedPageSettings != null )
            {
                SetPrintDefaultSetting( printDoc.DefaultPageSettings , this.storedPageSettings );
            }
            printPreview.Document = printDoc;
            printPreview.Icon = ParentForm.Icon;

            // Modal: returns only when the preview window closes.
            printPreview.ShowDialog();
        }

        /// <summary>
        /// Capture the full screen bitmap.
        /// </summary>
        public void GetFullScreenBmp()
        {
            // Public entry that refreshes fullImage without printing or previewing.
            this.GetFullScreen();
        }
        #endregion
        #endregion

        #region import/export operation
        /// <summary>
        /// Import Group operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ImportGroup()
        {
        }

        /// <summary>
        /// Export to gdd file operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ExportToGdd( )
        {
            // Each export command forwards to the gamma list, which works on its own current
            // selection; GDList must already be bound.
            this.GDList.ExportToGddFormat( );
        }

        /// <summary>
        /// Export to CSV file operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ExportToCsv( )
        {
            this.GDList.ExportToCsvFormat( );
        }

        private ArrayList LutCheckExportCurve( ArrayList curve )
        {
            // Keeps only points whose X and Y are both non-negative; a null or empty list gives an
            // empty result. Example: (0,0), (-1,5), (3,2) yields (0,0), (3,2). NaN coordinates
            // fail both comparisons and are dropped, and a non-PointF entry throws
            // InvalidCastException.
            ArrayList resultCurves = new ArrayList();
            if ( curve != null && curve.Count > 0 )
            {
                PointF p;
                for ( int i = 0; i < curve.Count; i++ )
                {
                    p = ( PointF )curve[i];
                    if ( p.X >= 0 &&
                        p.Y >= 0 )
                    {
                        resultCurves.Add( p );
                    }
                }
            }
            return resultCurves;
        }
        /// <summary>
        /// Export to lut file operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void ExportToLut( )
        {
            this.GDList.ExportToLutFormat( );
        }
        /// <summary>
        /// Export to XRGBCSV operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void XRGBCsv()
        {
            this.GDList.ExportToXRGBCsvFormat();
        }
        /// <summary>
        /// Export to inverse gdd file operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void InverseGdd()
        {
            this.GDList.ExportToInverseGddFormat();
        }
        /// <summary>
        /// Export to inverse CSV operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void InverseCsv()
        {
            this.GDList.ExportToInverseCsvFormat();
        }
        /// <summary>
        /// Export to inverse LUT operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void InverseLut()
        {
            this.GDList.ExportToInverseLutFormat();
        }
        /// <summary>
        /// Export to inverse XRGBCSV operation.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted=true)]
        public void InverseXRGBCSV()
        {
            this.GDList.ExportToInverseXRGBCsvFormat();
        }
        #endregion


        #endregion
        #endregion

        #region Private function

        /// <summary>
        /// Process curve draw panel mouse click left command.
        /// </summary>
        /// <param name="command">user operation curve panel's behavior.</param>
        /// <param name="commandData">If user on Gamma Curve,it's Arraylist.</param>
        private void ProcessDrawZoneCommand( BaseCommand command, object commandData )
        {
            BaseCommand cmd = command;

            // Only a mouse-click check is acted on, by asking the list to create gamma data; every
            // other command and commandData are ignored.
            if ( BaseCommand.MouseclickCheck == cmd )
            {
                this.GDList.CreateGammaData();
            }
        }

        /// <summary>
        /// Update Zoom Manager Drawing Manes Flag.
        /// </summary>
        /// <param name="drawManes">Whether showing Manes.</param>
        private void UpdateZoomManagerDrawManesFlag( bool drawManes )
        {
            // if edit form is not completed not to do the following
            if ( ParentForm.UGEditPanelLoadFinished )
                this.ParentForm.UGEditorPanel.UpdateZoomManagerDrawManesFlag( drawManes );
        }

        /// <summary>
        /// Change Move Curve Move Y Value;
        /// </summary>
        /// <param name="yOffset">The button Y Value.</param>
        private void ChangeMoveCurveButtonYValue(float yOffset)
        {
            // float.ToString uses the current culture, so 0.5 becomes "0,5" where the comma is the
            // decimal separator.
            if ( ParentForm.UGEditPanelLoadFinished )
                this._GDGammaEditorXPanel.MoveYButton.MoveYValue = yOffset.ToString();
        }

        /// <summary>
        /// Notify user with the curve validity.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="state">curve state.</param>
        private void CurveEditNotification( object sender , CurveValideState state )
        {
            // Notification state is passed to the editor panel only after it has loaded.
            if ( ParentForm.UGEditPanelLoadFinished )
                this._GDGammaEditorXPanel.SetNotificationStatus( sender , state );
        }

        /// <summary>
        /// Set message callback.
        /// </summary>
        private void SetMessageCallback()
        {
            // Registers nothing while DllCfePtr is zero, so it must run after OpenCFEFile has
            // stored the handle. The exception callback is set before the broadcast callback.
            if ( IntPtr.Zero != ParentForm.DllCfePtr )
            {
                m_UpdateUICallback = new UpdateUICallbackHandle( UpdateUICallBack );
                m_DLLExceptionCallBack = new DLLExceptionCallBackHandler( DLLExceptionCallBackMethod );
                CfeWrapper.SetDLLExceptionCallBack_Method( ParentForm.DllCfePtr , this.m_DLLExceptionCallBack );
                //pass the callback to dll
                CfeWrapper.SetBroadcastCallbackMethod_Method( ParentForm.DllCfePtr , m_UpdateUICallback );
            }
        }

        /// <summary>
        /// Refresh all UI-elements.
        /// </summary>
        private void UpdateUICallBack()
        {
            // Converts the DLL's broadcast key and value tables into one table of int pairs and
            // hands it to every loaded panel's UIControlCenter and then to the form's. Nothing
            // happens while m_NeedRefresh is false.
            if ( m_NeedRefresh )
            {
                Hashtable parameters = new Hashtable();
                Hashtable broadcastBufferKeys = CfeWrapper.GetBroadCastMapBufferKey_Method( ParentForm.DllCfePtr );
                Hashtable broadcastBufferValues = CfeWrapper.GetBroadCastMapBufferValue_Method( ParentForm.DllCfePtr );
                //check hash length
                if ( broadcastBufferKeys.Count != broadcastBufferValues.Count )
                {
                    // Tables of different sizes stop the refresh with ArgumentException, thrown to
                    // whoever invoked the callback.
                    throw new ArgumentException( "UpdateUICallBack : broadcastBufferKeys" );
                }

                //converte to int
                foreach ( int key in broadcastBufferKeys.Keys )
                {
                    //check the output
                    try
                    {
                        // Entries are paired by the same int key in both tables and parsed from
                        // strings: key "12" with value "1" becomes 12 -> 1. An entry that fails to
                        // parse, or whose converted key is already present, is skipped silently,
                        // so the first of any duplicates wins.
                        int convertkey = int.Parse( ( string )broadcastBufferKeys[key] );
                        int convertvalue = int.Parse( ( string )broadcastBufferValues[key] );
                        parameters.Add( convertkey , convertvalue );
                    }
                    catch
                    {
                    }
                }

                //check the application mode
                bool isMLUTMode = false;
                // An UPDATE_MLUT entry means the broadcast concerns both sides, so both panel
                // groups are refreshed regardless of mode.
                if ( parameters.Contains( ( int )SetConstant.UPDATE_MLUT ) )
                {
                    isMLUTMode = true;
                }

                //Control GammaEditor Group
                if ( ParentForm.UserGammaEditMode || isMLUTMode )
                {
                    // Gamma group: refreshed in user gamma mode, or on an UPDATE_MLUT broadcast.
                    // The MLUT group below is refreshed in the other mode or on the same
                    // broadcast. Each still needs its panel loaded.
                    if ( ParentForm.UGEditPanelLoadFinished )
                    {
                        this.GDDetailInfo.GTInfoUIControlCenter( parameters );
                        this.GDNetwork.NetworkUIControlCenter( parameters );
                        this._GDGammaEditorXPanel.GammaEditorXPanelUIControlCenter( parameters );
                        this.GDList.GDListUIControlCenter( parameters );
                    }
                }

                //Control MLUT Editor Group
                if ( !ParentForm.UserGammaEditMode || isMLUTMode )
                {
                    if ( ParentForm.MLEditPanelLoadFinished )
                    {
                        if ( this.MLList.IsMLUTKeyDownUpPress )
                        {
                            // After a list key press the flag is cleared and the network panel is
                            // left out of this one refresh; the other three ML parts are updated
                            // either way.
                            this.MLList.IsMLUTKeyDownUpPress = false;
                            //Control MLUT Info Group
                            this.MLDetailInfo.MLInfoUIControlCenter( parameters );
                            this._MLUTEditorXPanel.MLUTEditorXPanelUIControlCenter( parameters );
                            this.MLList.MLutListUIControlCenter( parameters );
                        }
                        else
                        {
                            //Control MLUT Info Group
                            this.MLDetailInfo.MLInfoUIControlCenter( parameters );
                            this.MLUTNetwork.NetworkUIControlCenter( parameters );
                            this._MLUTEditorXPanel.MLUTEditorXPanelUIControlCenter( parameters );
                            this.MLList.MLutListUIControlCenter( parameters );
                        }

                    }
                }

                //Control CFEFormX 
                this.ParentForm.CFEFormXUIControlCenter( parameters );

            }
        }

        /// <summary>
        /// Reads the DLL's pending message table and reacts by severity: some levels only show a
        /// box, some also restore editor state, and many show a box and then throw so that the
        /// operation in progress is abandoned. An empty or null table does nothing.
        /// </summary>
        private void DLLExceptionCallBackMethod()
        {
            //Get UI msg from dll.
            Hashtable msgTable = CfeWrapper.GetDLLMsgMethod( ParentForm.DllCfePtr );
            if ( msgTable != null )
            {
                if ( 0 < msgTable.Count )
                {
                    DLLExceptionType eSeverityLevel = DLLExceptionType.Info;
                    string exceptionString = string.Empty;
                    // Only the first key and the first value produced by the table's enumerators
                    // are used.
                    foreach ( DLLExceptionType ExceptionLevel in msgTable.Keys )
                    {
                        eSeverityLevel = ExceptionLevel;
                        break;
                    }
                    foreach ( string exceptionMsg in msgTable.Values )
                    {
                        exceptionString = exceptionMsg;
                        break;
                    }

                    // Unless the level is CDLErrorInLine, the message is "key|arg1|arg2...": the
                    // key selects a localized template and the remaining parts fill its
                    // placeholders. Example: "K|3|7" loads template K and formats it with "3" and
                    // "7" as {0} and {1}.
                    if ( eSeverityLevel != DLLExceptionType.CDLErrorInLine &&
                        !string.IsNullOrEmpty( exceptionString ) )
                    {
                        //analyse parameters
                        char[] splitChars = new char[] { '|' };
                        string[] splitResult;
                        splitResult = exceptionString.Split( splitChars );
                        if ( splitResult != null )
                        {
                            exceptionString = Service.GetMessageString( splitResult[0] );
                            //add parameters
                            if ( splitResult.Length > 1 )
                            {
                                string[] parameters = new string[splitResult.Length - 1];
                                for ( int i = 0; i < splitResult.Length - 1; i++ )
                                {
                                    parameters[i] = splitResult[i + 1];
                                }
                                exceptionString = string.Format( exceptionString , parameters );
                            }
                        }
                    }
                    // Levels with no case here, Info among them, show nothing and return normally.
                    switch ( eSeverityLevel )
                    {
                        case DLLExceptionType.Warning:

                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.NodeDataInputError:
                            // Cases that touch the gamma editor panel leave early until it has
                            // loaded, so the message is not shown either.
                            if ( !ParentForm.UGEditPanelLoadFinished )
                                break;
                            this._GDGammaEditorXPanel.SetNotificationStatus( this , CurveValideState.NodeDataInputError );
                            break;
                        case DLLExceptionType.NodeDataModifyError:
                            if ( !ParentForm.UGEditPanelLoadFinished )
                                break;
                            this._GDGammaEditorXPanel.SetNotificationStatus( this , CurveValideState.NodeDataModifyError );
                            break;
                        case DLLExceptionType.Information:
                            if ( !ParentForm.UGEditPanelLoadFinished )
                                break;
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            // After a rejected value the parameter panel's coefficient is
                            // restored, so the editor does not keep the refused input.
                            this._GDGammaEditorXPanel.Parameter.RestoreCoefficient();
                            break;
                        case DLLExceptionType.OutOfBoundException:
                            if ( !ParentForm.UGEditPanelLoadFinished )
                                break;
                            // In log scale, the literal texts in the message are replaced with
                            // other literals before display. "1000" is replaced before "100", so
                            // the longer number is not partly rewritten by the shorter one.
                            if ( this.ParentForm.ScaleStatus == Status.Log )
                            {
                                exceptionString = exceptionString.Replace( "1000" , "5.7959" );
                                exceptionString = exceptionString.Replace( "600" , "5.0589" );
                                exceptionString = exceptionString.Replace( "100" , "2.4739" );
                            }
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            this._GDGammaEditorXPanel.Parameter.RestoreCoefficient();
                            break;
                        case DLLExceptionType.UserGammaCurveException:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.CameraTypeChangeException:
                            if ( !ParentForm.UGEditPanelLoadFinished )
                                break;
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            this.GDDetailInfo.RestoreCurveCameraType();
                            break;
                        case DLLExceptionType.UserGammaFileNotExist:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            // From here on, many cases show their box and then throw, so the
                            // exception reaches whoever invoked the callback.
                            throw new ArgumentNullException( "Curve belong to Usergamma." );
                        case DLLExceptionType.SetUserMoveYFailed:
                            {
                                string message = Service.GetMessageString( "ThePointCanNotMoveToThere" );
                                MessageBox.Show( message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                                throw new ArgumentNullException( message );
                            }
                        case DLLExceptionType.SetMoveYWarning:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.SetGammaMoveYFailed:
                            {
                                string message = Service.GetMessageString( "GammaCurveCanNotMoveToThere" );
                                MessageBox.Show( message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                                throw new ArgumentNullException( message );
                            }
                        case DLLExceptionType.AutoGenerateDataFailed:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.GenerateSameOrderException:
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.ValueIsOutOfRelativeRange:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.CfeIsReadOnly:
                            {
                                // m_NeedRefresh is false only while this modal box is shown, so UI
                                // broadcasts received during it do not refresh the panels.
                                this.m_NeedRefresh = false;
                                MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                                this.m_NeedRefresh = true;
                                break;
                            }
                        case DLLExceptionType.InCaseException:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CDLSlopeNodeException:
                            MessageBox.Show( Service.GetMessageString( "CDLSlopeNodeException" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CDLOffsetNodeException:
                            MessageBox.Show( Service.GetMessageString( "CDLOffsetNodeException" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CDLPowerNodeException:
                            MessageBox.Show( Service.GetMessageString( "CDLPowerNodeException" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CDLSatNodeException:
                            MessageBox.Show( Service.GetMessageString( "CDLSatNodeException" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadParameterNameError:
                            MessageBox.Show( Service.GetMessageString( "Can't find [NAME=]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CDLErrorInLine:
                            // For this level the raw message was not split above; it fills the
                            // "Error in line" template as its only argument.
                            string error = string.Format( Service.GetMessageString( "Error in line" ) , exceptionString );
                            MessageBox.Show( error , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadDataBeginError:
                            MessageBox.Show( Service.GetMessageString( "Can't find [BEGIN DATA]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadDataEmpty:
                            MessageBox.Show( Service.GetMessageString( "Import data is empty" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadTableType2Error:
                            MessageBox.Show( Service.GetMessageString( "Can'tFind[table type 2]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadgMaxError:
                            MessageBox.Show( Service.GetMessageString( "Can'tFind[gMax]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadgMaxDataError:
                            MessageBox.Show( Service.GetMessageString( "ThegMaxDataError" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadgSizeError:
                            MessageBox.Show( Service.GetMessageString( "Can'tFind[gSize]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadgSizeDataError:
                            MessageBox.Show( Service.GetMessageString( "ThegSizeDataError" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LoadGammaError:
                            MessageBox.Show( Service.GetMessageString( "Can'tFind[gamma]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.Loadr_g_bError:
                            MessageBox.Show( Service.GetMessageString( "Can'tFind[r g b]" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.DataIsLessThangSizeError:
                            MessageBox.Show( Service.GetMessageString( "DataIsLessThanGSize" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.DataIsMoreThangSizeError:
                            MessageBox.Show( Service.GetMessageString( "DataIsMoreThanGSize" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.LutFileFomatError:
                            MessageBox.Show( Service.GetMessageString( "QuantelLUTFileFomatError" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.RGBDataHasInvalidCharacterError:
                            MessageBox.Show( Service.GetMessageString( "HasInvalidCharacter" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.RValueOutOfRangeError:
                            MessageBox.Show( Service.GetMessageString( "QuantelRDataIsOutOfRange" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.GValueOutOfRangeError:
                            MessageBox.Show( Service.GetMessageString( "QuantelGDataIsOutOfRange" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.BValueOutOfRangeError:
                            MessageBox.Show( Service.GetMessageString( "QuantelBDataIsOutOfRange" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.UserGammaConflict:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            // Unlike the cases around it, this one throws CDLOutOfBoundException
                            // rather than ArgumentNullException.
                            throw new CDLOutOfBoundException( exceptionString );
                        case DLLExceptionType.SetCdlValueToNative:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.MLUTDisplaySpaceError:
                            MessageBox.Show( Service.GetMessageString( "MLUTDisplaySpaceError" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.CVPWARNINGIMPORTFAILED:
                            MessageBox.Show( Service.GetMessageString( "CVPWARNINGIMPORTFAILED" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            throw new ArgumentNullException( exceptionString );
                        case DLLExceptionType.MAXvideoxOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MaxvideoxOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MINvideoxOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MinvideoxOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MAXreflectOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MaxreflectOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MINreflectOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MinreflectOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MAXcodeOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MaxcodeOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MINcodeOutOfBound:
                            MessageBox.Show(Service.GetMessageString("MincodeOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.TWcodeOutOfBound:
                            MessageBox.Show(Service.GetMessageString("TWcodeOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.DIVcodeOutOfBound:
                            MessageBox.Show(Service.GetMessageString("DivcodeOutOfBound"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new ArgumentNullException(exceptionString);
                        case DLLExceptionType.MLUTUpdateException:
                            // ML update and existing-file messages are shown without throwing, so
                            // the operation goes on.
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                        case DLLExceptionType.MLUTFileExist:
                            MessageBox.Show( exceptionString , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Warning );
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Open Gamma-specific or MLUT-specific file.
        /// </summary>
        /// <param name="cfePath"></param>
        public void OpenCFEFile( string cfePath )
        {
            // Opens a .ce2 document directly, or converts an older .cfe one through a temporary
            // .ce2 file, then stores the native handle, registers the callbacks and, except for
            // converted files, updates path and caption. Failures show an invalid-file message and
            // throw, so the caller must handle IOException or the rethrown error.
            IntPtr commandPtr = CommonControlWrapper.CommonControl;
            //Open Cfe File
            StringBuilder filePath = new StringBuilder( cfePath );
            string originPath = cfePath;
            string cfeNewPath = cfePath;

            int prevdotposition = 0;
            string oldcfeflag = string.Empty;

            // The extension is the text after the last dot, lowercased: "D:\data\m.CFE" gives
            // "cfe". With no dot the whole path is compared instead.
            prevdotposition = originPath.LastIndexOf( '.' );
            oldcfeflag = originPath.Substring( prevdotposition + 1 );
            oldcfeflag = oldcfeflag.ToLower();

            IntPtr cfePtr = IntPtr.Zero;

            // If the cfe file path is the default sample cfe file path, then set it as ReadOnly File,
            // Beacause the sample cfe file need not modify.
            StringBuilder originsamplefilepath = new StringBuilder( UIStudioUtility.SampleDataDirectory ).Append( Path.DirectorySeparatorChar ).Append( UIStudioUtility.SAMPLECFE_CE2_FILENAME );
            // The sample file path is compared in lowercase, so letter case in either path does
            // not matter.
            string samplecfeotherformat = originsamplefilepath.ToString().ToLower();
            string cfetemplower = cfePath.ToLower();
            // If the file path is sample file's path, then the file will be set the file attribute readonly.
            // The sample file never readwrite.
            try
            {
                if ( 0 == cfetemplower.CompareTo( samplecfeotherformat ) )
                {
                    // The sample file is given the ReadOnly attribute, so the exclusive probe
                    // below fails and it opens read-only; any error here is ignored.
                    File.SetAttributes( cfetemplower , FileAttributes.ReadOnly );
                }
            }
            catch
            { }

            // Open the measuredata.cfe readwrite and readonly flag test.
            try
            {
                // Read-write access with no sharing succeeds only when the file is writable and
                // nobody else has it open; any exception, for example UnauthorizedAccessException
                // on a read-only file, marks the document as opened read-only.
                using ( FileStream fs = File.Open( cfePath , FileMode.Open , FileAccess.ReadWrite , FileShare.None ) )
                {
                    if ( fs != null )
                    {
                        this.IsReadonly = ReadOnlyFlag.OPENNOTBYREADONLY;
                    }
                }
            }
            catch
            {
                this.IsReadonly = ReadOnlyFlag.OPENBYREADONLY;
            }


            if ( 0 == string.Compare( oldcfeflag , "cfe" ) )
            {
                // Converted files always count as writable, since their content comes from a new
                // temporary file rather than the original.
                this.IsReadonly = ReadOnlyFlag.OPENNOTBYREADONLY;
                cfeNewPath = OldCfeOpenDeal( originPath );
                if ( string.Empty != cfeNewPath )
                {
                    try
                    {
                        // The old file is read into a new document created at the temporary path;
                        // the form then treats it as a new, old-format document without a saved
                        // path.
                        cfePtr = CfeWrapper.OpenCfeFile_Method( commandPtr , originPath , cfeNewPath );
                        ParentForm.NewCreated = true;
                        ParentForm.OldCFEFlag = true;
                        //measueData.cfe process is completed now, Unclock the data process.
                        if ( IntPtr.Zero != cfePtr )
                        {
                            // The temporary file is unlocked and then deleted; deletion happens
                            // before the handle is checked, so it also runs when the conversion
                            // returned a null handle.
                            CfeWrapper.UnlockCfeFile_Method( cfePtr );
                        }
                        //Delete Temp Ce2 file.
                        File.Delete( cfeNewPath );

                        // A null handle shows the invalid-file message and throws; the catch below
                        // shows the message again and rethrows to the caller.
                        if ( IntPtr.Zero == cfePtr )
                        {
                            MessageBox.Show( Service.GetMessageString( "TheFileIsNotAValidCE2File" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                            throw new IOException();
                        }
                    }
                    catch ( Exception e )
                    {
                        MessageBox.Show( Service.GetMessageString( "TheFileIsNotAValidCE2File" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                        throw e;
                    }
                }
                else
                {
                    // Declining the conversion prompt leaves the path empty and ends the open with
                    // an IOException and no extra message.
                    throw new IOException();
                }
            }
            else
            {
                ReadOnlyFlag tempflag = this.IsReadonly;
                // A .ce2 file is opened with the read-only flag found by the probe; a null handle
                // shows the invalid-file message and throws IOException.
                cfePtr = CfeWrapper.OpenCfe_Method( commandPtr , filePath , tempflag );
                if ( IntPtr.Zero == cfePtr )
                {
                    MessageBox.Show( Service.GetMessageString( "TheFileIsNotAValidCE2File" ) , Service.GetMessageString( "Warning" ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                    throw new IOException();
                }
            }
            //measueData.cfe process is completed now, Unclock the data process.
            if( IntPtr.Zero != cfePtr )
            {
                // The handle is stored on the form even for read-only opens, since Save and the
                // callbacks read ParentForm.DllCfePtr.
                ParentForm.DllCfePtr = cfePtr;
                // Opened read-only although the file exists without the ReadOnly attribute: the
                // handle is closed and the file unlocked, leaving the document read-only without
                // holding the file.
                if( this.IsReadonly != ReadOnlyFlag.OPENNOTBYREADONLY &&
                    true == File.Exists( cfePath ) &&
                    0 == ( FileAttributes.ReadOnly & File.GetAttributes( cfePath ) ) )
                {
                    NativeMethods.CloseHandle( cfePtr );
                    CfeWrapper.UnlockCfeFile_Method( cfePtr );
                }
            }
            //set messageCallback function
            SetMessageCallback();
            //resetfilepath
            if ( false == ParentForm.OldCFEFlag )
            {
                // Skipped for converted files, which keep no path; on the .ce2 branch cfeNewPath
                // still equals cfePath.
                ResetFilePath( cfeNewPath );
            }
        }

        private string OldCfeOpenDeal( string filePath )
        {
            // Returns a new temporary .ce2 path when the path ends in .cfe and the user answers
            // Yes to the conversion prompt, and an empty string otherwise, which OpenCFEFile turns
            // into an IOException.
            int currentdotposition = 0;
            string cfeNewPath = string.Empty;
            string str_message = Service.GetMessageString( "OpenCFEFile" );
            
            currentdotposition = filePath.LastIndexOf( '.' );
            string cfeflag = filePath.Substring( currentdotposition + 1 );
            cfeflag = cfeflag.ToLower();
            if ( 0 == string.Compare( "cfe" , cfeflag ) )
            {
                DialogResult buttonflag = MessageBox.Show( str_message , Service.GetMessageString( "Warning" ) , MessageBoxButtons.YesNo , MessageBoxIcon.Warning );
                if ( buttonflag == DialogResult.Yes )
                {
                    string cfeTempPath = Path.GetTempPath();
                    if ( !Directory.Exists( cfeTempPath ) )
                    {
                        // The temp directory is created if missing, so the DLL can write the
                        // converted file there.
                        Directory.CreateDirectory( cfeTempPath );
                    }

                    // A fresh GUID gives each conversion its own file name, so two conversions
                    // never share a temporary file; Path.GetTempPath ends with a separator, so
                    // plain concatenation forms a valid path.
                    string cfeTempFileName = Guid.NewGuid().ToString() + UIStudioUtility.CE2TYPE;

                    cfeNewPath = cfeTempPath + cfeTempFileName;
                }
            }
            return cfeNewPath ;
        }
        #endregion
    }
}
